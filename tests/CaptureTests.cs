/*
 * Checks decoding from both ends. A scan through the Grab button fills the labels and treats the
 * code as a new item, and a blank picture fails without blocking the button; fGrabber.decode is
 * also called directly with format hints built here.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.google.zxing;
using Xunit;

namespace DaldeVia.Tests
{
    public class CaptureTests
    {
        [Fact]
        public void GrabShowsTheDecodedCodeAndItsNewItem()
        {
            Ui.Run(() =>
            {
                // With SaveDecodedImages on, the decoded picture is kept as Decoded/<code>.jpg,
                // which is checked at the end.
                fGrabber form = App.Start("SaveDecodedImages", "true");
                App.Camera("7612345678900", ZXing.BarcodeFormat.EAN_13);
                App.Scan(form);
                Assert.StartsWith("7612345678900", App.Text(form, "lbBarcode"));
                Assert.Contains("No price information for Switzerland.", App.Text(form, "lbBarcode"));
                Assert.Equal("EAN_13", App.Text(form, "lbFormat"));
                // App.Camera draws codes other than QR 400 wide and 200 high.
                Assert.Equal("400 x 200", App.Text(form, "lbResolution"));
                Assert.Equal("Switzerland", App.Text(form, "lbCountry"));
                // Answer is still No, so the download offer is declined.
                Assert.Contains("Try to download informations for item 7612345678900 ?", App.Messages);
                Assert.True(File.Exists(App.Dir + "Decoded/7612345678900.jpg"));
                form.Close();
            });
        }

        [Fact]
        public void APictureWithNoCodeIsNotDecodedAndGrabWorksAgain()
        {
            Ui.Run(() =>
            {
                fGrabber form = App.Start();
                string blank = Path.Combine(Path.GetTempPath(), "daldevia-blank.png");
                // A new 300 by 200 bitmap holds no code; the camera variable is set directly
                // because App.Camera only draws codes.
                new Bitmap(300, 200).Save(blank);
                System.Environment.SetEnvironmentVariable("DALDEVIA_CAMERA", blank);
                App.Scan(form);
                Assert.Equal("Unable to decode !", App.Text(form, "lbBarcode"));
                Assert.True(App.Get<PictureBox>(form, "btGrab1").Enabled);
                form.Close();
            });
        }

        /// <summary>
        /// Only POSSIBLE_FORMATS is set, so the stub decodes without TryHarder; with no formats the
        /// list is empty, which the stub rejects with a ReaderException, and the second assertion
        /// below expects null for that case.
        /// </summary>
        private static Hashtable Hints(params BarcodeFormat[] formats)
        {
            Hashtable hints = new Hashtable();
            hints.Add(DecodeHintType.POSSIBLE_FORMATS, new List<BarcodeFormat>(formats));
            return hints;
        }

        [Fact]
        public void OnlyTheChosenFormatsAreDecoded()
        {
            Bitmap picture = new Bitmap(App.Camera("7612345678900", ZXing.BarcodeFormat.EAN_13));
            Assert.Null(fGrabber.decode(picture, Hints(BarcodeFormat.CODE_128, BarcodeFormat.QR_CODE), false, null));
            Assert.Null(fGrabber.decode(picture, Hints(), false, null));
            Result found = fGrabber.decode(picture, Hints(BarcodeFormat.CODE_128, BarcodeFormat.EAN_13), false, null);
            Assert.Equal("7612345678900", found.getText());
            Assert.Equal("EAN_13", found.getBarcodeFormat().ToString());
        }

        [Fact]
        public void AnUprightCodeIsFoundByTheTurnedPassOnly()
        {
            // Camera's last argument turns the drawn code a quarter turn, so its bars lie across
            // the picture.
            Bitmap upright = new Bitmap(App.Camera("4006381333931", ZXing.BarcodeFormat.EAN_13, true));
            Assert.Null(fGrabber.decode(upright, Hints(BarcodeFormat.EAN_13), true, null));
            Assert.Equal("4006381333931", fGrabber.decode(upright, Hints(BarcodeFormat.EAN_13), false, null).getText());
        }
    }
}
