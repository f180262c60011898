using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using AP_2511;
using Xunit;

// AP2511's status timer is static and two forms built at once crash libgdiplus: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AP_2511.Tests
{
    /// <summary>
    /// The AP2511 form, created and shown as Program does; disposing it takes its handler off the
    /// static status timer, so it stops polling.
    /// </summary>
    sealed class Window : IDisposable
    {
        public readonly AP2511 Form = new AP2511();

        public Window()
        {
            Form.Show();
            Pump(100);
        }

        /// <summary>
        /// Chooses the port in ComSel, as a person would; a status poll still running is let end
        /// first, since the choice is dropped while the port is busy.
        /// </summary>
        public void Choose(string port)
        {
            StatusTimer.Stop();
            WaitFor(() => !Form.Isbusy);
            ComboBox ports = Find<ComboBox>("ComSel");
            ports.SelectedIndex = -1;
            ports.SelectedItem = port;
        }

        /// <summary>
        /// Whether the button is drawn with a selected (*_sel) image.
        /// </summary>
        public bool Selected(string button)
        {
            return ((Bitmap)Find<Button>(button).BackgroundImage).GetPixel(0, 0).ToArgb() == Color.FromArgb(0, 160, 0).ToArgb();
        }

        /// <summary>
        /// Opens the firmware update window with FW_update, enters the file path and presses
        /// Update; returns that window.
        /// </summary>
        public Form UpdateFirmware(string file)
        {
            Find<Button>("FW_update").PerformClick();
            Form update = Form.OwnedForms.Single();
            update.Controls.Find("FilePath", true)[0].Text = file;
            ((Button)update.Controls.Find("BN_Update", true)[0]).PerformClick();
            return update;
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 6000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) { return false; }
                Pump(20);
            }
            return true;
        }

        public static void Pump(int milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(milliseconds);
            Application.DoEvents();
        }

        static System.Timers.Timer StatusTimer
        {
            get { return (System.Timers.Timer)typeof(AP2511).GetField("timer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        public void Dispose()
        {
            StatusTimer.Elapsed -= (ElapsedEventHandler)Delegate.CreateDelegate(typeof(ElapsedEventHandler), Form, "Status_Update");
            WaitFor(() => !Form.Isbusy);
            Form.Close();
            Form.Dispose();
        }
    }
}
