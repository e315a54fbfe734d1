/*
 * Edits a list of scan rules in a grid. Each row holds the text to find, the new text, and the
 * ScanRule object itself in a hidden column. The caller puts the current rules in
 * ruleListTranslation before showing the dialog, and Load fills one row per rule. Rules are added
 * or edited through AddRuleDlg, and typing into a cell rebuilds that row's rule in CellEndEdit. OK
 * gathers the hidden rule objects into a new ruleListTranslation, while Cancel leaves it as it
 * was. The other five rule lists are neither read nor written here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvteRo.GUI
{
    public partial class ScanRulesDlg : Form
    {
        private int currentSelectionIndex = -1;
        
        /// <summary>
        /// Input on load and output on OK; it is the only list this dialog uses.
        /// </summary>
        internal IList<EvteRo.Util.ScanRules.ScanRule> ruleListTranslation;
        internal IList<EvteRo.Util.ScanRules.ScanRule> ruleListTextAndDigits;
        internal IList<EvteRo.Util.ScanRules.ScanRule> ruleListDigits;
        internal IList<EvteRo.Util.ScanRules.ScanRule> ruleListOCRA;
        internal IList<EvteRo.Util.ScanRules.ScanRule> ruleListE13B;
        internal IList<EvteRo.Util.ScanRules.ScanRule> ruleListCMC7;

        public ScanRulesDlg()
        {
            InitializeComponent();
            SetTexts();
            // Edit and Delete stay disabled until SelectionChanged finds a selected row.
            button_EditRule.Enabled = false;
            button_DeleteRule.Enabled = false;
        }

        private void SetTexts()
        {
            EvteRo.Util.TextManager tm = EvteRo.Util.TextManager.GetInstance();
            this.Text = tm.GetText("TXT_SCANRULE_CAPTION");
            button_Cancel.Text = tm.GetText("TXT_BUTTON_CANCEL");
            button_OK.Text = tm.GetText("TXT_BUTTON_OK");
            button_EditRule.Text = tm.GetText("TXT_SCANRULE_BTN_EDIT");
            button_AddRule.Text = tm.GetText("TXT_SCANRULE_BTN_ADD");
            button_DeleteRule.Text = tm.GetText("TXT_SCANRULE_BTN_DELETE");
            ColumnSourceText.HeaderText = tm.GetText("TXT_SCANRULE_TEXT_HEADER");
            ColumnNewText.HeaderText = tm.GetText("TXT_SCANRULE_NEWTEXT_HEADER");
        }

        private void SaveCurrentList()
        {
            // A new list is built, so the list the caller passed in is replaced rather than
            // modified.
            IList<EvteRo.Util.ScanRules.ScanRule> list = new List<EvteRo.Util.ScanRules.ScanRule>();

            foreach (DataGridViewRow row in this.dataGridView_Rules.Rows)
            {
                // Rows without a rule are left out: the blank new row, and rows whose text to find
                // was cleared (CellEndEdit sets their rule to null).
                if (row.Cells["ColumnScanRule"].Value != null)
                {
                    list.Add((EvteRo.Util.ScanRules.ScanRule)row.Cells["ColumnScanRule"].Value);
                }
            } // foreach
            
            this.ruleListTranslation = list;
        }
        
        private void button_OK_Click(object sender, EventArgs e)
        {
            SaveCurrentList();
            // Setting DialogResult closes the modal dialog with this result.
            this.DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ScanRulesDlg_Load(object sender, EventArgs e)
        {
            // The caller sets ruleListTranslation to the current rules before showing the dialog.
            if (ruleListTranslation != null)
            {
                foreach (EvteRo.Util.ScanRules.ScanRule r in ruleListTranslation)
                {
                    // Values follow the column order: text to find, new text, then the rule object
                    // in the hidden column.
                    dataGridView_Rules.Rows.Add(r.inStr, r.outStr, r);
                }
            }
        }

        private void button_AddRule_Click(object sender, EventArgs e)
        {
            AddRuleDlg dlg = new AddRuleDlg();
            dlg.ShowDialog(this);
            // AddRuleDlg's own result decides whether a rule is added; on cancel, nothing changes.
            if (DialogResult.OK == dlg.DialogResult)
            {
                EvteRo.Util.ScanRules.ScanRule r = dlg.GetScanRule();
                dataGridView_Rules.Rows.Add(r.inStr,
                                                r.outStr,
                                                r
                    );
            }
        }

        private void dataGridView_Rules_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected, and both buttons follow the same
            // test.
            button_EditRule.Enabled = (dataGridView_Rules.SelectedRows.Count > 0) ? true : false;
            button_DeleteRule.Enabled = (dataGridView_Rules.SelectedRows.Count > 0) ? true : false;
        }

        private void button_EditRule_Click(object sender, EventArgs e)
        {
            EvteRo.Util.ScanRules.ScanRule r = null;
            try
            {
                // Only a single selected row that is not the blank new row supplies its own rule.
                // Every other case, including any exception while reading the row, starts from an
                // empty rule.
                if (dataGridView_Rules.SelectedRows.Count == 1)
                {
                    // if not the "New" line
                    if (dataGridView_Rules.SelectedRows[0].IsNewRow == false)
                    {
                        r = (EvteRo.Util.ScanRules.ScanRule)dataGridView_Rules.SelectedRows[0].Cells["ColumnScanRule"].Value;
                    }
                    else
                    {
                        r = new EvteRo.Util.ScanRules.ScanRule("","");
                    }
                }
                else
                {
                    r = new EvteRo.Util.ScanRules.ScanRule("","");
                }
            }catch{ r= new EvteRo.Util.ScanRules.ScanRule("","");}

            AddRuleDlg dlg = new AddRuleDlg(r);
            dlg.ShowDialog(this);
            if (DialogResult.OK == dlg.DialogResult)
            {
                r = dlg.GetScanRule();
                // With one row selected, its three cells are overwritten so the hidden rule and
                // the visible texts stay in step. Otherwise the rule is appended as a new row.
                if (dataGridView_Rules.SelectedRows.Count == 1)
                {
                    dataGridView_Rules.SelectedRows[0].Cells["ColumnScanRule"].Value = r ;
                    dataGridView_Rules.SelectedRows[0].Cells["ColumnSourceText"].Value = r.inStr;
                    dataGridView_Rules.SelectedRows[0].Cells["ColumnNewText"].Value = r.outStr;
                }
                else
                {
                    dataGridView_Rules.Rows.Add(r.inStr,
                                                    r.outStr,
                                                    r
                        );
                }
            }
        }

        private void dataGridView_Rules_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        
        }

        /// <summary>
        /// Typing directly into a visible cell rebuilds the rule from both text cells so the hidden
        /// object matches what is shown. An empty cell's value is null: an empty new text removes the
        /// found text, and a row without a text to find holds no rule (AddRuleDlg refuses one).
        /// </summary>
        private void dataGridView_Rules_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises this for the blank new row before the typed text is in the cell: the rule
            // is built once it is, and a new row left without typing gets none.
            if (e.RowIndex >= 0 && dataGridView_Rules.Rows[e.RowIndex].IsNewRow)
            {
                // The check is posted to run after this event completes. If the row is still the
                // blank new row by then, nothing happens.
                BeginInvoke((Action)(() =>
                {
                    if (!dataGridView_Rules.Rows[e.RowIndex].IsNewRow) dataGridView_Rules_CellEndEdit(sender, e);
                }));
                return;
            }
            if (e.RowIndex >= 0)
            {
                EvteRo.Util.ScanRules.ScanRule r;
                // Both branches build a fresh rule from the two text cells, so a rule already held
                // by the row is replaced, not changed.
                if (dataGridView_Rules.Rows[e.RowIndex].Cells["ColumnScanRule"].Value != null)
                {
                    r = (EvteRo.Util.ScanRules.ScanRule)dataGridView_Rules.Rows[e.RowIndex].Cells["ColumnScanRule"].Value;
                        r = new EvteRo.Util.ScanRules.ScanRule( (string)dataGridView_Rules.Rows[e.RowIndex ].Cells["ColumnSourceText"].Value, 
                                                                         (string)dataGridView_Rules.Rows[e.RowIndex].Cells["ColumnNewText"].Value ?? "");
                    dataGridView_Rules.Rows[e.RowIndex].Cells["ColumnScanRule"].Value = r;
                }
                else
                {
                    EvteRo.Util.ScanRules.ScanRule newRule = new EvteRo.Util.ScanRules.ScanRule( (string)dataGridView_Rules.Rows[e.RowIndex].Cells["ColumnSourceText"].Value, 
                                                                        (string)dataGridView_Rules.Rows[e.RowIndex].Cells["ColumnNewText"].Value ?? "" );
                    dataGridView_Rules.Rows[e.RowIndex].Cells["ColumnScanRule"].Value = newRule;
                }
                // An empty text to find drops the rule, so the row stays visible but
                // SaveCurrentList leaves it out.
                if (string.IsNullOrEmpty((string)dataGridView_Rules.Rows[e.RowIndex].Cells["ColumnSourceText"].Value))
                {
                    dataGridView_Rules.Rows[e.RowIndex].Cells["ColumnScanRule"].Value = null;
                }
            }
        }

        private void button_DeleteRule_Click(object sender, EventArgs e)
        {
            // Only reached while a row is selected, because the button is disabled otherwise. The
            // blank new row is never removed.
            if (dataGridView_Rules.SelectedRows[0].IsNewRow == false)
            {
                dataGridView_Rules.Rows.Remove(dataGridView_Rules.SelectedRows[0]);
            }
        }
    }
}
