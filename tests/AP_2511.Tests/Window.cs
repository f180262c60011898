using System;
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

        public void Dispose()
        {
            var timer = (System.Timers.Timer)typeof(AP2511).GetField("timer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            timer.Elapsed -= (ElapsedEventHandler)Delegate.CreateDelegate(typeof(ElapsedEventHandler), Form, "Status_Update");
            WaitFor(() => !Form.Isbusy);
            Form.Close();
            Form.Dispose();
        }
    }
}
