using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DaldeVia;
using System.Data.SqlServerCe;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldeVia.Tests
{
    // Runs every test body on one thread, where the forms are created and their messages pumped.
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // Background, so the endless consuming loop does not keep the test process alive; the
            // forms and the answering timer are all created on this thread.
            new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // Reset sits inside the try and done.Set inside finally, so a failing reset or
                // body is reported and Run never waits forever.
                work.Add(() => { try { App.Reset(); body(); } catch (Exception ex) { failure = ex; } finally { done.Set(); } });
                done.WaitOne();
            }
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }
    }

    public static class App
    {
        public static readonly string Dir = Path.GetDirectoryName(typeof(fGrabber).Assembly.Location) + "/";
        public static readonly string Source = Path.GetFullPath(Dir + "../../../../src/");
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.No;
        /// <summary>
        /// Created once, by the first Reset on the Ui thread. A timer of this kind ticks on that
        /// thread, also inside a message box's own message loop, which is how open boxes get
        /// answered.
        /// </summary>
        private static System.Windows.Forms.Timer answering;

        // An empty database and a fresh settings file beside the program, before the program's classes are touched.
        public static void Reset()
        {
            // Emptied in place: connections that earlier tests left open still name the file.
            string sql = File.Exists(Dir + "DaldeVia.sdf") ? "DELETE FROM Items; DELETE FROM Prices; DELETE FROM Vendors; DELETE FROM Companies; DELETE FROM sqlite_sequence;" : File.ReadAllText(Source + "DaldeVia.sql");
            SqlCeCommand schema = new SqlCeCommand { CommandText = sql, Connection = new SqlCeConnection("Data Source=" + Dir + "DaldeVia.sdf") };
            schema.Connection.Open();
            schema.ExecuteNonQuery();
            schema.Connection.Close();
            File.Copy(Source + "DaldeVia.exe.config", Dir + "DaldeVia.exe.config", true);
            Messages.Clear();
            Answer = DialogResult.No;
            // Cleared so that a test that draws no picture cannot read the last test's picture.
            Environment.SetEnvironmentVariable("DALDEVIA_CAMERA", null);
            if (answering == null)
            {
                answering = new System.Windows.Forms.Timer { Interval = 50 };
                answering.Tick += AnswerMessageBoxes;
                answering.Start();
            }
        }

        // The main window, as Program.Main creates it, after a restart with these settings (name, value, ...).
        public static fGrabber Start(params string[] settings)
        {
            string config = File.ReadAllText(Dir + "DaldeVia.exe.config");
            // Settings come as name, value pairs. Start("QR", "true") drops any tag named QR and
            // adds <setting name="QR" value="true" /> before </appSettings>; an odd count of
            // arguments throws.
            for (int i = 0; i < settings.Length; i += 2)
                config = System.Text.RegularExpressions.Regex.Replace(config, "\\s*<setting name=\"" + settings[i] + "\"[^>]*>", "")
                    .Replace("</appSettings>", "<setting name=\"" + settings[i] + "\" value=\"" + settings[i + 1] + "\" /></appSettings>");
            File.WriteAllText(Dir + "DaldeVia.exe.config", config);
            ((Hashtable)typeof(fGrabber).GetField("barCodesList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            fGrabber.currentItem = null;
            fGrabber._isLive = false;
            fGrabber form = new fGrabber();
            form.Show();
            // Lets the pending messages from showing the window run before the test acts on it.
            Application.DoEvents();
            return form;
        }

        // Answers each message box with Answer and keeps its text.
        private static void AnswerMessageBoxes(object sender, EventArgs e)
        {
            // Copied first, since clicking a button closes its box and so changes OpenForms.
            foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
            {
                if (box.GetType().Name != "MessageBoxForm" || !box.Visible)
                    continue;
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                foreach (Control c in box.Controls)
                    if (c is Button && (c.Text.Replace("&", "") == Answer.ToString() || c.Text.Replace("&", "") == "OK"))
                    {
                        ((Button)c).PerformClick();
                        break;
                    }
            }
        }

        public static void Click(object form, string handler)
        {
            // The handler is called with the form as sender and EventArgs.Empty; a wrong name
            // leaves GetMethod with null and fails with a NullReferenceException.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        public static void WaitFor(Func<bool> done, int milliseconds = 20000)
        {
            // Polls every 20 ms while pumping messages, and fails the test with timed out once the
            // limit passes; the last DoEvents lets work queued by the finishing step run.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        // A picture of a barcode, drawn by ZXing.Net's writer; the camera stand-in is pointed at it.
        public static string Camera(string text, ZXing.BarcodeFormat format, bool upright = false)
        {
            ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter { Format = format };
            writer.Options.Width = 400;
            writer.Options.Height = format == ZXing.BarcodeFormat.QR_CODE ? 400 : 200;
            writer.Options.Margin = 20;
            Bitmap picture = new Bitmap(writer.Write(text));
            if (upright)
                picture.RotateFlip(RotateFlipType.Rotate90FlipNone);
            // Named by the text's hash, with u added for the turned picture, so both forms of one
            // code can exist side by side.
            string file = Path.Combine(Path.GetTempPath(), "daldevia-" + text.GetHashCode() + (upright ? "u" : "") + ".png");
            picture.Save(file);
            Environment.SetEnvironmentVariable("DALDEVIA_CAMERA", file);
            return file;
        }

        // Grab as the user presses it, then waits for the background decode.
        public static void Scan(fGrabber form)
        {
            Click(form, "btGrab1_Click");
            // The tests take btGrab1 being enabled again as the end of the decode.
            WaitFor(() => Get<PictureBox>(form, "btGrab1").Enabled);
        }

        public static string Text(object form, string label)
        {
            return Get<Control>(form, label).Text;
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free port, which is read and then released for the
            // caller.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
