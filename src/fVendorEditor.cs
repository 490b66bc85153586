/*
 * Records which vendor sells the current fGrabber item and at what price, for the country in the
 * "UserCountry" setting. On load the combo is filled with that country's vendors. Picking a vendor
 * fills in its name, city and stored price, and typing a name drops the pick. Add, Ok and Remove
 * all go through SaveVendor, which finds or creates the vendor and the price, stamps the item and
 * commits one shared transaction. The _loadComplete flag stops the combo and name handlers from
 * setting each other off while code changes them.
 */
using System;
using System.Windows.Forms;

using System.Data.SqlServerCe;


using DaldeVia.BusinessLayer.DAL;


namespace DaldeVia
{
    using DaldeVia.BusinessLayer.BLL;
    public partial class fVendorEditor : Form
    {
        /// <summary>
        /// Off while code changes the combo list, its selection or the name box, so
        /// SelectedIndexChanged and TextChanged react only to user actions.
        /// </summary>
        private bool _loadComplete = false;

        public fVendorEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Titles the form with the current item and shows it, so fGrabber.currentItem must be set
        /// before this is called.
        /// </summary>
        public void Init()
        {
            if (fGrabber.currentItem.CompanyName != null && fGrabber.currentItem.ItemName != null && fGrabber.currentItem.CompanyName != "" && fGrabber.currentItem.ItemName != "")
            {
                string company = "";
                string author = "";

                if (fGrabber.currentItem.CompanyName != null)
                    company = fGrabber.currentItem.CompanyName.Replace("&", "&&") + " - ";
                if (fGrabber.currentItem.Author != null)
                    author = fGrabber.currentItem.Author.Replace("&", "&&") + " - ";

                // Each "&" is doubled so the label shows it instead of treating it as a mnemonic
                // marker. For example, company "A&B" with no author and item "Tea" gives "A&&B -
                // Tea", which is shown as "A&B - Tea".
                lbProduct.Text = company + author + fGrabber.currentItem.ItemName.Replace("&", "&&");
            }
            else
                lbProduct.Text = fGrabber.currentItem.Barcode;
            Show();
        }

        /// <summary>
        /// Every write below passes the same transaction variable by ref, so the vendor, the price
        /// and the item change are committed together.
        /// </summary>
        public void SaveVendor()
        {
            SqlCeTransaction transaction = null;

            Vendor v = null;
            try
            {
                // Looks up an existing vendor by name, city and country, and any exception counts
                // as not found.
                v = new Vendor(tbVendorName.Text, tbVendorCity.Text, DaldeVia.Utils.ConfigurationManager.AppSettings["UserCountry"].ToString(), ref transaction);
            }
            catch (System.Exception)
            {
                v = null;
            }

            if (v == null)
            {
                // Builds a new vendor from the typed name and city and writes it under the same
                // transaction, before the price that refers to it.
                v = new Vendor(
                    tbVendorName.Text,
                    "",
                    tbVendorCity.Text,
                    "",
                    DaldeVia.Utils.ConfigurationManager.AppSettings["UserCountry"].ToString(),
                    -1
                    );
                v.ApplyDataChange(ref transaction);
            }

            float price = 0;
            try
            {
                // Text that does not parse leaves price at 0 and puts "0" in the box. For example,
                // "abc" sets an existing price to 0 but creates no new one.
                price = float.Parse(tbPrice.Text);
            }
            catch
            {
                tbPrice.Text = "0";
            }

            Price p = null;
            try
            {
                p = new Price(fGrabber.currentItem.Barcode, fGrabber.currentItem.BarcodeFormat, v.VendorId, ref transaction);
            }
            catch (System.Exception)
            {
                p = null;
            }

            if (p != null)
            {
                p.PriceValue = price;
            }
            else
            {
                // A missing price is created only for a positive value, so a zero or unparsable
                // entry never adds a price.
                if (price > 0)
                {
                    p = new Price(fGrabber.currentItem.Barcode, fGrabber.currentItem.BarcodeFormat, v, price, "", DaldeVia.Utils.ConfigurationManager.AppSettings["UserCountry"].ToString(), -1);
                }
            }

            if (p != null)
            {
                p.ApplyDataChange(ref transaction);
            }

            // The item is stamped and saved on every call, even when no price was written.
            fGrabber.currentItem.UpdateDateTime = DateTime.Now;
            fGrabber.currentItem.ApplyDataChange(ref transaction);

            // The save is committed and the combo refilled only when one of the calls above has
            // put a transaction in the variable.
            if (transaction != null)
            {
                transaction.Commit();
                reloadVendors();
            }


            // Clearing the name fires TextChanged, which drops any combo selection.
            tbVendorName.Text = "";
            tbVendorCity.Text = "";
            tbPrice.Text = "";
        }


