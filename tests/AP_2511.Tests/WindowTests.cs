/*
 * xUnit tests that build a Window and check its port list and its firmware update with no file,
 * disposing each object through using blocks.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AP_2511.Tests
{
    public class WindowTests
    {
        [Fact]
        public void Start_lists_every_serial_port_and_selects_the_first()
        {
            using (var window = new Window())
            {
                ComboBox ports = window.Find<ComboBox>("ComSel");
                Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>());
                // With no ports there is nothing to select, so the expected index is -1 rather
                // than 0.
                Assert.Equal(ports.Items.Count > 0 ? 0 : -1, ports.SelectedIndex);
            }
        }

        [Fact]
        public void Firmware_update_with_no_file_sends_nothing_and_says_so()
        {
            using (var device = new StandIn())
            using (var window = new Window())
            {
                window.Choose(device.Port);
                Form update = window.UpdateFirmware("");
                Assert.Equal("Choose a firmware file first.", update.Controls.Find("Result", true)[0].Text);
                // Passes only if Got returns false for this byte text, given 1000.
                Assert.False(device.Got("AA BB 08", 1000));
            }
        }
    }
}
