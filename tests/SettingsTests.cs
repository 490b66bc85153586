/*
 * Checks that choices made in the menus and in the user settings dialog survive a restart, and
 * that scanned codes are exported to XML and CSV files. The first test saves settings explicitly,
 * closes the form and clears the in-memory app settings before starting again. Every value it
 * asserts afterwards must therefore come from what SaveSettings stored. The second test seeds the
 * export folder with an existing XML entry and checks that new scans are added to that file, while
 * the CSV holds only this run's scans.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DaldeVia.Tests
{
    using DaldeVia.Utils;

    public class SettingsTests
    {
        [Fact]
        public void SettingsChosenInOneRunAreThereInTheNext()
        {
            Ui.Run(() =>
            {
                fGrabber form = App.Start();
                // Each click flips a check mark. After the restart, QR must read on, CODE128 off,
                // and QH must have replaced QL as the quality choice.
                App.Click(form, "menuQR_Click");
                App.Click(form, "menuCODE128_Click");
                App.Click(form, "menuQH_Click");
                App.Click(form, "menuR1024_Click");
                App.Click(form, "menuUserSettings_Click");
                App.Get<ComboBox>(fGrabber.fConfig, "cbCountry").SelectedValue = "DE";
                App.Get<CheckBox>(fGrabber.fConfig, "cbSaveImages").Checked = true;
                App.Get<CheckBox>(fGrabber.fConfig, "cbExport").Checked = true;
                App.Click(fGrabber.fConfig, "menuOk_Click");
                // Settings are saved explicitly before Close, and the reload below depends on this
                // call.
                form.SaveSettings();
                form.Close();
                // Clearing the cached settings forces the next start to read the stored values.
                ConfigurationManager.AppSettings.Clear();

                form = App.Start();
                Assert.True(App.Get<MenuItem>(form, "menuQR").Checked);
                Assert.False(App.Get<MenuItem>(form, "menuCODE128").Checked);
                Assert.True(App.Get<MenuItem>(form, "menuQH").Checked);
                Assert.False(App.Get<MenuItem>(form, "menuQL").Checked);
                Assert.True(App.Get<MenuItem>(form, "menuR1024").Checked);
                Assert.Equal("DE", ConfigurationManager.AppSettings["UserCountry"]);
                Assert.Equal("true", ConfigurationManager.AppSettings["SaveDecodedImages"]);
                Assert.Equal("true", ConfigurationManager.AppSettings["ExportXML"]);
                App.Camera("7612345678900", ZXing.BarcodeFormat.EAN_13);
                App.Scan(form);
                // The country chosen in the dialog is used for the price line after the restart,
                // which names Germany.
                Assert.Contains("No price information for Germany.", App.Text(form, "lbBarcode"));
                form.Close();
            });
        }

        [Fact]
        public void ScannedCodesAreExportedToXmlAndCsv()
        {
            Ui.Run(() =>
            {
                // A unique temporary folder keeps runs apart. The trailing slash is needed because
                // file paths below are built by plain concatenation.
                string folder = Path.Combine(Path.GetTempPath(), "daldevia-export-" + Guid.NewGuid()) + "/";
                Directory.CreateDirectory(folder);
                // This one older entry must survive the export, which is why three Barcode nodes
                // are expected but only two CSV lines.
                File.WriteAllText(folder + "Barcodes.xml", "<Export><Barcode Date=\"2026.01.02\" Time=\"10:00:00\" Format=\"EAN_8\" BarCode=\"96385074\" /></Export>");
                fGrabber form = App.Start("ExportXML", "true", "ExportFolder", folder);
                App.Camera("7612345678900", ZXing.BarcodeFormat.EAN_13);
                App.Scan(form);
                App.Camera("4006381333931", ZXing.BarcodeFormat.EAN_13);
                App.Scan(form);
                // The export is started directly on the form and does not wait for it to close.
                form.ExportList();

                XmlDocument xml = new XmlDocument();
                xml.Load(folder + "Barcodes.xml");
                XmlNodeList codes = xml.DocumentElement.SelectNodes("Barcode");
                Assert.Equal(3, codes.Count);
                string today = DateTime.Now.ToString("yyyy.MM.dd");
                // The Date attribute uses the yyyy.MM.dd form, so it can be compared with today's
                // date written the same way.
                Assert.Contains(xml.DocumentElement.SelectNodes("Barcode[@BarCode='4006381333931']")[0].Attributes["Date"].Value, today);
                Assert.Equal("EAN_13", xml.DocumentElement.SelectNodes("Barcode[@BarCode='7612345678900']")[0].Attributes["Format"].Value);
                string[] csv = File.ReadAllLines(folder + "Barcodes.csv");
                Assert.Equal(2, csv.Length);
                // Each CSV line starts with code, format and date, separated by semicolons.
                Assert.Contains(csv, line => line.StartsWith("7612345678900;EAN_13;" + today + ";"));
                Assert.Contains(csv, line => line.StartsWith("4006381333931;EAN_13;" + today + ";"));
                form.Close();
            });
        }
    }
}
