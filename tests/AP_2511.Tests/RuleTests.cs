/*
 * Checks the limits and failure paths of the same form and of SerialConnector, using the same
 * StandIn and Window helpers. Some tests use a cable with nothing on its far end, and one pulls a
 * cable partway through. One calls SerialConnector directly with no cable at all. Where a test
 * chooses the same port a second time, that choice makes the window read the device's state again
 * after front-panel changes.
 */
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using ConnectorTool;
using Xunit;

namespace AP_2511.Tests
{
    /// <summary>
    /// The rules and error paths the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void Volume_stops_at_0_and_at_40()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                // Starting at 40, a step up sends 0x28, which is 40, so the volume does not go
                // past the top.
                device.Panel("04 40");
                window.Choose(device.Port);
                window.Find<Button>("BN_up").PerformClick();
                Assert.True(device.Got("AA BB 04 28"));
                Assert.Equal("40", window.Find<Label>("volume_label").Text);

                // The front panel drops the volume to 0, and the port is chosen again so the
                // window reads the new value before stepping down.
                device.Panel("04 0");
                window.Choose(device.Port);
                window.Find<Button>("BN_down").PerformClick();
                Assert.True(device.Got("AA BB 04 00"));
                Assert.Equal(0, window.Find<ProgressBar>("Volume").Value);
                Assert.Equal("0", window.Find<Label>("volume_label").Text);
            }
        }

        [Fact]
        public void A_port_with_no_device_shows_NA_and_hides_the_indicator()
        {
            // With answering false, the cable exists but no device reads or replies on it.
            using (var cable = new StandIn(answering: false))
            using (var window = new Window())
            {
                window.Choose(cable.Port);
                // The text keeps a space on each side.
                Assert.Equal(" N/A ", window.Find<Label>("FW_Version").Text);
                Assert.False(window.Find<PictureBox>("RS232_Detector").Visible);
            }
        }

        [Fact]
        public void An_all_zero_status_clears_every_button()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                window.Choose(device.Port);
                // Confirms a button was selected before the zeros, so the later check shows
                // buttons being cleared rather than never having been set.
                Assert.True(window.Selected("BN_input1"));
                foreach (string line in new[] { "01 0", "02 0", "03 0", "04 0" })
                {
                    device.Panel(line);
                }
                // Choosing again reads the all-zero status that the four front-panel lines
                // produced.
                window.Choose(device.Port);
                string[] buttons = { "BN_input1", "BN_input2", "BN_input3", "BN_input4", "Mute", "Unmute", "BN_SL", "BN_SR", "Stereo" };
                Assert.DoesNotContain(buttons, button => window.Selected(button));
                Assert.Equal("0", window.Find<Label>("volume_label").Text);
            }
        }

        [Fact]
        public void A_status_poll_that_throws_leaves_the_buttons_working()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                window.Choose(device.Port);
                // A volume past the bar's 40 makes the poll throw.
                device.Panel("04 41");
                // Waits until the device has logged a status request made while the volume was 41.
                Assert.True(device.Got("AA BB 06 | input 1 mute 0 mode 2 volume 41"));
                // The poll must end and clear Isbusy even though it threw.
                Assert.True(Window.WaitFor(() => !window.Form.Isbusy, 2000));
                window.Find<Button>("BN_input2").PerformClick();
                Assert.True(device.Got("AA BB 01 02"));
            }
        }

        [Fact]
        public void A_write_on_a_pulled_cable_leaves_the_port_free_to_choose_again()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                // Disposing this inner StandIn kills its processes and deletes its port link while
                // the window still has that port chosen.
                using (var pulled = new StandIn())
                {
                    Assert.True(Window.WaitFor(() => window.Find<ComboBox>("ComSel").Items.Contains(pulled.Port), 8000));
                    window.Choose(pulled.Port);
                }
                // The pulled port hangs up a moment later; the port watch does not run meanwhile.
                System.Threading.Thread.Sleep(500);
                // The input button's write on the vanished port surfaces as an IOException.
                Assert.ThrowsAny<IOException>(() => window.Find<Button>("BN_input2").PerformClick());
                device.Panel("04 17");
                // Choosing the other port after the failure must still work and read its volume of
                // 17.
                window.Choose(device.Port);
                Assert.Equal("17", window.Find<Label>("volume_label").Text);
            }
        }

        [Fact]
        public void OpenPort_on_a_missing_port_returns_false()
        {
            var port = new SerialConnector();
            port.SetSerialItem(new SerialPort());
            // StandIn ports start at ttyUSB91 (90 plus a counter whose first value is 1), so this
            // name belongs to no cable.
            port.PortName = "/dev/ttyUSB89";
            // Open throws when the port is missing, and OpenPort turns that into false.
            Assert.False(port.OpenPort(115200));
        }

        [Fact]
        public void A_firmware_update_the_device_never_answers_says_so()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            // The port opens but nothing replies, so the update window's two-second wait ends with
            // no reply bytes.
            using (var cable = new StandIn(answering: false))
            using (var window = new Window())
            {
                window.Choose(cable.Port);
                Form update = window.UpdateFirmware(file);
                Assert.Equal("The device did not answer.", update.Controls.Find("Result", true)[0].Text);
            }
            File.Delete(file);
        }
    }
}
