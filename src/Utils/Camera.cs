using System.Collections.Generic;
using System.Drawing;

namespace DaldeVia.Utils
{
    /// <summary>
    /// A size the camera can take live frames at; 0 x 0 is the camera's own default.
    /// </summary>
    public class CameraResolution
    {
        public int Width;
        public int Height;

        public CameraResolution(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// Live frames from the camera, at the resolution it was opened with.
    /// </summary>
    public class Camera
    {
        private CameraResolution resolution;

        /// <summary>
        /// Index 0 is the default, then the sizes of the still capture, smallest first.
        /// </summary>
        public static List<CameraResolution> GetAvailableResolutions()
        {
            List<CameraResolution> list = new List<CameraResolution>();
            list.Add(new CameraResolution(0, 0));
            list.Add(new CameraResolution(320, 240));
            list.Add(new CameraResolution(640, 480));
            list.Add(new CameraResolution(1024, 768));
            list.Add(new CameraResolution(1280, 960));
            list.Add(new CameraResolution(1600, 1200));
            list.Add(new CameraResolution(2048, 1536));
            return list;
        }

        public bool IsOpenned
        {
            get { return resolution != null; }
        }

        public void Open(CameraResolution resolution)
        {
            this.resolution = resolution;
        }

        public void Close()
        {
            resolution = null;
        }

        /// <summary>
        /// The frame the camera sees now, or null when it sees nothing.
        /// </summary>
        public Bitmap TakePicture()
        {
            return DeviceStandIn.CameraSensor.Capture(new Size(resolution.Width, resolution.Height));
        }
    }
}
