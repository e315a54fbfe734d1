/*
 * Shows a read-only summary of the registration details held in the install wizard's data model,
 * and records which navigation button was pressed. The constructor localizes the captions, and the
 * model's values are copied into the value labels when the form loads. Each button sets its public
 * flag and a DialogResult, which ends a modal ShowDialog call.
 */
using System;
using System.Windows.Forms;
using EvteRo.Components;
using EvteRo.GUI.Util;
using EvteRo.Util;

namespace EvteRo.GUI.InstallDictionaryWiz
{
   public partial class WizView5 : Form
   {
      /// <summary>
      /// Each flag is set only by its button and never cleared. Next and Prev both give
      /// DialogResult.OK, so only these flags tell the two apart.
      /// </summary>
      public bool nextPressed;
      public bool prevPressed;
      public bool cancelPressed;

      /// <summary>
      /// Read only in the Load handler, so later changes to the model are not shown while the form
      /// is open.
      /// </summary>
      private InstallDictionaryWizDataModel dataModel;

      internal WizView5(InstallDictionaryWizDataModel inDataModel)
      {
         InitializeComponent();
         SetTexts();
         dataModel = inDataModel;
      }

      private void SetTexts()
      {
         TextManager texts = TextManager.GetInstance();
         this.Text = texts.GetText("TXT_DICTINST_WIZ5_CAPTION");
         label_Adress.Text = texts.GetText("TXT_DICTINST_WIZ5_LBL_ADDRESS");
         label_City.Text = texts.GetText("TXT_DICTINST_WIZ5_LBL_CITY");
         label_Company.Text = texts.GetText("TXT_DICTINST_WIZ5_LBL_COMPANY");
         label_Country.Text = texts.GetText("TXT_DICTINST_WIZ5_LBL_COUNTRY");
         label_Name.Text = texts.GetText("TXT_DICTINST_WIZ5_LBL_NAME");
         label_Phone.Text = texts.GetText("TXT_DICTINST_WIZ5_LBL_PHONE");
         label_Zip.Text = texts.GetText("TXT_DICTINST_WIZ5_LBL_ZIP");
         label_Email.Text = texts.GetText("TXT_DICTINST_WIZ5_LBL_EMAIL");
         label_Voucher.Text = texts.GetText("TXT_DICTINST_WIZ5_LBL_VOUCHER");

         button_Cancel.Text = texts.GetText("TXT_DICTINST_WIZ_BUTTON_CANCEL");
         button_Next.Text = texts.GetText("TXT_DICTINST_WIZ_BUTTON_NEXT");
         button_Prev.Text = texts.GetText("TXT_DICTINST_WIZ_BUTTON_PREV");
      }

      private void button_Next_Click(object sender, EventArgs e)
      {
          nextPressed = true;
          DialogResult = DialogResult.OK;
      }

      private void button_Prev_Click(object sender, EventArgs e)
      {
          prevPressed = true;
          DialogResult = DialogResult.OK;
      }

      private void button_Cancel_Click(object sender, EventArgs e)
      {
          cancelPressed = true;
          DialogResult = DialogResult.Cancel;
      }

      /// <summary>
      /// Values are copied on Load rather than in the constructor, so the labels show the model as
      /// it stands when the form is shown. Focus goes to Next so that Enter moves forward.
      /// </summary>
      private void WizView5_Load(object sender, EventArgs e)
      {
          button_Next.Focus();
          label_dm_voucher.Text = dataModel.VoucherNbr;
          label_dm_email.Text = dataModel.Email;
          label_dm_country.Text = dataModel.Country;
          label_dm_name.Text = dataModel.Name;
          label_dm_company.Text = dataModel.Company;
          label_dm_adress.Text = dataModel.Adress;
          label_dm_zip.Text = dataModel.Zip;
          label_dm_city.Text = dataModel.City;
          label_dm_phone.Text = dataModel.Phone;
      }
   }
}
