/*
 * Drives the item editor fGrabber.fEdit and the price editor fGrabber.fVendor that the main window
 * opens after a scan. Their controls are filled through App.Get and their buttons pressed by
 * calling the handlers through App.Click. The helpers at the top chain those calls in the order a
 * user would take them. The checks compare what the windows show with what the data layer then
 * holds, including how typed names are capitalised.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DaldeVia.Tests
{
    using DaldeVia.BusinessLayer.DAL;
    using DaldeVia.BusinessLayer.Interfaces;

    public class EditorTests
    {
        // Scans the code and, in the item editor that Edit opens, types a company, a name and a type.
        public static fGrabber ScanAndType(string code, string company, string name, string type, params string[] settings)
        {
            // OK is not pressed here, so the typed values are not saved yet; ScanAndEdit presses
            // it, while the price test goes on to the prices from the still open editor.
            fGrabber form = App.Start(settings);
            App.Camera(code, ZXing.BarcodeFormat.EAN_13);
            App.Scan(form);
            App.Click(form, "btEdit_Click");
            App.Get<TextBox>(fGrabber.fEdit, "tbCompanyName").Text = company;
            App.Get<TextBox>(fGrabber.fEdit, "tbItemName").Text = name;
            App.Get<ComboBox>(fGrabber.fEdit, "cbItemType").SelectedItem = type;
            return form;
        }

        // Scans the code and, through Edit, gives the item a company, a name and a type.
        public static fGrabber ScanAndEdit(string code, string company, string name, string type, params string[] settings)
        {
            fGrabber form = ScanAndType(code, company, name, type, settings);
            App.Click(fGrabber.fEdit, "mOk_Click");
            // The main window's Activated handler is run by hand before its labels are read.
            App.Click(form, "fGrabber_Activated");
            return form;
        }

        /// <summary>
        /// The price goes in as text, so zero, non-numeric and empty entries can be tried the way a
        /// user would type them.
        /// </summary>
        public static void AddPrice(string vendor, string city, string price)
        {
            App.Get<TextBox>(fGrabber.fVendor, "tbVendorName").Text = vendor;
            App.Get<TextBox>(fGrabber.fVendor, "tbVendorCity").Text = city;
            App.Get<TextBox>(fGrabber.fVendor, "tbPrice").Text = price;
            App.Click(fGrabber.fVendor, "btAdd_Click");
        }

        private static IPrice[] Prices()
        {
            // A null result becomes an empty array, so Assert.Single fails on a count rather than
            // on null; the cap of 99 takes every price.
            return dalPrice.findBestPrices("7612345678900", "EAN_13", null, 99) ?? new IPrice[0];
        }

        [Fact]
        public void TheItemEditorSavesTheEditedItem()
        {
            Ui.Run(() =>
            {
                fGrabber form = ScanAndEdit("7612345678900", "test company", "Test Item", "Food");
                Assert.False(fGrabber.fEdit.Visible);
                // Typed as test company, the name is stored and shown as Test Company.
                Assert.Contains("Test Company - Test Item", App.Text(form, "lbBarcode"));
                Assert.Equal("Food", App.Text(form, "lbItemType"));
                BusinessLayer.BLL.Item stored = new BusinessLayer.BLL.Item("7612345678900", "EAN_13", "CH");
                Assert.Equal("Test Company", stored.CompanyName);
                Assert.Equal("Test Item", stored.ItemName);
                // The type Food is stored as id 50.
                Assert.Equal(50, stored.ItemTypeId);

                // Reopening the editor shows the saved name and type.
                App.Click(form, "btEdit_Click");
                Assert.Equal("Test Item", App.Get<TextBox>(fGrabber.fEdit, "tbItemName").Text);
                Assert.Equal("Food", App.Get<ComboBox>(fGrabber.fEdit, "cbItemType").SelectedItem);
                App.Click(fGrabber.fEdit, "mOk_Click");
                form.Close();
            });
        }

        [Fact]
        public void ThePriceEditorRecordsPricesPerShop()
        {
            Ui.Run(() =>
            {
                fGrabber form = ScanAndType("7612345678900", "Test Company", "Test Item", "Food");
                App.Click(fGrabber.fEdit, "mPrices_Click");
                Assert.True(fGrabber.fVendor.Visible);
                Assert.Contains("Test Company", App.Text(fGrabber.fVendor, "lbProduct"));
                Assert.Contains("Test Item", App.Text(fGrabber.fVendor, "lbProduct"));
                AddPrice("Migros", "Bern", "12.5");
                // Typed in lower case, this shop later shows as Coop - Bern.
                AddPrice("coop", "bern", "11.9");
                ComboBox shops = App.Get<ComboBox>(fGrabber.fVendor, "cbRecallVendor");
                Assert.Equal(2, shops.Items.Count);
                Assert.Equal("Migros - Bern", shops.GetItemText(shops.Items[0]));
                App.Click(fGrabber.fVendor, "mOk_Click");
                Assert.True(fGrabber.fEdit.Visible);
                App.Click(fGrabber.fEdit, "mOk_Click");
                App.Click(form, "fGrabber_Activated");
                Assert.Contains("Test Company - Test Item", App.Text(form, "lbBarcode"));
                // The main line shows the cheaper of the two prices, its shop and today's date in
                // dd/MM/yyyy form.
                Assert.Contains("11.9 CHF @ Coop - Bern (" + DateTime.Now.ToString("dd/MM/yyyy") + ")", App.Text(form, "lbBarcode"));
                form.Close();
            });
        }

        [Fact]
        public void PricesAreOverwrittenRecalledAndResetButZeroCreatesNone()
        {
            Ui.Run(() =>
            {
                fGrabber form = ScanAndEdit("7612345678900", "Test Company", "Test Item", "Food");
                App.Click(form, "btEdit_Click");
                App.Click(fGrabber.fEdit, "mPrices_Click");
                AddPrice("Migros", "Bern", "12.5");
                // Adding the same shop again replaces its price: there is one price, now 10.
                AddPrice("Migros", "Bern", "10");
                Assert.Equal(10f, Assert.Single(Prices()).PriceValue);

                // A zero price, a price that is not a number and a shop with no name add no price.
                // Denner and Manor are still kept as vendors, which makes three together with
                // Migros.
                AddPrice("Denner", "Bern", "0");
                AddPrice("Manor", "Bern", "not a price");
                AddPrice("", "Bern", "5");
                Assert.Single(Prices());
                Assert.Equal(3, dalVendor.getVendors("CH").Length);

                ComboBox shops = App.Get<ComboBox>(fGrabber.fVendor, "cbRecallVendor");
                // Choosing a shop in the recall list fills the three boxes; Denner has no price,
                // so its price box is empty.
                shops.SelectedIndex = 0;
                Assert.Equal("Migros", App.Get<TextBox>(fGrabber.fVendor, "tbVendorName").Text);
                Assert.Equal("Bern", App.Get<TextBox>(fGrabber.fVendor, "tbVendorCity").Text);
                Assert.Equal("10", App.Get<TextBox>(fGrabber.fVendor, "tbPrice").Text);
                shops.SelectedIndex = 1;
                Assert.Equal("Denner", App.Get<TextBox>(fGrabber.fVendor, "tbVendorName").Text);
                Assert.Equal("", App.Get<TextBox>(fGrabber.fVendor, "tbPrice").Text);
                shops.SelectedIndex = 0;

                // Answering Yes to the reset question removes Migros's price, the only one left,
                // so the query gives null.
                App.Answer = DialogResult.Yes;
                App.Click(fGrabber.fVendor, "btRemove_Click");
                Assert.Contains("Reset price information for Migros ?", App.Messages);
                Assert.Null(dalPrice.findBestPrices("7612345678900", "EAN_13", "CH", 99));
                App.Click(fGrabber.fVendor, "mOk_Click");
                App.Click(fGrabber.fEdit, "mOk_Click");
                form.Close();
            });
        }
    }
}
