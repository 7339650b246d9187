/*
 * Tests the instrument's serial link from the host's side, each over its own pty pair whose Near
 * end the program opens as its port while the test plays the instrument on the other. Every test
 * that opens a port builds a fresh database and ini path first, and closes the port in a finally
 * block so that the next test can open one. Frames go in through PtyPair.Send, and whatever the
 * host writes back is read with PtyPair.Read; results are checked on the message queue, the form's
 * flags and the controls' texts.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using HCCommPort;
using HCMsgQueueSpace;
using Xunit;
using static GALROLOR.Tests.TestSupport;

namespace GALROLOR.Tests
{
    /// <summary>
    /// The instrument's link on a pty pair: the frame check, a frame through the window's serial
    /// port into the queue with the ack going back, the scan, Manual connect and Disconnect, and
    /// the handshake and panel states.
    /// </summary>
    public class SerialTests
    {
        [Fact]
        public void CheckCRCIsOK_TheCodesFramesPass_CorruptOrSwappedOrShortFail()
        {
            // The query the host sends to look for the instrument; the same bytes are expected
            // from the port in the last test.
            byte[] query = { 0xab, 0x10, 0x00, 0x64, 0x00, 0x01, 0x02, 0x00, 0x01, 0xe9, 0x13 };
            // Six bytes of body and then the CRC 0x0578, stored as 78 05.
            byte[] ack = { 0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x78, 0x05 };
            Assert.True(PuCom.CheckCRCIsOK(query, 11));
            Assert.True(PuCom.CheckCRCIsOK(ack, 8));
            // Byte 3 changed from 00 to 01 while the CRC stays the same, so the check must fail.
            Assert.False(PuCom.CheckCRCIsOK(new byte[] { 0xab, 0x28, 0x00, 0x01, 0x00, 0x04, 0x78, 0x05 }, 8));
            // The CRC goes low byte first.
            Assert.False(PuCom.CheckCRCIsOK(new byte[] { 0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x05, 0x78 }, 8));
            // CommDataArrived sets the length to 17 for any 0x28 frame, also one cut short.
            Assert.False(PuCom.CheckCRCIsOK(ack, 17));
        }

        [Fact]
        public void DataFrameFromThePort_IsQueuedAndAcknowledged()
        {
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            using (var pty = new PtyPair())
            using (var form = new FormMain())
            {
                MsgNode node = new MsgNode(20);
                // Drains anything left in the queue by earlier tests, so that the first node taken
                // below is this test's frame.
                while (HCMsgQueue.GetDataFromQueue(ref node)) { }
                Assert.True(form.OpenCommPort(pty.Near), "port not opened (is ptymodem.so preloaded?)");
                try
                {
                    // A frame whose CRC does not hold is dropped.
                    byte[] bad = TestSupport.Frame(0x90, 853, 620, 905);
                    // Flipping one bit leaves the frame 17 bytes long but breaks its CRC; the 100
                    // ms of silence after it keeps it apart from the good frame.
                    bad[9] ^= 1;
                    pty.Send(bad);
                    Thread.Sleep(100);
                    // A frame that reaches the port in two pieces, 10 ms apart, is still one frame.
                    byte[] good = TestSupport.Frame(0x90, 853, 620, 905);
                    // 8 bytes now and the other 9 after 10 ms, 17 in all.
                    pty.Send(good, 0, 8);
                    Thread.Sleep(10);
                    pty.Send(good, 8);

                    Assert.True(TestSupport.WaitFor(() => HCMsgQueue.GetDataFromQueue(ref node)), "nothing queued");
                    // Only the good frame is queued, whole and unchanged.
                    Assert.Equal(17u, node.m_uLen);
                    Assert.Equal(good, node.m_cDataBuf.Take(17).ToArray());
                    // The port answers the data frame with the same ack as in the CRC test.
                    Assert.Equal(new byte[] { 0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x78, 0x05 }, pty.Read(8));
                }
                finally { form.ShutCommPort(); }
            }
        }

        // The bottom bar's link label and the System menu's items, as CreateToolbar makes them.
        static LabelItem Status(FormMain form)
        {
            // Looks up the bar, item and sub-items by the names CreateToolbar gives them, so a
            // renamed item breaks these helpers.
            return (LabelItem)Field<DotNetBarManager>(form, "dotNetBarManager1").Bars["barBottom"].Items["lStatus"];
        }

        static BaseItem MenuItem(FormMain form, string name)
        {
            return Field<DotNetBarManager>(form, "dotNetBarManager1").Bars[0].Items["mSystemSet"].SubItems[name];
        }

        [Fact]
        public void Scan_SilentPortIsNotFound_TheAnsweringPortIsOpened()
        {
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            using (var silent = new PtyPair())
            using (var answering = new PtyPair())
            using (var form = new FormMain())
            using (var scan = new AutoCheck(form))
            {
                scan.Show();        // the scan works on the shown dialog's controls
                ComboBox ports = Field<ComboBox>(scan, "ComItemList");
                // The list holds only the silent port, so the scan has a single candidate and it
                // never answers.
                ports.Items.Clear();
                ports.Items.Add(silent.Near);
                Call(scan, "OpenDevice_Click", null, EventArgs.Empty);
                // The scan runs on a pool thread. Under Mono each window of the earlier tests holds
                // one (its wait on ProgramStarted), and a new one may take seconds to come.
                Assert.True(TestSupport.WaitFor(() => Field<Control>(scan, "StatusLable").Text != "", 20000), "the scan did not end");
                Assert.Equal("未检测到合适的串口!", Field<Control>(scan, "StatusLable").Text);
                // A failed scan sets neither the dialog's finish flag nor the form's link flag.
                Assert.False(scan.m_bIsFinishFlag);
                Assert.False(form.m_bCommInitFlag);

                // The silent port stays first in the list, so the scan has to pass it before
                // reaching the answering one.
                ports.Items.Add(answering.Near);
                answering.AnswerQuery();
                Call(scan, "OpenDevice_Click", null, EventArgs.Empty);
                try
                {
                    Assert.True(TestSupport.WaitFor(() => form.m_bCommInitFlag, 20000), "no port opened");
                    Assert.True(scan.m_bIsFinishFlag);
                    // Both the dialog and the form keep the name of the port that answered.
                    Assert.Equal(answering.Near, scan.m_sCurComPort);
                    Assert.Equal(answering.Near, form.m_sComPortTip);
                }
                finally { form.ShutCommPort(); }
            }
        }

        [Fact]
        public void ManualConnect_OpensThePort_DisconnectClosesIt()
        {
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            using (var pty = new PtyPair())
            using (var form = TestSupport.ShownMain())
            {
                // Calls the form's click handler with the Manual connect item as sender, as a menu
                // click does; Single below fails unless exactly one ComOpen dialog is open.
                Call(form, "ItemClick", MenuItem(form, "mManualDevice"), EventArgs.Empty);
                using (ComOpen dlg = Application.OpenForms.OfType<ComOpen>().Single())
                {
                    Field<ComboBox>(dlg, "ComItemList").Text = pty.Near;
                    Call(dlg, "OpenDevice_Click", null, EventArgs.Empty);
                    Assert.Equal("Serial port opened!", Field<Control>(dlg, "StatusLable").Text);
                }
                Assert.True(form.m_bCommInitFlag);
                Assert.Equal("Device connected: " + pty.Near, Status(form).Text);
                Assert.True(MenuItem(form, "mShutPort").Enabled);

                // Disconnect drops the port object and reverses every change that connecting made
                // to the flag, the label and the menu.
                Call(form, "ItemClick", MenuItem(form, "mShutPort"), EventArgs.Empty);
                Assert.False(form.m_bCommInitFlag);
                Assert.Null(form.m_CommPort);
                Assert.Equal("Device disconnected", Status(form).Text);
                Assert.False(MenuItem(form, "mShutPort").Enabled);
            }
        }

        [Fact]
        public void LinkUp_AnswerToTheQueryLightsTheLink_FramesShowThePanelStates()
        {
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            using (var pty = new PtyPair())
            using (var form = TestSupport.ShownMain())
            {
                Assert.True(form.OpenCommPort(pty.Near));
                try
                {
                    // The data thread asks the new port for the instrument.
                    Assert.Equal(new byte[] { 0xab, 0x10, 0x00, 0x64, 0x00, 0x01, 0x02, 0x00, 0x01, 0xe9, 0x13 }, pty.Read(11));
                    // Turns the link off before the reply, so the wait below sees the effect of
                    // the reply rather than the state left by opening the port.
                    form.SetLedEnbale(false);
                    // The reply is the query's first six bytes with their own CRC.
                    pty.Send(TestSupport.WithCrc(0xab, 0x10, 0x00, 0x64, 0x00, 0x01));
                    Assert.True(TestSupport.WaitFor(() => Status(form).Text == "Device connected: " + pty.Near), "link not lit");

                    Control panel = Field<Control>(form, "m_PlayMaterial");
                    pty.Send(TestSupport.Frame(0x82));
                    Assert.True(TestSupport.WaitFor(() => panel.Text == "Place sample"), panel.Text);
                    // A 50 ms gap keeps the 0x82 and 0x90 frames from running together on the
                    // line.
                    Thread.Sleep(50);
                    pty.Send(TestSupport.Frame(0x90, 853, 620, 1000));
                    Assert.True(TestSupport.WaitFor(() => Field<Control>(form, "m_940RT").Text != ""), "no live values");
                    // Readings are in tenths of a percent: 853 shows as 85.3 %, 620 as 62.0 %, and
                    // 1000 as 100 % with no decimal place; the expected texts are formatted in the
                    // current culture, as the form formats its own.
                    Assert.Equal(string.Format("{0:P1}", 0.853f), Field<Control>(form, "m_550RT").Text);
                    Assert.Equal(string.Format("{0:P1}", 0.62f), Field<Control>(form, "m_850RT").Text);
                    Assert.Equal(string.Format("{0:P0}", 1f), Field<Control>(form, "m_940RT").Text);
                }
                finally { form.ShutCommPort(); }
            }
        }
    }
}
