using System;
using System.Windows.Forms;
using DaldeVia.BusinessLayer.DAL;
using DaldeVia.Utils;

namespace DaldeVia
{
    public partial class fSettings : Form
    {
        public fSettings()
        {
            InitializeComponent();
            // Filled before Load sets SelectedValue, so the stored ISO code can select its
            // country.
            cbCountry.DataSource = dalCountry.loadCountryList();
            cbCountry.DisplayMember = "CountryName";
            cbCountry.ValueMember = "CountryISO";
        }

        private void fSettings_Load(object sender, EventArgs e)
        {
            // Only UserCountry gets a default. The other keys read below must exist, or ToString
            // throws.
            if (ConfigurationManager.AppSettings["UserCountry"] == null) { ConfigurationManager.AppSettings["UserCountry"] = "CH"; }
            tbExportFolder.Text = ConfigurationManager.AppSettings["ExportFolder"].ToString();
            tbExtUrl.Text = ConfigurationManager.AppSettings["SearchUrl"].ToString();
            cbCountry.SelectedValue = ConfigurationManager.AppSettings["UserCountry"].ToString();

            // save decoded images check box
            if (ConfigurationManager.AppSettings["SaveDecodedImages"].ToString().ToLower() == "true")
                cbSaveImages.Checked = true;
            else
                cbSaveImages.Checked = false;

            // export XML and CSV
            if (ConfigurationManager.AppSettings["ExportXML"].ToString().ToLower() == "true")
                cbExport.Checked = true;
            else
                cbExport.Checked = false;
        }

        private void fSettings_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void menuOk_Click(object sender, EventArgs e)
        {
            string folder = tbExportFolder.Text;
            // Backslashes become slashes and a trailing slash is added, e.g. \Temp\Out becomes
            // /Temp/Out/. An empty folder stays empty.
            folder = folder.Replace(@"\",@"/");
            if (folder.Length > 0 && folder[folder.Length - 1] != '/')
            {
                folder += "/";
                tbExportFolder.Text = folder;
            }
            ConfigurationManager.AppSettings["ExportFolder"] = folder;
            ConfigurationManager.AppSettings["SearchUrl"] = tbExtUrl.Text;

            // save decoded images setting
            // Stored in lowercase, matching the comparison in Load.
            ConfigurationManager.AppSettings["SaveDecodedImages"] = cbSaveImages.Checked ? "true" : "false";

            // export setting
            ConfigurationManager.AppSettings["ExportXML"] = cbExport.Checked ? "true" : "false";

            // country settings
            if (cbCountry.SelectedValue != null) { ConfigurationManager.AppSettings["UserCountry"] = cbCountry.SelectedValue.ToString(); }

            // Hidden, not closed: Load runs only on first show, so reopening shows the controls as
            // left, not reloaded settings.
            this.Hide();
        }

        private void menuCancel_Click(object sender, EventArgs e)
        {
            // Load runs only on first show: the controls get the stored settings back here, so the
            // next opening does not show, nor its Ok save, what was cancelled.
            fSettings_Load(sender, e);
            this.Hide();
        }
    }
}
