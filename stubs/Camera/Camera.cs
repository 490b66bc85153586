// Stand-in for the phone's camera, a device this machine lacks: the camera "sees" the picture file named by
// the environment variable DALDEVIA_CAMERA. CameraSensor gives its frames; CameraCaptureDialog stands in for
// the camera dialog of Microsoft.WindowsMobile.Forms and "takes" a still from it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DeviceStandIn
{
    public static class CameraSensor
    {
        public const string PictureVariable = "DALDEVIA_CAMERA";

        // The frame the camera sees, at the given size (its own size when the width is 0); null with no picture.
        public static Bitmap Capture(Size size)
        {
            string picture = Environment.GetEnvironmentVariable(PictureVariable);
            if (string.IsNullOrEmpty(picture) || !File.Exists(picture))
                return null;
            using (Image seen = Image.FromFile(picture))
                return size.Width > 0 ? new Bitmap(seen, size) : new Bitmap(seen);
        }
    }
}

namespace Microsoft.WindowsMobile.Forms
{
    public enum CameraCaptureMode
    {
        Still
    }

    public enum CameraCaptureStillQuality
    {
        Default,
        Low,
        Normal,
        High
    }

    public class CameraCaptureDialog : IDisposable
    {
        public CameraCaptureMode Mode { get; set; }
        public CameraCaptureStillQuality StillQuality { get; set; }
        public Size Resolution { get; set; }
        public string DefaultFileName { get; set; }
        public string InitialDirectory { get; set; }

        public DialogResult ShowDialog()
        {
            using (Bitmap still = DeviceStandIn.CameraSensor.Capture(Resolution))
            {
                if (still == null)
                    return DialogResult.Cancel;

                long quality = StillQuality == CameraCaptureStillQuality.Low ? 40 : StillQuality == CameraCaptureStillQuality.Normal ? 70 : StillQuality == CameraCaptureStillQuality.High ? 95 : 80;
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);

                // Written whole under another name first, so that the file never appears half written.
                string file = Path.Combine(InitialDirectory, DefaultFileName);
                still.Save(file + ".part", jpeg, parameters);
                File.Move(file + ".part", file);
            }
            // Like the phone's dialog, it closes a moment after the picture is taken.
            Thread.Sleep(1000);
            return DialogResult.OK;
        }

        public void Dispose()
        {
        }
    }
}
