namespace DaldeVia
{
    #region

    using System;
    using System.Windows.Forms;

    using DaldeVia;

    #endregion

    /// <summary>
    /// Main class of this phone app.
    /// </summary>
    internal static class Program
    {
        #region Methods

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs the message loop on the main form until that form closes.
            Application.Run(new fGrabber());
        }

        #endregion
    }
}
