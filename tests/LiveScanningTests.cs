/*
 * Drives the grabber window in live mode and checks that camera frames and decoded results follow
 * the chosen resolution. Each test starts the form with settings given as key/value pairs, feeds a
 * fixed barcode to the camera, clicks the grab button and polls until the picture or the button
 * state changes. The first click starts the live preview. The second click starts the decode, and
 * the barcode label shows the focusing text until the grab button is enabled again.
 */
using System.Windows.Forms;
using Xunit;

namespace DaldeVia.Tests
{
    public class LiveScanningTests
    {
        [Fact]
        public void LiveFramesAreDecodedAtTheChosenResolution()
        {
            Ui.Run(() =>
            {
                fGrabber form = App.Start("LiveMode", "true", "Resolution", "640");
                App.Camera("4006381333931", ZXing.BarcodeFormat.EAN_13);
                PictureBox picture = App.Get<PictureBox>(form, "pbImage");
                App.Click(form, "btGrab1_Click");
                App.WaitFor(() => picture.Image != null);
                // With 640 in the settings, the very first frame must already be 640 pixels wide,
                // before any menu choice.
                Assert.Equal(640, picture.Image.Width);
                App.Click(form, "btGrab1_Click");
                // This is read right after the second click and before any wait, so the label
                // still shows the focusing state.
                Assert.Equal("Auto focus...", App.Text(form, "lbBarcode"));
                App.WaitFor(() => App.Get<PictureBox>(form, "btGrab1").Enabled);
                Assert.StartsWith("4006381333931", App.Text(form, "lbBarcode"));
                Assert.Equal("EAN_13", App.Text(form, "lbFormat"));
                // A width of 640 is reported with a height of 480, the same 4:3 shape the next
                // test checks at 320 x 240.
                Assert.Equal("640 x 480", App.Text(form, "lbResolution"));
                Assert.Equal("Germany", App.Text(form, "lbCountry"));
                form.Close();
            });
        }

        [Fact]
        public void TheResolutionMenuReachesTheNextFrame()
        {
            Ui.Run(() =>
            {
                fGrabber form = App.Start("LiveMode", "true", "Resolution", "640");
                App.Camera("4006381333931", ZXing.BarcodeFormat.EAN_13);
                PictureBox picture = App.Get<PictureBox>(form, "pbImage");
                App.Click(form, "btGrab1_Click");
                App.WaitFor(() => picture.Image != null && picture.Image.Width == 640);
                System.Drawing.Image frame = picture.Image;
                App.Click(form, "menuR320_Click");
                // The menu choice takes effect on a following live frame without restarting the
                // preview.
                App.WaitFor(() => picture.Image.Width == 320);
                Assert.Equal(240, picture.Image.Height);
                // Reading Width on a disposed GDI+ image throws ArgumentException, so this proves
                // the replaced frame was released.
                Assert.Throws<System.ArgumentException>(() => frame.Width);
                App.Click(form, "btGrab1_Click");
                App.WaitFor(() => App.Get<PictureBox>(form, "btGrab1").Enabled);
                Assert.Equal("320 x 240", App.Text(form, "lbResolution"));
                form.Close();
            });
        }
    }
}
