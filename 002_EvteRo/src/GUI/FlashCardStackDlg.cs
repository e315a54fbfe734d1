using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRo.FlashCardNS;
using EvteRo.Util;

namespace EvteRo.GUI
{
    /// <summary>
    /// Edits a flash card stack's name and practice mode. Without SetFlashCardStack a new stack is
    /// made on OK; with it, the stack passed in is changed on OK.
    /// </summary>
    public partial class FlashCardStackDlg : Form
    {
        private IList<FlashCardStack> p_existingStacks = new List<FlashCardStack>();
        private FlashCardStack p_stack;

        public FlashCardStackDlg()
        {
            InitializeComponent();
            SetTexts();
        }

        private void SetTexts()
        {
            TextManager mngr = TextManager.GetInstance();
            Text = mngr.GetText("TXT_FCSTACK_CAPTION");
            label_Name.Text = mngr.GetText("TXT_FCSTACK_LBL_NAME");
            checkBox_Active.Text = mngr.GetText("TXT_FCSTACK_CHBX_ACTIVE");
            button_OK.Text = mngr.GetText("TXT_BUTTON_OK");
            button_Cancel.Text = mngr.GetText("TXT_BUTTON_CANCEL");
        }

        public void SetExistingStacks(IList<FlashCardStack> inStacks)
        {
            p_existingStacks = inStacks;
        }

        public void SetFlashCardStack(FlashCardStack inStack)
        {
            p_stack = inStack;
            textBox_Name.Text = inStack.Name;
            checkBox_Active.Checked = inStack.PracticeMode;
        }

        public FlashCardStack GetFlashCardStack()
        {
            return p_stack;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            TextManager mngr = TextManager.GetInstance();
            String name = textBox_Name.Text;
            if (name.Length == 0)
            {
                QuanoRexMessageBox.Show(this, mngr.GetText("TXT_FCSTACK_EMPTY_NAME"));
                return;
            }
            // Each stack is saved to a file named after it, so no two stacks may share a name.
            foreach (FlashCardStack stack in p_existingStacks)
            {
                if (stack != p_stack && String.Compare(stack.Name, name, true) == 0)
                {
                    QuanoRexMessageBox.Show(this, mngr.GetText("TXT_FCSTACK_NAME_EXISTS"));
                    return;
                }
            }

            if (p_stack == null)
            {
                p_stack = new FlashCardStack();
            }
            p_stack.Name = name;
            p_stack.PracticeMode = checkBox_Active.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
