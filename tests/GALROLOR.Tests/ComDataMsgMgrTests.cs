/*
 * Feeds 17-byte instrument frames into the static HCMsgQueue and lets the loop thread that Open
 * starts judge them, then checks the results in the record list, the grid, the totals and the
 * database. Results appear on that thread, so each check first waits for grid rows with WaitRows
 * instead of reading them at once. The queue outlives each window, so Open drains it before a new
 * window starts reading. Each window also gets a new database, so row counts start from zero. One
 * test checks the three queues' capacity directly, and another checks the link timeout through the
 * tick fields alone.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using HCMsgQueueSpace;
using Xunit;

namespace GALROLOR.Tests
{
    /// <summary>
    /// The data-processing thread judging the instrument's frames, with the window as the program
    /// joins them: frames go into HCMsgQueue as CommDataArrived puts them, results come out as grid
    /// rows, list records, totals and database rows.
    /// </summary>
    public class ComDataMsgMgrTests
    {
        // A window as FormMain_Load leaves it, with the port connected; all three wavelengths
        // tested with limits 80-90 %, PASS after 2, NG after 3 steady readings, at most 8 readings.
        static FormMain Open(uint mode)
        {
            // Each test counts database rows from zero, so every window starts with a new
            // database.
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            MsgNode old = new MsgNode(0);
            // Drains frames an earlier test left in the shared queue; otherwise the new loop
            // thread would judge them as this test's readings.
            while (HCMsgQueue.GetDataFromQueue(ref old)) { }
            var form = new FormMain();
            // Reading Handle creates the native window without showing the form; the value itself
            // is never used.
            var h = form.Handle;
            // Marks the port as connected without any serial port; the link-lost test watches this
            // flag fall back to false.
            form.m_bCommInitFlag = true;
            SysConfig c = form.m_tCurSysConfig;
            // A value of 1 turns a wavelength on. A raw register divided by ten gives percent, so
            // with these limits 800 to 900 passes, e.g. 853 is 85.3 % and passes while 950 is 95 %
            // and fails.
            c.m_uTestItem550 = c.m_uTestItem850 = c.m_uTestItem940 = 1;
            c.m_uWaveLimitDown550 = c.m_uWaveLimitDown850 = c.m_uWaveLimitDown940 = 80;
            c.m_uWaveLimitUp550 = c.m_uWaveLimitUp850 = c.m_uWaveLimitUp940 = 90;
            // 0 judges the instrument's key frames, 1 judges on the Count button and 2 judges
            // steady runs automatically, as the tests below exercise.
            c.m_uTestMode = mode;
            c.m_uPassNum = 2;
            c.m_uFailNum = 3;
            c.m_uTotalNum = 8;
            // The steadiness tolerance in percentage points: 85.0 then 85.2 is steady, 85.2 then
            // 88.0 (2.8 points) is not.
            c.m_uWaveOffset = 1;
            // Started last, so the thread reads the settings above and not the defaults.
            form.m_tComDataMgr.InitComDataLoopThread();
            return form;
        }

        // A data frame: ab 28 00 00 00 04 08 EV A B C (+CRC, already checked before the queue).
        static void Frame(int ev, int a = 0, int b = 0, int c = 0)
        {
            // Seven header bytes plus four two-byte registers take 15 bytes; the last two bytes
            // stay zero because the CRC is checked before frames reach the queue.
            MsgNode node = new MsgNode(17);
            byte[] head = { 0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x08 };
            Buffer.BlockCopy(head, 0, node.m_cDataBuf, 0, 7);
            int[] regs = { ev, a, b, c };
            for (int i = 0; i < 4; i++)
            {
                // Registers go high byte first, e.g. 853 = 0x0355 becomes 0x03 then 0x55.
                node.m_cDataBuf[7 + 2 * i] = (byte)(regs[i] >> 8);
                node.m_cDataBuf[8 + 2 * i] = (byte)regs[i];
            }
            node.m_uLen = 17;
            // The same entry point CommDataArrived uses, so the loop thread cannot tell a test
            // frame from a received one.
            HCMsgQueue.PutDataIntoQueue(node);
        }

        /// <summary>
        /// The grid is looked up by its field name, as every test here does.
        /// </summary>
        static DataGridView Grid(FormMain form) { return TestSupport.Field<DataGridView>(form, "LessonGridCtrl"); }

        /// <summary>
        /// A new HCOperaDB each call, so it reads what is stored now and not a cached table.
        /// </summary>
        static DataTable Db() { return new SqlLiteHelper.HCOperaDB().GetAllDataItem().Tables[0]; }

        static void WaitRows(FormMain form, int rows)
        {
            // The thread adds rows later, so this polls; the message names the row count that
            // never arrived.
            Assert.True(TestSupport.WaitFor(() => Grid(form).Rows.Count >= rows), "no row " + rows);
        }

        [Fact]
        public void Queues_TwentyPutsBeforeAnyGet_KeepTheFirstNineteenInOrder()
        {
            // Empties all three queues first, since they are static and other tests use them.
            MsgNode msg = new MsgNode(0);
            CmdNode cmd = new CmdNode(0);
            while (HCMsgQueue.GetDataFromQueue(ref msg)) { }
            while (HCMsgQueue.GetCmdFromQueue(ref cmd)) { }
            while (HCMsgQueue.GetFastCmdFromQueue(ref cmd)) { }
            // Each node is tagged with its put number in m_uLen, so the gets below can check
            // order.
            for (uint i = 1; i <= HCMsgQueue.BUFFERSIZE; i++)
            {
                HCMsgQueue.PutDataIntoQueue(new MsgNode(1) { m_uLen = i });
                HCMsgQueue.PutCmdIntoQueue(new CmdNode(1) { m_uLen = i });
                HCMsgQueue.PutFastCmdIntoQueue(new CmdNode(1) { m_uLen = i });
            }
            // One slot stays free, so the twentieth is dropped and nothing unread is lost.
            for (uint i = 1; i < HCMsgQueue.BUFFERSIZE; i++)
            {
                Assert.True(HCMsgQueue.GetDataFromQueue(ref msg)); Assert.Equal(i, msg.m_uLen);
                Assert.True(HCMsgQueue.GetCmdFromQueue(ref cmd)); Assert.Equal(i, cmd.m_uLen);
                Assert.True(HCMsgQueue.GetFastCmdFromQueue(ref cmd)); Assert.Equal(i, cmd.m_uLen);
            }
            // After the nineteen reads each queue reports empty, so the twentieth node was never
            // stored.
            Assert.False(HCMsgQueue.GetDataFromQueue(ref msg));
            Assert.False(HCMsgQueue.GetCmdFromQueue(ref cmd));
            Assert.False(HCMsgQueue.GetFastCmdFromQueue(ref cmd));
        }

        [Fact]
        public void DeviceKeyMode_JudgesEachKeyFrame()
        {
            using (var form = Open(0))
            {
                Frame(0x90, 700, 700, 700);                 // a live reading is no result in mode 0
                // 85.3, 85.0 and 89.9 % all lie within 80-90, so this key frame gives PASS (0x10).
                Frame(0x01, 853, 850, 899);
                Frame(0x01, 853, 950, 850);                 // 850 nm at 95 % is above 90 %
                WaitRows(form, 2);

                Assert.Equal(2, form.m_ExeclList.Count);
                // 0x10 marks PASS; a failing record instead has one bit per wavelength out of
                // limits, 0x02 for 850 nm.
                Assert.Equal((byte)0x10, form.m_ExeclList[0].m_bPass);
                Assert.Equal(85.3f, form.m_ExeclList[0].m_fTestValueA, 3);
                Assert.Equal((byte)0x02, form.m_ExeclList[1].m_bPass);
                Assert.Equal(2u, form.m_ExeclList[1].m_uNO);
                // One PASS and one NG: the live 0x90 frame added to neither total.
                Assert.Equal(1u, form.m_uSuccessTolNum);
                Assert.Equal(1u, form.m_uFailTolNum);
                DataGridViewRow ng = Grid(form).Rows[1];
                Assert.Equal("Pass", Grid(form).Rows[0].Cells[4].Value);
                Assert.Equal("NG", ng.Cells[4].Value);
                // Only the 850 nm cell turns red, not the 550 nm one, since only 850 nm is out of
                // limits.
                Assert.Equal(Color.Red, ng.Cells[2].Style.ForeColor);
                Assert.NotEqual(Color.Red, ng.Cells[1].Style.ForeColor);
                Assert.Equal("2", TestSupport.Field<Label>(form, "m_TotalNumber").Text);
                DataTable db = Db();
                Assert.Equal(2, db.Rows.Count);
                // The flag is stored as a decimal number: 0x10 reads back as "16".
                Assert.Equal("16", db.Rows[0]["PassFlag"].ToString());
                Assert.Equal("2", db.Rows[1]["PassFlag"].ToString());
                // Stored values carry one decimal.
                Assert.Equal("95.0", db.Rows[1]["ValueB"].ToString());
            }
        }

        [Fact]
        public void MouseMode_CountJudgesCurrentReading_NoReadingIsNG()
        {
            using (var form = Open(1))
            {
                // Counter_Click is non-public, so it is found by reflection and invoked as a
                // button click would be.
                MethodInfo click = typeof(FormMain).GetMethod("Counter_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                Frame(0x81);                                // "Testing" arms the Count button
                Frame(0x90, 851, 852, 853);
                // Waits for both frames to be handled: the key is armed and the live 550 nm
                // reading of 85.1 is shown.
                Assert.True(TestSupport.WaitFor(() => form.m_bPressKeyIsOK && TestSupport.Field<Label>(form, "m_550RT").Text.Contains("85.1")));
                click.Invoke(form, new object[] { null, EventArgs.Empty });
                WaitRows(form, 1);
                // The press flag is cleared once the click has given its result.
                Assert.False(form.m_bCounterPressFlag);
                Assert.Equal((byte)0x10, form.m_ExeclList[0].m_bPass);
                // Count judged the latest live reading: 852 gives 85.2 % for 850 nm.
                Assert.Equal(85.2f, form.m_ExeclList[0].m_fTestValueB, 3);

                Frame(0x82);                                // sample taken away: no current reading
                Frame(0x81);
                Assert.True(TestSupport.WaitFor(() => form.m_bPressKeyIsOK));
                click.Invoke(form, new object[] { null, EventArgs.Empty });
                WaitRows(form, 2);
                Assert.NotEqual((byte)0x10, form.m_ExeclList[1].m_bPass);
                // With no current reading the record holds 255 for each value, and the grid shows
                // it as "--".
                Assert.Equal(255f, form.m_ExeclList[1].m_fTestValueA);
                Assert.Equal("--", Grid(form).Rows[1].Cells[1].Value);
                Assert.Equal(1u, form.m_uSuccessTolNum);
                Assert.Equal(1u, form.m_uFailTolNum);
                // The NG record without values is stored too.
                Assert.Equal(2, Db().Rows.Count);
            }
        }

        [Fact]
        public void AutoMode_SteadyRunsGivePassThenNG_OneResultPerSample()
        {
            using (var form = Open(2))
            {
                Frame(0x90, 850, 850, 850);                 // before 0x81: not counted
                Frame(0x90, 850, 850, 850);
                Frame(0x81);
                Frame(0x90, 850, 850, 850);
                Frame(0x90, 851, 850, 850);
                // 85.0, 85.1, 85.2: the first reading starts the run, the next two are steady and
                // in limits, so PASS = 2 is reached with 85.2 as the recorded value.
                Frame(0x90, 852, 850, 850);                 // 2nd steady in-limit reading: PASS
                Frame(0x90, 852, 850, 850);                 // same sample: no second result
                Frame(0x90, 852, 850, 850);
                Frame(0x81);
                for (int i = 0; i < 4; i++) Frame(0x90, 850, 950, 850);    // 3 steady NG after the first
                // Four 95 % readings: the first starts, three steady ones meet FAIL = 3, giving NG
                // on 850 nm only (0x02).
                WaitRows(form, 2);

                Assert.Equal((byte)0x10, form.m_ExeclList[0].m_bPass);
                Assert.Equal(85.2f, form.m_ExeclList[0].m_fTestValueA, 3);
                Assert.Equal((byte)0x02, form.m_ExeclList[1].m_bPass);
                Assert.Equal(95f, form.m_ExeclList[1].m_fTestValueB, 3);
                // The record number counts results, not frames.
                Assert.Equal(2u, form.m_ExeclList[1].m_uNO);
                Assert.Equal(Color.Red, Grid(form).Rows[1].Cells[2].Style.ForeColor);
                Assert.Equal(1u, form.m_uSuccessTolNum);
                Assert.Equal(1u, form.m_uFailTolNum);
                Assert.Equal("2", Db().Rows[1]["PassFlag"].ToString());
                // WaitFor with a condition that never holds only waits 300 ms, giving the thread
                // time to add any wrong third row.
                TestSupport.WaitFor(() => false, 300);
                Assert.Equal(2, Grid(form).Rows.Count);
            }
        }

        [Fact]
        public void AutoMode_UnsteadyReadingRestartsTheRuns()
        {
            using (var form = Open(2))
            {
                Frame(0x81);
                Frame(0x90, 850, 850, 850);
                Frame(0x90, 852, 850, 850);                 // steady: pass run 1
                Frame(0x90, 880, 850, 850);                 // 2.8 points away: restarts
                Frame(0x90, 881, 850, 850);                 // pass run 1
                Frame(0x90, 882, 850, 850);                 // pass run 2
                // The jump to 88.0 reset the count, so PASS came only from 88.1 and 88.2 and
                // records 88.2.
                WaitRows(form, 1);
                Assert.Equal((byte)0x10, form.m_ExeclList[0].m_bPass);
                Assert.Equal(88.2f, form.m_ExeclList[0].m_fTestValueA, 3);

                Frame(0x81);
                Frame(0x90, 950, 850, 850);
                Frame(0x90, 950, 850, 850);                 // NG run 1
                Frame(0x90, 950, 850, 850);                 // NG run 2
                Frame(0x90, 851, 850, 850);                 // unsteady: restarts
                Frame(0x90, 950, 850, 850);                 // unsteady again
                Frame(0x90, 950, 850, 850);                 // NG run 1
                Frame(0x90, 951, 850, 850);                 // NG run 2
                Frame(0x90, 952, 850, 850);                 // NG run 3 (8th reading)
                WaitRows(form, 2);
                // 95 % on 550 nm gives flag 0x01. The third steady NG reading is the eighth since
                // arming, so the verdict arrives exactly at the total limit of 8.
                Assert.Equal((byte)0x01, form.m_ExeclList[1].m_bPass);
                Assert.Equal(95.2f, form.m_ExeclList[1].m_fTestValueA, 3);
            }
        }

        [Fact]
        public void AutoMode_NoVerdictWithinTotalReadings_IsNGWithoutValues()
        {
            using (var form = Open(2))
            {
                Frame(0x81);
                // Readings alternate 85.0 and 87.0, two points apart, so none is steady and eight
                // readings pass without a verdict.
                for (int i = 0; i < 8; i++) Frame(0x90, i % 2 == 0 ? 850 : 870, 850, 850);
                WaitRows(form, 1);
                ExcelData rec = form.m_ExeclList[0];
                Assert.NotEqual((byte)0x10, rec.m_bPass);
                // A sample without a verdict is recorded with 255 in place of each value, like a
                // missing reading.
                Assert.Equal(255f, rec.m_fTestValueA);
                Assert.Equal("--", Grid(form).Rows[0].Cells[1].Value);
                Assert.Equal("NG", Grid(form).Rows[0].Cells[4].Value);
                // The stored 255 keeps one decimal, as every stored value does.
                Assert.Equal("255.0", Db().Rows[0]["ValueA"].ToString());
                Assert.Equal(1u, form.m_uFailTolNum);
            }
        }

        [Fact]
        public void RecordLimit_ResultIsNeitherStoredNorCounted()
        {
            using (var form = Open(0))
            {
                // Fills the record list to MAXPOINTNUM with empty records, so the next result
                // finds no room.
                for (int i = 0; i < FormMain.MAXPOINTNUM; i++) form.m_ExeclList.Add(new ExcelData());
                Frame(0x01, 850, 850, 850);
                // Answering presses OK on each message box raised while its action runs and
                // returns their texts; the action here only waits 1.5 s for the thread.
                var shown = TestSupport.Answering(DialogResult.OK, () => TestSupport.WaitFor(() => false, 1500));
                Assert.Contains(shown, s => s.Contains("maximum limit"));
                Assert.Equal((int)FormMain.MAXPOINTNUM, form.m_ExeclList.Count);
                // Neither total moved, so the refused result was not counted.
                Assert.Equal(0u, form.m_uSuccessTolNum + form.m_uFailTolNum);
                Assert.Equal(0, Db().Rows.Count);
            }
        }

        [Fact]
        public void LinkLost_ThreeSecondsWithoutBytesDisconnects()
        {
            using (var form = Open(0))
            {
                // Puts the last received byte 2000 ms in the past and arms the timeout watch.
                form.m_dLastTickCount = Environment.TickCount - 2000;
                form.m_bTimeOutStartFlag = true;
                TestSupport.WaitFor(() => false, 500);
                Assert.True(form.m_bCommInitFlag);          // 2.5 s: still connected
                // Within about another 3 s the three-second silence is reached and the connection
                // flag drops.
                Assert.True(TestSupport.WaitFor(() => !form.m_bCommInitFlag, 3000));
                // Disconnecting also stops the timeout watch.
                Assert.False(form.m_bTimeOutStartFlag);
            }
        }
    }
}
