/*
 * Shows the still-image camera capture dialog on a worker thread that the constructor starts. The
 * dialog uses the given quality, an optional resolution, and a default file name and starting
 * folder taken from the FileInfo. When ShowDialog returns, the thread sets the flag read through
 * IsDone and disposes the dialog. Dispose can also be called directly, and it returns at once if
 * the dialog is already gone.
 */
using System.Threading;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Forms;

namespace DaldeVia
{
    #region BackgroundDialogger
    public class BackgroundDialoger
    {
        protected bool done;
        protected CameraCaptureStillQuality camQuality;
        protected System.Drawing.Size camResolution;
        protected FileInfo fileInfo;
        protected Thread thread;
        protected CameraCaptureDialog dialog;

        public BackgroundDialoger(FileInfo fileinfo, CameraCaptureStillQuality quality, System.Drawing.Size resolution)
        {
            fileInfo = fileinfo;
            camQuality = quality;
            camResolution = resolution;
            
            thread = new Thread(new ThreadStart(BackgroundCameraDialog));
            this.done = false;
            thread.Start();
        }

        public void BackgroundCameraDialog()
        {
            dialog = new CameraCaptureDialog();
            dialog.Mode = CameraCaptureMode.Still;
            dialog.StillQuality = camQuality;
            // A size with zero width leaves the dialog's own default resolution in place.
            if (camResolution.Width > 0)
            {
                dialog.Resolution = camResolution;
            }
            dialog.DefaultFileName = fileInfo.Name;
            dialog.InitialDirectory = fileInfo.Directory.ToString();
            dialog.ShowDialog();

            this.done = true;
            Dispose();
        }

        public void Dispose()
        {
            if (dialog == null) return;

            dialog.Dispose();
            dialog = null;
        }

        public bool IsDone
        {
            get { return this.done; }
        }
    }
    #endregion
}
