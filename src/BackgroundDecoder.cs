/*
 * Runs one barcode decode of a bitmap on a worker thread that the constructor starts, so the
 * caller does not wait for it. The thread passes the bitmap, the format table, the horizontal-only
 * flag and the display callback to fGrabber.decode. It then hands the result to that callback,
 * sets the flag read through IsDone and raises DoneEvent, so both callbacks run on the worker
 * thread and not on the caller's thread.
 */
using System;
using System.Threading;
using System.Collections;

namespace DaldeVia
{
    public delegate void DispDelegate(com.google.zxing.Result result);

    #region BackgroundDecoder
    public class BackgroundDecoder
    {
        protected System.Drawing.Bitmap Bitmap;
        protected bool done;
        public EventHandler DoneEvent; 
        protected System.Collections.Hashtable formats;
        protected bool HorizontalOnly;
        protected DispDelegate Disp;
        protected Thread thread;

        public BackgroundDecoder(System.Drawing.Bitmap bitmap, System.Collections.Hashtable fmts, bool horizontal_only, DispDelegate disp, EventHandler doneHandler)
        {
            this.Disp = disp;
            this.Bitmap = bitmap;
            formats = fmts;
            HorizontalOnly = horizontal_only;

            this.DoneEvent += doneHandler;

            thread = new Thread(new ThreadStart(BackgroundDecode));
            done = false;
            thread.Start();
        }

        public void BackgroundDecode()
        {
            com.google.zxing.Result res = fGrabber.decode(Bitmap, formats, HorizontalOnly, Disp);
            Disp(res);
            done = true;
            DoneEvent(null, null);
        }

        public void Close()
        {
            // Abort is followed by Join, so the worker has ended before Close returns; clearing
            // the field makes a second Close do nothing.
            if (thread != null)
            {
                thread.Abort();
                thread.Join();
                thread = null;
            }
        }

        public bool IsDone
        {
            get { return this.done; }
        }
    }
    #endregion
}