        /// <summary>
        /// Refills the combo with the country's vendors and shows that country's currency. The flag
        /// stays off so that setting DataSource and SelectedIndex does not fill in the fields.
        /// </summary>
        private void reloadVendors()
        {
            _loadComplete = false;
            string country = DaldeVia.Utils.ConfigurationManager.AppSettings["UserCountry"].ToString();

            cbRecallVendor.DataSource = dalVendor.getVendors(country);
            cbRecallVendor.DisplayMember = "VendorNameCity";
            cbRecallVendor.ValueMember = "VendorId";
            // Starts with no vendor chosen instead of the first one in the list.
            cbRecallVendor.SelectedIndex = -1;

            Country c = new Country(country);
            lbCurrency.Text = c.Currency + " (" + c.CountryName + ")";

            _loadComplete = true;
        }



        // BUTTON: OK

        private void mOk_Click(object sender, EventArgs e)
        {
            // Saves only when name, city and price are all filled in. The form hides and calls
            // fGrabber.fEdit.Init either way.
            if (tbVendorName.Text.Length > 0 && tbVendorCity.Text.Length > 0 && tbPrice.Text.Length > 0)
            {
                SaveVendor();
            }
            Hide();
            fGrabber.fEdit.Init();
        }

        private void fVendorEditor_Load(object sender, EventArgs e)
        {
            reloadVendors();
        }


        private void cbRecallVendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loadComplete) return;
            // Off while the chosen vendor fills the fields, so that the name change keeps the choice.
            _loadComplete = false;

            Vendor v = null;
            SqlCeTransaction transaction = null;
            try
            {

                // SelectedValue is null when nothing is selected, and ToString then throws. The
                // empty catch leaves v null, which clears the fields below.
                v = new Vendor(int.Parse(cbRecallVendor.SelectedValue.ToString()));
            }
            catch (System.Exception)
            {
            }
            if (v != null)
            {
                tbVendorName.Text = v.VendorName;
                tbVendorCity.Text = v.City;

                Price p = null;
                try
                {
                    p = new Price(fGrabber.currentItem.Barcode, fGrabber.currentItem.BarcodeFormat, v.VendorId, ref transaction);
                }
                catch (System.Exception)
                {
                    p = null;
                }
                if (p != null)
                {
                    tbPrice.Text = p.PriceValue.ToString();
                    // A stored price with OwnerId 1 is shown read-only, and any other price stays
                    // editable.
                    if (p.OwnerId == 1 && p.OwnerId != null)
                        tbPrice.Enabled = false;
                    else
                        tbPrice.Enabled = true;
                }
                else
                {
                    // No stored price for this vendor: nothing of the one chosen before stays.
                    tbPrice.Text = "";
                    tbPrice.Enabled = true;
                }
            }
            else
            {
                tbVendorName.Text = "";
                tbVendorCity.Text = "";
                tbPrice.Text = "";
            }
            _loadComplete = true;


        }

        private void tbVendorName_TextChanged(object sender, EventArgs e)
        {
            // Clears the combo selection while the flag is off, so its handler does not overwrite
            // the name being typed or blank the other fields. A name filled in from the combo is
            // not typed, and keeps the selection.
            if (!_loadComplete) return;
            _loadComplete = false;
            cbRecallVendor.SelectedIndex = -1;
            _loadComplete = true;
        }

        /// <summary>
        /// Leaves the form open, and SaveVendor clears the fields for the next vendor.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            if (tbVendorName.Text.Length > 0 && tbVendorCity.Text.Length > 0 && tbPrice.Text.Length > 0)
            {
                SaveVendor();
            }
        }

        /// <summary>
        /// Resets by saving a price of 0. An existing price for this vendor and item becomes 0, and
        /// none is created if there was none.
        /// </summary>
        private void btRemove_Click(object sender, EventArgs e)
        {
            if (tbVendorName.Text.Length > 0 && tbVendorCity.Text.Length > 0 && tbPrice.Text.Length > 0)
                if (MessageBox.Show("Reset price information for " + tbVendorName.Text + " ?", "Confirm delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    tbPrice.Text = "0";
                    SaveVendor();
                }
        }

    }
}
