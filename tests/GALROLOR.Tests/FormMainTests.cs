/*
 * Tests FormMain apart from the frame thread. They cover how it loads stored records and ini
 * settings at construction, and the Excel sheet CreateExcel writes with NPOI. They also cover
 * deleting records from the grid under the user's rights, validating, saving and restoring
 * settings in SysMeterConfig, the export buttons, waking the window on a second start and scaling
 * on resize. Almost every test first calls NewDatabase and IniPath, so a window loads only what
 * that test stored or wrote. Modal boxes are answered either by TestSupport.Answering or by a
 * Windows Forms timer, whose Tick still runs while a modal dialog's loop holds the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using NPOI.HSSF.UserModel;
using SqlLiteHelper;
using Xunit;
using static GALROLOR.Tests.TestSupport;

namespace GALROLOR.Tests
{
    public class FormMainTests
    {
        /// <summary>
        /// Three distinct, increasing record times; tests name records by these to check which
        /// survive and in what order.
        /// </summary>
        const string T0 = "2024-01-01 10:00:00", T1 = "2024-01-01 10:00:05", T2 = "2024-01-01 10:00:09";

        /// <summary>A new database holding a pass, a fail (550 nm out) and a "--" record, in that order.</summary>
        static void StoreThreeResults()
        {
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            HCOperaDB db = new HCOperaDB();
            // 0x10 is PASS, 0x01 marks 550 nm out of limits, and 0x07 sets all three wavelength
            // bits for a record whose values are 255.0.
            db.AddDataItemToDB("85.5", "70.0", "60.0", 0x10, T0);
            db.AddDataItemToDB("95.5", "70.0", "60.0", 0x01, T1);
            db.AddDataItemToDB("255.0", "255.0", "255.0", 0x07, T2);
        }

        static string[] Times(FormMain f)
        {
            // The times of the loaded records, in list order.
            return f.m_ExeclList.Select(i => i.m_cDateTm).ToArray();
        }

        // The settings as the tests compare them: wavelengths on, mode and counts; then limits and deviation.
        static uint[] Settings(SysConfig c)
        {
            // Defaults expected here are 1,1,1,0,2,3,100: all wavelengths on, mode 0, PASS 2, NG
            // 3, 100 readings at most.
            return new[] { c.m_uTestItem550, c.m_uTestItem850, c.m_uTestItem940, c.m_uTestMode, c.m_uPassNum, c.m_uFailNum, c.m_uTotalNum };
        }

        static float[] Limits(SysConfig c)
        {
            return new[] { c.m_uWaveLimitUp550, c.m_uWaveLimitDown550, c.m_uWaveLimitUp850, c.m_uWaveLimitDown850, c.m_uWaveLimitUp940, c.m_uWaveLimitDown940, c.m_uWaveOffset };
        }

        static string[] Counts(FormMain f)
        {
            // The PASS, NG and total labels as shown text.
            return new[] { Field<Label>(f, "m_SuccessNumber").Text, Field<Label>(f, "m_FailNumber").Text, Field<Label>(f, "m_TotalNumber").Text };
        }

        [Fact]
        public void StoredResults_ComeBackInListGridAndTotals()
        {
            StoreThreeResults();
            // Only constructing the window loads the stored records; it is never shown.
            using (FormMain f = new FormMain())
            {
                Assert.Equal(new[] { T0, T1, T2 }, Times(f));
                Assert.Equal(new[] { 85.5f, 70f, 60f }, new[] { f.m_ExeclList[0].m_fTestValueA, f.m_ExeclList[0].m_fTestValueB, f.m_ExeclList[0].m_fTestValueC });
                Assert.Equal((byte)0x01, f.m_ExeclList[1].m_bPass);
                Assert.Equal(1u, f.m_uSuccessTolNum);
                // The "--" record counts as NG, so there are two failures against one pass.
                Assert.Equal(2u, f.m_uFailTolNum);
                Assert.Equal(new[] { "1", "2", "3" }, Counts(f));

                DataGridView grid = Field<DataGridView>(f, "LessonGridCtrl");
                Assert.Equal(3, grid.Rows.Count);
                DataGridViewCellCollection pass = grid.Rows[0].Cells, fail = grid.Rows[1].Cells, none = grid.Rows[2].Cells;
                // Cell 0 holds the integer 0, the three values are fractions formatted with P1 as
                // the form formats them, then the verdict, the time and the Delete button's text.
                Assert.Equal(new object[] { 0, string.Format("{0:P1}", 85.5f / 100f), string.Format("{0:P1}", 70f / 100f), string.Format("{0:P1}", 60f / 100f), "Pass", T0, "Delete" },
                             pass.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
                // Values of 255 are shown as "--" and the record counts as NG.
                Assert.Equal(new object[] { "--", "--", "--", "NG", T2 }, new[] { none[1].Value, none[2].Value, none[3].Value, none[4].Value, none[5].Value });
                // Only the wavelength out of limits and the verdict are red.
                Assert.Equal(Color.Red, fail[1].Style.ForeColor);
                Assert.NotEqual(Color.Red, fail[2].Style.ForeColor);
                // The verdict cell turns red for NG only.
                Assert.Equal(Color.Red, fail[4].Style.ForeColor);
                Assert.NotEqual(Color.Red, pass[4].Style.ForeColor);
            }
        }

        [Fact]
        public void ReadIniConfig_WrittenFile_MissingKeysTakeTheDefaults()
        {
            TestSupport.NewDatabase();
            // Only the keys written below exist in the file; each other setting must come from its
            // default.
            Ini.IniFile ini = new Ini.IniFile(TestSupport.IniPath());
            ini.IniWriteValue("TESTCURCONFIG", "TESTITEM550", "0");
            ini.IniWriteValue("TESTCURCONFIG", "TESTITEM940", "0");
            ini.IniWriteValue("TESTCURCONFIG", "TESTUP850", "80.5");
            ini.IniWriteValue("TESTCURCONFIG", "TESTDOWN850", "20");
            ini.IniWriteValue("TESTCURCONFIG", "TESTMODE", "2");
            ini.IniWriteValue("TESTCURCONFIG", "TESTFAILNUM", "5");
            ini.IniWriteValue("TESTCURCONFIG", "TESTOFFSETV", "7");
            using (FormMain f = new FormMain())
            {
                SysConfig c = f.m_tCurSysConfig;
                // 850 nm stays on and PASS 2 and TOTAL 100 come from defaults, while the written
                // 0s, mode 2, FAIL 5 and offset 7 are taken.
                Assert.Equal(new uint[] { 0, 1, 0, 2, 2, 5, 100 }, Settings(c));
                // Limits are read as floats, so "80.5" keeps its fraction; 550 and 940 nm fall
                // back to 90/10.
                Assert.Equal(new[] { 90f, 10f, 80.5f, 20f, 90f, 10f, 7f }, Limits(c));
                // ShowConfig: the enabled row shows its limits, the disabled ones nothing.
                Assert.Equal("80.5%", Field<Label>(f, "m_850Up").Text);
                Assert.Equal("20.0%", Field<Label>(f, "m_850Down").Text);
                Assert.Equal("", Field<Label>(f, "m_550Up").Text);
                Assert.Equal("", Field<Label>(f, "m_940Down").Text);
            }
        }

        [Fact]
        public void ReadIniConfig_NoFile_GivesRestoreDefaultSettings()
        {
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            using (FormMain f = new FormMain())
            {
                SysConfig c = f.m_tCurSysConfig;
                // With no ini file every setting equals the restore defaults.
                Assert.Equal(new uint[] { 1, 1, 1, 0, 2, 3, 100 }, Settings(c));
                Assert.Equal(new[] { 90f, 10f, 90f, 10f, 90f, 10f, 1f }, Limits(c));
                Assert.Equal("90.0%", Field<Label>(f, "m_850Up").Text);
                Assert.Equal("10.0%", Field<Label>(f, "m_850Down").Text);
                // The new database holds no records, so all totals are 0.
                Assert.Equal(new[] { "0", "0", "0" }, Counts(f));
            }
        }

        [Fact]
        public void CreateExcel_TwoWavelengths_WritesLimitsTotalsAndRedNgCells()
        {
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            using (FormMain f = new FormMain())
            {
                SysConfig c = f.m_tCurSysConfig;
                // 550 nm turned off, so the sheet has columns for 850 and 940 nm only.
                c.m_uTestItem550 = 0;
                c.m_uWaveLimitUp940 = 80;
                c.m_uWaveLimitDown940 = 20;
                List<ExcelData> list = new List<ExcelData>
                {
                    new ExcelData { m_uNO = 7, m_bPass = 0x10, m_fTestValueB = 85.25f, m_fTestValueC = 50f, m_cDateTm = T0 },
                    new ExcelData { m_uNO = 8, m_bPass = 0x06, m_fTestValueA = 255, m_fTestValueB = 255, m_fTestValueC = 255, m_cDateTm = T1 },
                    new ExcelData { m_uNO = 9, m_bPass = 0x02, m_fTestValueB = 95.5f, m_fTestValueC = 50f, m_cDateTm = T2 },
                };
                UserInfo user = new UserInfo { m_sUsrIDShow = "tester1" };
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

                // The two count arguments appear on the sheet as 1 and 2, with their sum 3 as the
                // total.
                List<string> shown = TestSupport.Answering(DialogResult.OK, () => f.CreateExcel(ref list, file, ref user, ref c, 1, 2));
                Assert.Contains("Excel file exported successfully!", Assert.Single(shown));

                HSSFWorkbook wb;
                using (FileStream fs = File.OpenRead(file)) wb = new HSSFWorkbook(fs);
                NPOI.SS.UserModel.ISheet sheet = wb.GetSheetAt(0);
                Func<int, string[]> row = r => sheet.GetRow(r).Cells.Select(x => x.StringCellValue).ToArray();
                // Whether a cell's font colour is NPOI's red.
                Func<int, int, bool> red = (r, col) => sheet.GetRow(r).GetCell(col).CellStyle.GetFont(wb).Color == NPOI.HSSF.Util.HSSFColor.Red.Index;

                Assert.Equal(new[] { "Tester", "tester1" }, row(0));
                Assert.Equal(new[] { "Wavelength", "850nm", "940nm" }, row(1));
                // Limits are written as whole percents, "90%", unlike the window's "90.0%" labels.
                Assert.Equal(new[] { "Upper Limit", "90%", "80%" }, row(2));
                Assert.Equal(new[] { "Lower Limit", "10%", "20%" }, row(3));
                Assert.Equal(new[] { "1", "2", "3" }, new[] { row(4)[1], row(5)[1], row(6)[1] });
                Assert.Equal(new[] { "NO", "Transmission(850nm)", "Transmission(940nm)", "Pass/NG", "Time" }, row(8));
                // Values have two decimals and a percent sign.
                Assert.Equal(new[] { "1", 85.25f.ToString("f2") + "%", 50f.ToString("f2") + "%", "Pass", T0 }, row(9));
                Assert.Equal(new[] { "2", "--", "--", "NG", T1 }, row(10));
                Assert.Equal(new[] { "3", 95.5f.ToString("f2") + "%", 50f.ToString("f2") + "%", "NG", T2 }, row(11));
                Assert.Equal(new[] { false, false, false, false, false }, Enumerable.Range(0, 5).Select(col => red(9, col)).ToArray());
                // In a record without values both value cells and the verdict are red.
                Assert.Equal(new[] { false, true, true, true, false }, Enumerable.Range(0, 5).Select(col => red(10, col)).ToArray());
                // 0x02 makes only the 850 nm cell red, besides the verdict.
                Assert.Equal(new[] { false, true, false, true, false }, Enumerable.Range(0, 5).Select(col => red(11, col)).ToArray());
                File.Delete(file);
            }
        }

        [Fact]
        public void GridDelete_RemovesOneRecord_OnlyForDeleteRightOrAdmin()
        {
            StoreThreeResults();
            // Program.m_tUser is static and read by every window, so it is restored in finally for
            // later tests.
            UserInfo saved = Program.m_tUser;
            try
            {
                // Role 2 lacks the 0x01 delete bit.
                Program.m_tUser = new UserInfo { m_sUsrIDShow = "op", m_iUsrRole = 2 };
                using (FormMain f = new FormMain())
                {
                    DataGridView grid = Field<DataGridView>(f, "LessonGridCtrl");
                    // Column 6 holds the Delete button; the handler is invoked as a click on row
                    // r.
                    Action<int> delete = r => Call(f, "LessonGridCtrl_CellContentClick", grid, new DataGridViewCellEventArgs(6, r));

                    // Without bit 0x01 the click is refused with a message and nothing changes.
                    Assert.Single(TestSupport.Answering(DialogResult.OK, () => delete(1)));
                    Assert.Equal(3, f.m_ExeclList.Count);

                    // A click on another column deletes nothing.
                    Program.m_tUser.m_iUsrRole = 1;
                    // Column 5 is the time column.
                    Call(f, "LessonGridCtrl_CellContentClick", grid, new DataGridViewCellEventArgs(5, 1));
                    Assert.Equal(3, grid.Rows.Count);

                    // With role 1 the fail record in row 1 is deleted from list, grid and
                    // database.
                    delete(1);
                    Assert.Equal(new[] { T0, T2 }, Times(f));
                    Assert.Equal(new[] { T0, T2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[5].Value).ToArray());
                    Assert.Equal(1u, f.m_uSuccessTolNum);
                    Assert.Equal(1u, f.m_uFailTolNum);
                    // One pass and one NG remain: PASS 1, NG 1, total 2.
                    Assert.Equal(new[] { "1", "1", "2" }, Counts(f));
                }
                // The database lost the same record: a restart shows the two others.
                Program.m_tUser = new UserInfo { m_sUsrIDShow = "888888", m_iUsrRole = 0 };
                // A new window rereads the database, proving the delete reached it.
                using (FormMain f = new FormMain())
                {
                    Assert.Equal(new[] { T0, T2 }, Times(f));
                    // The admin ID may delete without the role bit; deleting the pass record lowers PASS.
                    Call(f, "LessonGridCtrl_CellContentClick", Field<DataGridView>(f, "LessonGridCtrl"), new DataGridViewCellEventArgs(6, 0));
                    // Removing the pass record leaves NG 1 of total 1.
                    Assert.Equal(new[] { "0", "1", "1" }, Counts(f));
                }
                System.Data.DataTable rows = new HCOperaDB().GetAllDataItem().Tables[0];
                // Only the "--" record is left in the database.
                Assert.Equal(new[] { T2 }, rows.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["TestTime"]).ToArray());
            }
            finally
            {
                Program.m_tUser = saved;
            }
        }

        [Fact]
        public void SaveConfig_BadInput_IsRefusedAndNothingWritten()
        {
            TestSupport.NewDatabase();
            string ini = TestSupport.IniPath();
            using (FormMain f = new FormMain())
            {
                // Upper below lower, an empty limit, a count that is no whole number: each with 850 nm at
                // 90-30 and automatic counting.
                foreach (string[] bad in new[] { new[] { "m_850Up", "20", "Upper limit mustn't be less than the lower limit!" },
                                                 new[] { "m_550Down", "", "Invalid lower limit, range 0-100!" },
                                                 new[] { "m_PassNum", "1.5", "Please input a positive integer!" } })
                using (SysMeterConfig dlg = new SysMeterConfig(ref f.m_tCurSysConfig, f))
                {
                    // Fills the dialog's boxes from the settings in use, which are the defaults
                    // here.
                    dlg.InitDlgConfig(ref f.m_tCurSysConfig);
                    // With the lower 850 nm limit at 30, an upper limit of 20 is out of order.
                    Field<TextBox>(dlg, "m_850Down").Text = "30";
                    // Automatic mode is selected, so the count boxes are part of the save.
                    Field<RadioButton>(dlg, "m_AutoTriger").Checked = true;
                    Field<TextBox>(dlg, bad[0]).Text = bad[1];

                    // Exactly one message box is expected, carrying the listed text.
                    List<string> shown = TestSupport.Answering(DialogResult.OK, () => Call(dlg, "SaveConfig_Click", dlg, EventArgs.Empty));

                    Assert.Contains(bad[2], Assert.Single(shown));
                    // No ini file appears, so nothing was saved.
                    Assert.False(File.Exists(ini));
                    // The dialog keeps reporting that nothing was saved.
                    Assert.False(dlg.m_bSaveConfig);
                    // A refused limit's box is reset to "0", both boxes when they are out of order.
                    if (bad[0] != "m_PassNum") Assert.Equal("0", Field<TextBox>(dlg, bad[0]).Text);
                    if (bad[0] == "m_850Up") Assert.Equal("0", Field<TextBox>(dlg, "m_850Down").Text);
                    // The settings in use are not touched.
                    Assert.Equal(new uint[] { 1, 1, 1, 0, 2, 3, 100 }, Settings(f.m_tCurSysConfig));
                    Assert.Equal(new[] { 90f, 10f, 90f, 10f, 90f, 10f, 1f }, Limits(f.m_tCurSysConfig));
                }
                // The main window still shows the limits it had.
                Assert.Equal("90.0%", Field<Label>(f, "m_850Up").Text);
            }
        }

        [Fact]
        public void ParameterSetupSave_UpdatesWindowAndIni_ThenClearsTheRecords()
        {
            StoreThreeResults();
            string ini = TestSupport.IniPath();
            using (FormMain f = TestSupport.ShownMain())
            {
                // Drives the dialogs that ShowConfigDlg opens: Parameter setup (940 nm off, mode 1,
                // Save), its confirmation (OK) and the export's file dialog (Cancel).
                bool saved = false;
                // A Windows Forms timer; ShowConfigDlg blocks in modal loops, and this Tick keeps
                // running inside them.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Skips the main window and any form that is not a visible modal dialog.
                        if (!d.Modal || !d.Visible) continue;
                        SysMeterConfig cfg = d as SysMeterConfig;
                        if (cfg == null)
                            d.DialogResult = d.GetType().Name == "MessageBoxExForm" ? DialogResult.OK : DialogResult.Cancel;
                        else if (!saved)
                        {
                            // Set first, so later ticks do not edit and save again while the
                            // dialog is still open.
                            saved = true;
                            Field<CheckBox>(cfg, "m_940Check").Checked = false;
                            Field<RadioButton>(cfg, "m_MouseTriger").Checked = true;
                            // Queued with BeginInvoke so the save, and the boxes it opens, run
                            // after this Tick returns and the timer can answer them.
                            cfg.BeginInvoke(new MethodInvoker(() => Call(cfg, "SaveConfig_Click", cfg, EventArgs.Empty)));
                        }
                    }
                };
                timer.Start();
                // Returns once every dialog it opened has closed.
                f.ShowConfigDlg(ref f.m_tCurSysConfig);
                timer.Dispose();

                Assert.Equal(0u, f.m_tCurSysConfig.m_uTestItem940);
                Assert.Equal("", Field<Label>(f, "m_940Up").Text);
                // The grid hides the 940 nm column.
                Assert.False(Field<DataGridView>(f, "LessonGridCtrl").Columns[3].Visible);
                // Mode 1 enables the Count button.
                Assert.True(Field<Button>(f, "Counter").Enabled);
                Assert.True(f.Enabled);
                string[] lines = File.ReadAllLines(ini);
                // The new settings reached the ini file.
                Assert.Contains("TESTITEM940=0", lines);
                Assert.Contains("TESTMODE=1", lines);
                // Saving cleared the records, grid, totals and database even though the export was
                // cancelled.
                Assert.Empty(f.m_ExeclList);
                Assert.Equal(0, Field<DataGridView>(f, "LessonGridCtrl").Rows.Count);
                Assert.Equal(new[] { "0", "0", "0" }, Counts(f));
                Assert.Equal(0, new HCOperaDB().GetAllDataItem().Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void RestoreDefaultSettings_AfterItsConfirmation_GivesTheDefaultsBack()
        {
            TestSupport.NewDatabase();
            string ini = TestSupport.IniPath();
            using (FormMain f = new FormMain())
            using (SysMeterConfig dlg = new SysMeterConfig(ref f.m_tCurSysConfig, f))
            {
                SysConfig c = f.m_tCurSysConfig;
                // Every setting is moved away from its default, so the restore can be seen in
                // each.
                c.m_uTestItem550 = c.m_uTestItem940 = 0;
                c.m_uWaveLimitUp850 = 60;
                c.m_uWaveLimitDown850 = 40;
                c.m_uTestMode = 2;
                c.m_uPassNum = 5;
                c.m_uFailNum = 6;
                c.m_uTotalNum = 20;
                c.m_uWaveOffset = 3;
                // buttonX1_Click is the dialog's restore-defaults handler.
                Action restore = () => Call(dlg, "buttonX1_Click", dlg, EventArgs.Empty);

                // Cancel on the confirmation changes nothing.
                Assert.Contains("Historical data will be cleared", Assert.Single(TestSupport.Answering(DialogResult.Cancel, restore)));
                // After Cancel the mode keeps its changed value and no ini file is written.
                Assert.Equal(2u, c.m_uTestMode);
                Assert.False(File.Exists(ini));

                TestSupport.Answering(DialogResult.OK, restore);
                // After OK all settings are back at their defaults.
                Assert.Equal(new uint[] { 1, 1, 1, 0, 2, 3, 100 }, Settings(c));
                Assert.Equal(new[] { 90f, 10f, 90f, 10f, 90f, 10f, 1f }, Limits(c));
                // The restore counts as a save.
                Assert.True(dlg.m_bSaveConfig);
                Assert.Contains("TESTMODE=0", File.ReadAllLines(ini));
                // The dialog's boxes are refilled with the defaults.
                Assert.Equal("90", Field<TextBox>(dlg, "m_850Up").Text);
                // Mode 0's radio button is checked again.
                Assert.True(Field<RadioButton>(dlg, "m_DeviceTriger").Checked);
                // The main window's labels show the restored 940 nm limit.
                Assert.Equal("90.0%", Field<Label>(f, "m_940Up").Text);
            }
        }

        [Fact]
        public void ExportKeepsTheRecords_ClearAndExportEmptiesThem()
        {
            StoreThreeResults();
            string[] files = { Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls"), Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls") };
            using (FormMain f = TestSupport.ShownMain())
            {
                // Mono's save dialog is given the file's name and its Save button; the message boxes get OK.
                Action<string, string> click = (file, button) =>
                {
                    // Ticks within the modal loops that the export handler opens.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += delegate
                    {
                        foreach (Form d in Application.OpenForms.Cast<Form>().Where(d => d.Modal && d.Visible).ToList())
                        {
                            // Every modal form other than the save dialog is a message box and
                            // gets OK.
                            if (d.Text != "Export") { d.DialogResult = DialogResult.OK; continue; }
                            // The box holding the proposed ".xls" name receives the test's file
                            // path.
                            d.Controls.OfType<ComboBox>().First(b => b.Text.EndsWith(".xls")).Text = file;
                            d.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        }
                    };
                    timer.Start();
                    // Returns only after the save dialog and its messages are closed.
                    Call(f, button, f, EventArgs.Empty);
                    timer.Dispose();
                    HSSFWorkbook wb;
                    using (FileStream fs = File.OpenRead(file)) wb = new HSSFWorkbook(fs);
                    // Row 6 holds the total, 3 in both exports, so each export had all records.
                    Assert.Equal("3", wb.GetSheetAt(0).GetRow(6).GetCell(1).StringCellValue);
                    // With three wavelengths the sheet has NO, three values, verdict and time, so
                    // time is column 5; records start at row 9, so row 11 is the third.
                    Assert.Equal(T2, wb.GetSheetAt(0).GetRow(11).GetCell(5).StringCellValue);
                    File.Delete(file);
                };

                click(files[0], "ExportExcel_Click");
                // Export alone leaves the records in list and database.
                Assert.Equal(new[] { T0, T1, T2 }, Times(f));
                Assert.Equal(3, new HCOperaDB().GetAllDataItem().Tables[0].Rows.Count);

                // ResetConter_Click exports the same way, then empties the list, grid, totals and
                // database.
                click(files[1], "ResetConter_Click");
                Assert.Empty(f.m_ExeclList);
                Assert.Equal(0, Field<DataGridView>(f, "LessonGridCtrl").Rows.Count);
                Assert.Equal(new[] { "0", "0", "0" }, Counts(f));
                Assert.Equal(0, new HCOperaDB().GetAllDataItem().Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void SecondStart_BringsTheMinimizedWindowBack()
        {
            // A new event, as Program.Main makes: the windows of earlier tests wait on the old one.
            Program.ProgramStarted = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
            // New database and ini path so the shown window loads no records.
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            // Under Xvfb only a window manager minimizes a window: openbox, while this test runs.
            string started = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // openbox runs the touch command at startup, and the marker file shows it is up.
            var wm = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openbox", "--startup \"touch " + started + "\"") { UseShellExecute = false });
            try
            {
                Assert.True(TestSupport.WaitFor(() => File.Exists(started)), "openbox did not start");
                using (FormMain f = TestSupport.ShownMain())
                {
                    f.WindowState = FormWindowState.Minimized;
                    Assert.True(TestSupport.WaitFor(() => f.WindowState == FormWindowState.Minimized));
                    // Signals the event as a second program start would.
                    Program.ProgramStarted.Set();
                    // The window must return to Normal on that signal.
                    Assert.True(TestSupport.WaitFor(() => f.WindowState == FormWindowState.Normal), "still minimized");
                }
            }
            finally
            {
                // The window manager is stopped and its marker removed even when the test fails.
                wm.Kill();
                wm.WaitForExit();
                File.Delete(started);
            }
        }

        [Fact]
        public void Resize_ScalesThePanelsAndTheGrid_TheBottomBarFollows()
        {
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            using (FormMain f = TestSupport.ShownMain())
            {
                // The top panel, the bottom panel and the grid inside the bottom panel.
                Control top = Field<Control>(f, "panelEx1"), bottom = Field<Control>(f, "panelEx5"), grid = Field<Control>(f, "LessonGridCtrl");
                Bar bar = Field<DotNetBarManager>(f, "dotNetBarManager1").Bars["barBottom"];
                // HCUISet's rectangle (x, y, w, h) of a layout designed at (ow, oh), for a container of size s.
                Func<Size, int, int, Rectangle, Rectangle> scaled = (s, ow, oh, r) => new Rectangle(
                    (int)Math.Round(r.X * (double)s.Width / ow), (int)Math.Round(r.Y * (double)s.Height / oh),
                    (int)Math.Round(r.Width * (double)s.Width / ow), (int)Math.Round(r.Height * (double)s.Height / oh));
                // One size larger and one smaller than the 1236×694 design, so scaling is checked
                // both ways.
                foreach (Size size in new[] { new Size(1400, 900), new Size(900, 600) })
                {
                    f.Size = size;
                    // Waits because the layout follows the resize later. Example: a 2472×1388
                    // client doubles everything, giving the top panel (2, 84, 1152, 420).
                    Assert.True(TestSupport.WaitFor(() => top.Bounds == scaled(f.ClientSize, 1236, 694, new Rectangle(1, 42, 576, 210))), size + ": " + top.Bounds);
                    Assert.Equal(scaled(f.ClientSize, 1236, 694, new Rectangle(1, 308, 1235, 360)), bottom.Bounds);
                    // The grid scales against the bottom panel's client area, designed at
                    // 1235×360, not against the window.
                    Assert.Equal(scaled(bottom.ClientSize, 1235, 360, new Rectangle(4, 3, 1230, 336)), grid.Bounds);
                    // Both the status and link labels take a third of the bar's width less 8.
                    Assert.Equal((bar.Width - 8) / 3, ((LabelItem)bar.Items["lStatus"]).Width);
                    Assert.Equal((bar.Width - 8) / 3, ((LabelItem)bar.Items["llink"]).Width);
                }
            }
        }
    }
}
