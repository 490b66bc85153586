extern alias service;

using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DaldeVia.Tests
{
    public class ActionTests
    {
        // Puts the browser stand-in on the PATH and gives the file where it records what it opens.
        private static string Browser()
        {
            // A fresh GUID per call keeps one test's wait from being met by another test's log;
            // the folder goes first, with a colon as separator, so a command there is found before
            // same-named ones elsewhere on the PATH.
            string log = Path.Combine(Path.GetTempPath(), "daldevia-browser-" + Guid.NewGuid() + ".log");
            Environment.SetEnvironmentVariable("DALDEVIA_BROWSER_LOG", log);
            Environment.SetEnvironmentVariable("PATH", App.Source + "../stubs/browser:" + Environment.GetEnvironmentVariable("PATH"));
            return log;
        }

        private static void Opened(string log, string address)
        {
            // File.Exists comes first so the log is not read before it exists; WaitFor fails the
            // test after its default 20 seconds.
            App.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains(address));
        }

        [Fact]
        public void AWebAddressOpensInTheBrowserWhenTheUserSaysYes()
        {
            Ui.Run(() =>
            {
                string log = Browser();
                fGrabber form = App.Start("QR", "true");
                App.Answer = DialogResult.Yes;
                App.Camera("http://127.0.0.1/x", ZXing.BarcodeFormat.QR_CODE);
                App.Scan(form);
                Assert.Equal("QR_CODE", App.Text(form, "lbFormat"));
                Assert.Contains("Navigate to http://127.0.0.1/x ?", App.Messages);
                Opened(log, "http://127.0.0.1/x");
                Assert.Null(fGrabber.currentItem);
                form.Close();
            });
        }

        [Fact]
        public void AGeoCodeShowsTheMapOfItsPlace()
        {
            Ui.Run(() =>
            {
                string address = "http://127.0.0.1:" + App.FreePort() + "/";
                service::DaldeViaService standIn = new service::DaldeViaService();
                standIn.Start(address);
                // Start writes the value into the config file unescaped, hence &amp; for the
                // ampersand; the 300x200 size asked for here is what the width check below
                // expects.
                fGrabber form = App.Start("QR", "true", "MapUrl", address + "map?center=#geo#&amp;size=300x200");
                App.Camera("geo:46.948,7.447", ZXing.BarcodeFormat.QR_CODE);
                App.Scan(form);
                Assert.Equal("geo:46.948,7.447", App.Text(form, "lbBarcode"));
                Assert.Equal(300, App.Get<PictureBox>(form, "pbImage").Image.Width);
                Assert.Null(fGrabber.currentItem);
                form.Close();
                standIn.Stop();
            });
        }

        [Fact]
        public void BrowseAndAmazonOpenTheirAddressesForTheItem()
        {
            Ui.Run(() =>
            {
                string log = Browser();
                fGrabber form = App.Start();
                App.Camera("7612345678900", ZXing.BarcodeFormat.EAN_13);
                App.Scan(form);
                App.Click(form, "pbBrowse_Click");
                Opened(log, "http://www.google.com/products?q=7612345678900&show=dd&scoring=p");
                Assert.False(App.Get<PictureBox>(form, "pbAmazon").Visible);
                // The Amazon button stays hidden until the item has an AUrl; giving it one and
                // running the Activated handler by hand makes it visible.
                fGrabber.currentItem.AUrl = "http://127.0.0.1/item/7612345678900";
                App.Click(form, "fGrabber_Activated");
                Assert.True(App.Get<PictureBox>(form, "pbAmazon").Visible);
                App.Click(form, "pbAmazon_Click");
                Opened(log, "http://127.0.0.1/item/7612345678900");
                form.Close();
            });
        }
    }
}
