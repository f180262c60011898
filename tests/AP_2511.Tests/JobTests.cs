/*
 * Drives the AP2511 form against a virtual serial cable, with a device process on the far end, one
 * test for each user job. Each test builds a StandIn, whose device prints every frame it handles
 * together with its state. Each test also builds a Window that owns the form, acts on controls
 * found by name, and then checks both the device's printed lines and the buttons' drawn images.
 * Front-panel lines typed into the device set its state before or while the window runs. The
 * Window is usually the inner using, so it is disposed and stops polling before its cable goes
 * away.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AP_2511.Tests
{
    /// <summary>
    /// One test a job of ../shared/JOBS.md, through the AP2511 window on a cable to the stand-in.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Connect_shows_the_firmware_date_and_the_device_state()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                // Front-panel changes made before the port is chosen, so the values the connection
                // reads back (input 2, volume 17) differ from the reset defaults of input 1 and
                // volume 5.
                device.Panel("01 2");
                device.Panel("04 17");
                window.Choose(device.Port);
                // The device's default date 24 3 15 shows as a four-digit year with space-padded
                // month and day.
                Assert.Equal("2024/ 3/ 15", window.Find<Label>("FW_Version").Text);
                Assert.True(window.Find<PictureBox>("RS232_Detector").Visible);
                Assert.True(window.Selected("BN_input2"));
                Assert.False(window.Selected("BN_input1"));
                Assert.True(window.Selected("Unmute"));
                Assert.True(window.Selected("Stereo"));
                Assert.Equal(17, window.Find<ProgressBar>("Volume").Value);
                Assert.Equal("17", window.Find<Label>("volume_label").Text);
                // Frame 06 is the status request, answered with input, mute, mode and volume.
                Assert.True(device.Got("AA BB 06"));
            }
        }

        [Fact]
        public void Port_watch_refills_the_list_when_a_port_comes()
        {
            // The window exists before the cable, so the port appears only while the form is
            // running and must be picked up by its port watch.
            using (var window = new Window())
            using (var device = new StandIn())
            {
                ComboBox ports = window.Find<ComboBox>("ComSel");
                // Waits up to 8 s for the list to gain the new port.
                Assert.True(Window.WaitFor(() => ports.Items.Contains(device.Port), 8000));
                // The list must match the system's port list in the same order, not merely contain
                // the new port.
                Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>());
                Assert.Equal(0, ports.SelectedIndex);
                // The first port is queried; when it is the new one, the device sees it.
                Assert.True((string)ports.Items[0] != device.Port || device.Got("AA BB 05"));
            }
        }

        [Fact]
        public void Input_buttons_switch_the_input()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                window.Choose(device.Port);
                window.Find<Button>("BN_input3").PerformClick();
                // Opcode 01 sets the input, and the value byte is the input number.
                Assert.True(device.Got("AA BB 01 03"));
                Assert.StartsWith("input 3 ", device.State);
                Assert.True(window.Selected("BN_input3"));
                Assert.False(window.Selected("BN_input1"));
            }
        }

        [Fact]
        public void Mute_and_unmute()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                window.Choose(device.Port);
                window.Find<Button>("Mute").PerformClick();
                Assert.True(device.Got("AA BB 02 01"));
                Assert.True(window.Selected("Mute"));
                Assert.False(window.Selected("Unmute"));
                window.Find<Button>("Unmute").PerformClick();
                Assert.True(device.Got("AA BB 02 00"));
                Assert.True(window.Selected("Unmute"));
                Assert.False(window.Selected("Mute"));
            }
        }

        [Fact]
        public void Channel_mode_buttons()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                window.Choose(device.Port);
                // Each button is paired with the mode byte it must send: 00, 01 and 02.
                var modes = new[] { Tuple.Create("BN_SL", "00"), Tuple.Create("BN_SR", "01"), Tuple.Create("Stereo", "02") };
                foreach (var mode in modes)
                {
                    window.Find<Button>(mode.Item1).PerformClick();
                    Assert.True(device.Got("AA BB 03 " + mode.Item2));
                    // Exactly the button just pressed, and no other of the three, shows as
                    // selected.
                    Assert.Equal(new[] { mode.Item1 }, modes.Select(m => m.Item1).Where(window.Selected));
                }
            }
        }

        [Fact]
        public void Volume_steps_by_one()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                window.Choose(device.Port);
                // After reset the volume is 5, so one step up sends 06.
                window.Find<Button>("BN_up").PerformClick();
                Assert.True(device.Got("AA BB 04 06"));
                Assert.Equal(6, window.Find<ProgressBar>("Volume").Value);
                Assert.Equal("6", window.Find<Label>("volume_label").Text);
                window.Find<Button>("BN_down").PerformClick();
                window.Find<Button>("BN_down").PerformClick();
                // Two steps down from 6 send 05 and then 04; only the last frame is checked.
                Assert.True(device.Got("AA BB 04 04"));
                Assert.Equal("4", window.Find<Label>("volume_label").Text);
            }
        }

        [Fact]
        public void Factory_reset_reads_the_firmware_date_then_resets()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                // All four fields are moved off their defaults (input 4, mute 1, mode 0, volume
                // 30), so the reset is visible in every one.
                device.Panel("01 4");
                device.Panel("02 1");
                device.Panel("03 0");
                device.Panel("04 30");
                window.Choose(device.Port);
                window.Find<Button>("FactoryReset").PerformClick();
                Assert.True(device.Got("AA BB 07"));
                // The device's state returns to its reset values, and the firmware date is
                // unchanged.
                Assert.Equal("input 1 mute 0 mode 2 volume 5 firmware 24/3/15", device.State);
                Assert.True(window.Selected("BN_input1"));
                Assert.True(window.Selected("Unmute"));
                Assert.True(window.Selected("Stereo"));
                Assert.Equal("5", window.Find<Label>("volume_label").Text);
                Assert.Equal("2024/ 3/ 15", window.Find<Label>("FW_Version").Text);
            }
        }

        [Fact]
        public void Status_poll_follows_the_front_panel()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                window.Choose(device.Port);
                int drawnOn = 0;
                // Records which thread last changed the volume label, so the drawing thread can be
                // compared below.
                window.Find<Label>("volume_label").TextChanged += (sender, e) => drawnOn = Thread.CurrentThread.ManagedThreadId;
                device.Panel("01 4");
                device.Panel("04 12");
                // These changes come only from the device's front panel, so the window can learn
                // them only from its status poll; WaitFor pumps messages so that update can reach
                // the form.
                Assert.True(Window.WaitFor(() => window.Selected("BN_input4") && window.Find<Label>("volume_label").Text == "12"));
                Assert.Equal(12, window.Find<ProgressBar>("Volume").Value);
                // The poll draws on the window's own thread, never beside a button handler.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, drawnOn);
            }
        }

        [Fact]
        public void Firmware_update_sends_the_file_through_the_shared_port()
        {
            string file = Path.GetTempFileName();
            // 3000 bytes whose values run from 0 to 255 and repeat, with the byte cast dropping
            // the high bits; the length header is therefore 00 00 0B B8.
            File.WriteAllBytes(file, Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray());
            using (var device = new StandIn())
            using (var window = new Window())
            {
                window.Choose(device.Port);
                Form update = window.UpdateFirmware(file);
                Assert.Equal("Firmware: 2024/ 3/ 15", update.Controls.Find("FW_Version", true)[0].Text);
                // The device rebuilds 3000 from the four length bytes and consumes that many bytes
                // before answering AA CC.
                Assert.True(device.Got("AA BB 08 + image of 3000 bytes taken"));
                Assert.Equal("Firmware updated: the device took 3000 bytes.", update.Controls.Find("Result", true)[0].Text);
            }
            // The temporary file is removed only after the window and cable are disposed.
            File.Delete(file);
        }

        [Fact]
        public void Resize_scales_every_control()
        {
            using (var window = new Window())
            {
                Button input2 = window.Find<Button>("BN_input2");
                var before = input2.Bounds;
                var size = window.Form.Size;
                // Grows the window to 1.5 times its width and 1.25 times its height.
                window.Form.Size = new System.Drawing.Size(size.Width * 3 / 2, size.Height * 5 / 4);
                Window.Pump(50);
                // The ratios come from the size the form actually took after pumping, and the
                // check allows as little as 1.4 and 1.2 in case it did not take the exact size
                // requested.
                float width = (float)window.Form.Width / size.Width, height = (float)window.Form.Height / size.Height;
                Assert.True(width > 1.4 && height > 1.2);
                // Each edge is scaled by the matching ratio and truncated; a Left of 100 with a
                // ratio of 1.5 is expected at 150.
                Assert.Equal(new System.Drawing.Rectangle((int)(before.Left * width), (int)(before.Top * height),
                    (int)(before.Width * width), (int)(before.Height * height)), input2.Bounds);
            }
        }
    }
}
