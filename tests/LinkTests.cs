/*
 * Drives a connected ConnectionForm against a Gateway that is given the loopback endpoint of the
 * form's port. The constructor shows the form, types the port and presses connect. Each test then
 * starts a Gateway with the repeater count it needs, or sends raw UDP frames itself. Results are
 * read from the tab's message label, the diagram and Gateway.Blocks, which holds one byte array
 * per repeater. Tests read Blocks after a configuration and write it before a read. Dispose stops
 * any Gateway that was started and closes the form.
 */
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using RepeaterStandIn;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Config_RFM_RPT3.Tests
{
    /// <summary>The link to the repeaters, through a connected ConnectionForm and the repeater stand-in.</summary>
    public class LinkTests : TestBase
    {
        /// <summary>
        /// Each test instance gets its own port from FreePort.
        /// </summary>
        private readonly int port = FreePort();
        private readonly ConnectionForm form;
        private readonly TabConfig tab;
        /// <summary>
        /// This stays null until StartGateway runs, and several tests never call it, hence the ?.
        /// in Dispose.
        /// </summary>
        private Gateway gateway;

        public LinkTests()
        {
            form = new ConnectionForm();
            form.Show();
            tab = Get<TabConfig>(form, "tabConfig");
            Get<TextEdit>(form, "tePort").Text = port.ToString();
            Click(Get<SimpleButton>(form, "btnConnect"));
        }

        /// <summary>
        /// Shorthand for finding a control by name inside the connection tab.
        /// </summary>
        private T C<T>(string name) => Get<T>(tab, name);
        private string Message => C<LabelControl>("lblMessage").Text;

        private void StartGateway(int repeaters)
        {
            gateway = new Gateway(repeaters, new IPEndPoint(IPAddress.Loopback, port));
            gateway.Start();
        }

        /// <summary>An announce of serial 00000000; its right checksum is 0x01.</summary>
        private void SendAnnounce(UdpClient repeater, byte checksum)
        {
            // Only byte 0 and the last byte, 22, are set. The zeros between them are what the
            // summary calls serial 00000000.
            byte[] announce = new byte[23];
            announce[0] = 0x01;
            announce[22] = checksum;
            repeater.Send(announce, 23, new IPEndPoint(IPAddress.Loopback, port));
        }

        public override void Dispose()
        {
            gateway?.Stop();
            form.Close();
            base.Dispose();
        }

        [Theory]
        [InlineData(1)]
        [InlineData(3)]
        public void StartProgramsEachRepeaterOfTheChainInTurn(int repeaters)
        {
            StartGateway(repeaters);
            // The radio group is zero-based: 1 repeater selects index 0, and 3 repeaters select
            // index 2.
            C<RadioGroup>("rgNRipetitori").SelectedIndex = repeaters - 1;
            C<CheckEdit>("ckAlive").Checked = true;
            C<CheckEdit>("ckSat").Checked = false;
            Click(C<SimpleButton>("btnStartStopConfig"));

            // On timeout the assert reports the label's last text.
            Assert.True(WaitFor(() => Message == "Configuration ended well", 20000), Message);
            // conf0 of each step: alive 0x03, the step's hop flags, always 0x10
            byte[][] conf0 = { new byte[] { 0x17 }, null, new byte[] { 0x17, 0x13, 0x1B } };
            DiagramControl diagram = C<DiagramControl>("diagramControl1");
            // The diagram index of each repeater's shape. Index 20 is the Repeater 3 shape also
            // checked in TabConfigTests.
            int[] shapes = { 3, 12, 20 };
            for (int i = 0; i < repeaters; i++)
            {
                byte[] block = gateway.Blocks[i];
                Assert.Equal(conf0[repeaters - 1][i], block[7]);
                // Each block is 32 bytes: seven leading bytes, conf0 at 7, seven fixed bytes,
                // sixteen zeros, then 0xC0 at 31.
                Assert.Equal(new byte[] { 0xFF, 0x0F, 0xE0, 0x01, 0x38, 0x04, 0x3F }, block.Skip(8).Take(7));
                Assert.Equal(new byte[16], block.Skip(15).Take(16));
                Assert.Equal(0xC0, block[31]);
                // For example, i = 2 gives Repeater 3 - A0000003.
                Assert.Equal("Repeater " + (i + 1) + " - A000000" + (i + 1), ((DiagramShape)diagram.Items[shapes[i]]).Content);
                Assert.Equal(System.Drawing.Color.Green, ((DiagramShape)diagram.Items[shapes[i]]).Appearance.BorderColor);
            }
        }

        [Theory]
        [InlineData("0123456789ABCDEF")]
        [InlineData("0123456789ABCDEF0123456789ABCDEG")]
        public void AGlobalKeyThatIsNot32HexDigitsShowsTheErrorAndSendsNothing(string key)
        {
            StartGateway(1);
            // Index 1 selects the global key, so starting checks the key text.
            C<RadioGroup>("rgAes").SelectedIndex = 1;
            C<TextEdit>("teKeyGlobal").Text = key;
            Click(C<SimpleButton>("btnStartStopConfig"));
            Assert.Equal("The global key must be 32 hexadecimal digits", Message);
            // Used as a plain 1.5 s delay, giving any send time to reach the Gateway before byte 7
            // is checked.
            WaitFor(() => false, 1500);
            Assert.Equal(0, gateway.Blocks[0][7]);
        }

        /// <summary>
        /// Set inside the dialog callback and read by the test after ReadConfig returns.
        /// </summary>
        private string readSerial;

        /// <summary>Presses "Read config" and returns the text of the window that opens; readSerial gets its serial.</summary>
        private string ReadConfig()
        {
            string text = null;
            // Registered before the click so the handler is in place when the window opens. It
            // copies both texts and then closes the window.
            OnDialog(f => f is ReadConfigForm, f =>
            {
                readSerial = Get<LabelControl>(f, "lblSerial").Text;
                text = Get<TextBox>(f, "tbConfig").Text;
                f.Close();
            });
            Click(C<SimpleButton>("btnReadConfig"));

            // text stays null until the window has been handled, so the wait ends as soon as it
            // has opened.
            Assert.True(WaitFor(() => text != null, 10000), Message);
            return text;
        }

        [Fact]
        public void AReadShowsTheStoredSettingsDecoded()
        {
            StartGateway(1);
            // 14-12-26 10:30:05, alive and hop 1, hour window 22:00-06:00, January and December, Monday to Friday, 12 dBm
            gateway.Blocks[0] = new byte[] { 0x14, 0x01, 0x12, 0x26, 0x10, 0x30, 0x05, 0x77, 0x01, 0x08, 0x28, 0x05, 0x68, 0x01, 0x3E }.Concat(new byte[16]).Concat(new byte[] { 0xC0 }).ToArray();
            // The block is fifteen set bytes, sixteen zeros and 0xC0, the same 32-byte shape a
            // configuration writes.
            string text = ReadConfig();
            Assert.Equal("A0000001", readSerial);
            foreach (string line in new[] { "Sends date and time", "Alive telegram enabled", "Repeater level 1", "Hour window: 22:00 - 06:00", "Months: Jan, Dec", "Weekdays: Monday, Tuesday, Wednesday, Thursday, Friday", "Transmit power: 12 dBm" })
            {
                Assert.Contains(line, text);
            }
            // Formatted with DateTime.ToString, so the expected text follows the machine's
            // culture.
            Assert.Contains(new DateTime(2026, 12, 14, 10, 30, 5).ToString(), text);

            // a block with no date: its digits are shown as they are
            gateway.Blocks[0] = new byte[32];
            // A second ReadConfig registers a fresh dialog handler and presses the button again.
            Assert.Contains("00-00-00 00:00:00", ReadConfig());
        }

        [Fact]
        public void AFrameWithAWrongChecksumIsDropped()
        {
            ConfigManager manager = Get<ConfigManager>(form, "configManager");
            // Set directly instead of through the Read config button, so the announces below are
            // the only frames involved.
            manager.readConfigMode = true;
            // Port 0 lets the system choose a free local port, and the reply comes back to it.
            using (UdpClient repeater = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                SendAnnounce(repeater, 0x02);
                WaitFor(() => false, 500);
                // waitACK still false after half a second shows that the bad frame started no
                // exchange.
                Assert.False(manager.waitACK);

                SendAnnounce(repeater, 0x01);
                IPEndPoint from = null;
                // Receive waits with no timeout set here. The correct announce is answered with a
                // frame whose first byte is 0x04.
                Assert.Equal(0x04, repeater.Receive(ref from)[0]);
            }
        }

        [Fact]
        public void WithNoRepeaterAnsweringTheAckTimeoutShowsItsMessage()
        {
            // No Gateway is started, so the only repeater is the UdpClient below, and it never
            // answers.
            Click(C<SimpleButton>("btnStartStopConfig"));
            using (UdpClient repeater = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                SendAnnounce(repeater, 0x01);
                // The first step is numbered 0, and the message keeps the space before the colon.
                Assert.True(WaitFor(() => Message == "No answer from the repeater at step : 0", 5000), Message);
            }
        }

        [Fact]
        public void APortThatIsNotANumberShowsTheError()
        {
            // A second form that is never shown, so the connected form from the constructor is
            // left alone.
            ConnectionForm other = new ConnectionForm();
            string shown = null;
            // MessageText reads the error box's text before the handler closes it.
            OnDialog(f => f.Text == "Error", f => { shown = MessageText(f); f.Close(); });
            Get<TextEdit>(other, "tePort").Text = "abc";
            Click(Get<SimpleButton>(other, "btnConnect"));
            Assert.Equal("The port must be a number from 1 to 65535", shown);
        }
    }
}
