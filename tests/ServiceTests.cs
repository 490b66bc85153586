/*
 * Exercises upload and download of items through a web service. The service is either started in
 * process on a free local port or, in the failure test, never started at that address. A shared
 * helper scans and edits one item with one vendor price, then clicks upload with Yes as the
 * prepared answer, so message indices count from the upload question. App.Reset between phases
 * starts a new run with an empty database, so a later scan must download what was uploaded. One
 * test checks that a marketplace price is parsed the same under a German culture.
 */
extern alias service;

using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DaldeVia.Tests
{
    using DaldeVia.BusinessLayer.DAL;
    using DaldeVia.Utils;

    public class ServiceTests
    {
        /// <summary>
        /// Starts the service on a free port and returns its endpoint address. The caller receives
        /// the service object and must stop it when done.
        /// </summary>
        private static string Started(out service::DaldeViaService standIn)
        {
            string address = "http://127.0.0.1:" + App.FreePort() + "/";
            standIn = new service::DaldeViaService();
            standIn.Start(address);
            return address + "DaldeVia.WCF";
        }

        private static fGrabber UploadOnePricedItem(string serviceUrl)
        {
            fGrabber form = EditorTests.ScanAndEdit("7612345678900", "Test Company", "Test Item", "Food", "ServiceUrl", serviceUrl);
            App.Click(form, "btEdit_Click");
            App.Click(fGrabber.fEdit, "mPrices_Click");
            EditorTests.AddPrice("Migros", "Bern", "12.5");
            App.Click(fGrabber.fVendor, "mOk_Click");
            App.Click(fGrabber.fEdit, "mOk_Click");
            // Messages is cleared here, so index 0 is the upload question and index 1 its outcome.
            App.Answer = DialogResult.Yes;
            App.Messages.Clear();
            App.Click(form, "btUpload_Click");
            return form;
        }

        [Fact]
        public void AnUploadedItemIsDownloadedIntoAFreshDatabase()
        {
            Ui.Run(() =>
            {
                service::DaldeViaService standIn;
                string url = Started(out standIn);
                fGrabber form = UploadOnePricedItem(url);
                Assert.Equal("You have 1 unsynchronized item(s). Upload now ?", App.Messages[0]);
                Assert.StartsWith("1 item(s) successfully uploaded and 0 failure(s).", App.Messages[1]);
                Assert.Equal("Migros", standIn.GetItem("7612345678900", "CH").Prices[0].Vendor.VendorName);
                // Once everything has been sent, both unsynchronized queries return null rather
                // than an empty list.
                Assert.Null(dalItem.getUnsyncItems());
                Assert.Null(dalPrice.getUnsyncPrices("7612345678900", "EAN_13", "CH"));
                // With nothing pending, a second upload gives a different message, the third one
                // recorded.
                App.Click(form, "btUpload_Click");
                Assert.Equal("You have no unsynchronized items to upload.", App.Messages[2]);
                form.Close();

                App.Reset();
                form = App.Start("ServiceUrl", url);
                App.Answer = DialogResult.Yes;
                App.Camera("7612345678900", ZXing.BarcodeFormat.EAN_13);
                // The database is empty after the reset, so this scan has to fetch the item and
                // its price from the service.
                App.Scan(form);
                Assert.Contains("Test Company - Test Item", App.Text(form, "lbBarcode"));
                Assert.Contains("12.5 CHF @ Migros - Bern (", App.Text(form, "lbBarcode"));
                Assert.Equal("Test Item", new BusinessLayer.BLL.Item("7612345678900", "EAN_13", "CH").ItemName);
                // Downloaded data counts as synchronized and is not queued for upload again.
                Assert.Null(dalItem.getUnsyncItems());
                Assert.Null(dalPrice.getUnsyncPrices("7612345678900", "EAN_13", "CH"));

                App.Messages.Clear();
                App.Scan(form);
                // A repeated scan of the same code records no message at all.
                Assert.Empty(App.Messages);

                // This code was never uploaded, yet it shares the leading digits 7612345 with the
                // first item and ends up with the same company name.
                App.Camera("7612345000015", ZXing.BarcodeFormat.EAN_13);
                App.Scan(form);
                Assert.Equal("Test Company", fGrabber.currentItem.CompanyName);
                form.Close();
                standIn.Stop();
            });
        }

        [Fact]
        public void AMarketplacePriceIsReadFromItsItemWhateverTheCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // A German culture uses a comma as its decimal separator, so getting 12.5 from "12.50"
            // shows the decoder does not depend on the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                byte[] xml = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><GetSingleItemResponse xmlns=\"urn:ebay:apis:eBLBaseComponents\"><Ack>Success</Ack>" +
                    "<Item><ConvertedCurrentPrice currencyID=\"USD\">12.50</ConvertedCurrentPrice><ViewItemURLForNaturalSearch>http://127.0.0.1/itm/1</ViewItemURLForNaturalSearch></Item></GetSingleItemResponse>");
                BusinessLayer.BLL.Price price = Assert.Single(SharedMethods.decodeEbayXML(new MemoryStream(xml)));
                Assert.Equal(12.5f, price.PriceValue);
                Assert.Equal("http://127.0.0.1/itm/1", price.PurchaseUrl);
            }
            finally
            {
                // The thread's culture is restored even if an assertion fails, so later tests on
                // this thread are unaffected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AStoppedServiceReportsEachFailureAndStoresNothing()
        {
            Ui.Run(() =>
            {
                // Nothing is started at this port, so every service call fails.
                string url = "http://127.0.0.1:" + App.FreePort() + "/DaldeVia.WCF";
                fGrabber form = UploadOnePricedItem(url);
                // Index 0 is the upload question. Each failed item adds its own error line before
                // the summary.
                Assert.StartsWith("Error while uploading : Test Item :: ", App.Messages[1]);
                Assert.StartsWith("0 item(s) successfully uploaded and 1 failure(s).", App.Messages[2]);
                // The failed item remains queued as unsynchronized.
                Assert.Single(dalItem.getUnsyncItems());
                form.Close();

                App.Reset();
                form = App.Start("ServiceUrl", url);
                App.Answer = DialogResult.Yes;
                App.Camera("7612345678900", ZXing.BarcodeFormat.EAN_13);
                App.Scan(form);
                Assert.StartsWith("Error while downloading: ", App.Messages[1]);
                // The failed download leaves the fresh database with no items.
                Assert.Null(dalItem.getAllItems());
                form.Close();
            });
        }
    }
}
