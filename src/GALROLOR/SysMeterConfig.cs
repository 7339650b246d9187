/*
 * Drives a parameter setup dialog for three wavelength tests and a count rule. When the form
 * loads, InitDlgConfig copies the dialog's config object into check boxes, limit boxes, trigger
 * radio buttons and count boxes, and the CheckedChanged handlers then enable or disable the boxes
 * that belong to each choice. Saving validates the controls in a fixed order and stops at the
 * first failure with a message. It then asks for confirmation, writes the config through
 * SaveIniConfig and makes the main window reload and refresh. The reset button sends fixed
 * defaults down the same path and refills the controls.
 */
using System;
using System.Windows.Forms;

namespace GALROLOR
{
    public partial class SysMeterConfig : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// The config being edited: InitDlgConfig reads it, and both the save and reset handlers
        /// write into it before SaveIniConfig persists it.
        /// </summary>
        public SysConfig m_tCurConfig = null;
        /// <summary>
        /// Main window that is told to reload the ini file, update its wavelength enables and
        /// update its grid columns after a save or reset.
        /// </summary>
        public FormMain m_tWndForm = null;
        /// <summary>
        /// Raised after a save or reset finishes; nothing in this class sets it back to false, so a
        /// later refused save leaves it true.
        /// </summary>
        public bool m_bSaveConfig = false;

        /// <summary>
        /// The dialog edits a copy of the config passed in, so a save that is refused changes no
        /// setting in use. Saving and resetting write the ini file, have the main window read it
        /// back into its config, and call back into that window.
        /// </summary>
        public SysMeterConfig(ref SysConfig m_tCurSet, FormMain m_tMainForm)
        {
            // Controls must exist before the Load event calls InitDlgConfig; their values are
            // filled in at Load, not here.
            InitializeComponent();
            m_tCurConfig = m_tCurSet.Clone();
            m_tWndForm = m_tMainForm;
        }

        /// <summary>
        /// Only reads the config passed in. Setting Checked raises a CheckedChanged handler only
        /// when the state actually changes, so each unchecked branch disables its own boxes: a
        /// check box that is already unchecked raises no event.
        /// </summary>
        public void InitDlgConfig(ref SysConfig m_tCurSysConfig)
        {
            if (m_tCurSysConfig.m_uTestItem550 == 1)
            {
                // If the box was off, this raises m_550Check_CheckedChanged, which enables both
                // 550nm limit boxes.
                m_550Check.Checked = true;
            }
            else
            {
                m_550Up.Enabled = false;
                m_550Down.Enabled = false;
                m_550Check.Checked = false;
            }

            if (m_tCurSysConfig.m_uTestItem850 == 1)
                m_850Check.Checked = true;
            else
            {
                m_850Up.Enabled = false;
                m_850Down.Enabled = false;
                m_850Check.Checked = false;
            }

            if (m_tCurSysConfig.m_uTestItem940 == 1)
                m_940Check.Checked = true;
            else
            {
                m_940Up.Enabled = false;
                m_940Down.Enabled = false;
                m_940Check.Checked = false;
            }

            // Limits are filled in for every wavelength, including disabled ones, so an unchecked
            // wavelength still shows its stored values and a later save writes them back.
            m_550Up.Text = m_tCurSysConfig.m_uWaveLimitUp550.ToString();
            m_850Up.Text = m_tCurSysConfig.m_uWaveLimitUp850.ToString();
            m_940Up.Text = m_tCurSysConfig.m_uWaveLimitUp940.ToString();
            m_550Down.Text = m_tCurSysConfig.m_uWaveLimitDown550.ToString();
            m_850Down.Text = m_tCurSysConfig.m_uWaveLimitDown850.ToString();
            m_940Down.Text = m_tCurSysConfig.m_uWaveLimitDown940.ToString();

            // A mode other than 0, 1 or 2 checks no radio button, so the count boxes keep whatever
            // enable state they had. Checking a button raises its handler: modes 0 and 1 disable
            // the four count boxes, mode 2 enables them.
            if (m_tCurSysConfig.m_uTestMode == 0) m_DeviceTriger.Checked = true;
            if (m_tCurSysConfig.m_uTestMode == 1) m_MouseTriger.Checked = true;
            if (m_tCurSysConfig.m_uTestMode == 2) m_AutoTriger.Checked = true;
            // Count values are shown even when their boxes are disabled, and SaveConfig_Click
            // still validates them in every mode.
            m_PassNum.Text = m_tCurSysConfig.m_uPassNum.ToString();
            m_FailNum.Text = m_tCurSysConfig.m_uFailNum.ToString();
            m_OffsetV.Text = m_tCurSysConfig.m_uWaveOffset.ToString();
            m_EndNum.Text = m_tCurSysConfig.m_uTotalNum.ToString();
        }

        /// <summary>
        /// Fills the controls from m_tCurConfig before the form is first shown.
        /// </summary>
        private void SysMeterConfig_Load(object sender, EventArgs e)
        {
            InitDlgConfig(ref m_tCurConfig);
        }
        private void SaveConfig_Click(object sender, EventArgs e)
        {
            UInt32 m_uWaveNum = 0;
            // A limit box that is empty or holds no number is refused like a limit out of range:
            // the box is reset to "0" and nothing is changed or saved.
            float m_fLimit;
            // Upper boxes sit at indexes 0 to 2 and lower boxes at 3 to 5, which picks the
            // message: text that is not a number in m_850Down is index 4, so the lower-limit
            // message is shown. All six boxes are checked, whether their wavelength is checked or
            // not.
            DevComponents.DotNetBar.Controls.TextBoxX[] m_tLimitBoxes = { m_550Up, m_850Up, m_940Up, m_550Down, m_850Down, m_940Down };
            for (int i = 0; i < m_tLimitBoxes.Length; i++)
            {
                if (float.TryParse(m_tLimitBoxes[i].Text, out m_fLimit)) continue;
                // UseSystemLocalizedString is static, so it has to be set to false here again
                // after the reset button has set it to true.
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show(i < 3 ? "Invalid upper limit, range 0-100!" : "Invalid lower limit, range 0-100!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_tLimitBoxes[i].Text = "0";
                return;
            }
            // The test flags are stored before any limit check, so a refused save still changes
            // them in the dialog's copy.
            if (m_550Check.Checked) m_tCurConfig.m_uTestItem550 = 1; else m_tCurConfig.m_uTestItem550 = 0;
            if (m_850Check.Checked) m_tCurConfig.m_uTestItem850 = 1; else m_tCurConfig.m_uTestItem850 = 0;
            if (m_940Check.Checked) m_tCurConfig.m_uTestItem940 = 1; else m_tCurConfig.m_uTestItem940 = 0;

            // The six limits, each a number by now, are parsed into m_tCurConfig before the range
            // checks run. If a later check returns early, the parsed values stay in the dialog's
            // copy, but nothing is written to the ini file or put in use.
            m_tCurConfig.m_uWaveLimitUp550 = float.Parse(m_550Up.Text);
            m_tCurConfig.m_uWaveLimitUp850 = float.Parse(m_850Up.Text);
            m_tCurConfig.m_uWaveLimitUp940 = float.Parse(m_940Up.Text);
            m_tCurConfig.m_uWaveLimitDown550 = float.Parse(m_550Down.Text);
            m_tCurConfig.m_uWaveLimitDown850 = float.Parse(m_850Down.Text);
            m_tCurConfig.m_uWaveLimitDown940 = float.Parse(m_940Down.Text);

            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
            // Each checked wavelength runs three checks in order: upper not below lower, upper
            // within 0 to 100, lower within 0 to 100. With upper 5 and lower 10, both boxes go to
            // "0". With upper 120 and lower 10, the first check passes and only the upper box is
            // reset. Unchecked wavelengths skip all three checks.
            if (m_550Check.Checked)
            {
                // Counted before the checks, but any failure returns, so the count is only used
                // once every checked wavelength has passed.
                m_uWaveNum++;
                if (m_tCurConfig.m_uWaveLimitUp550 < m_tCurConfig.m_uWaveLimitDown550)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Upper limit mustn't be less than the lower limit!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_550Up.Text = "0";
                    m_550Down.Text = "0";
                    return;
                }

                if (m_tCurConfig.m_uWaveLimitUp550 < 0 || m_tCurConfig.m_uWaveLimitUp550 > 100)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Invalid upper limit, range 0-100!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_550Up.Text = "0";
                    return;
                }

                if (m_tCurConfig.m_uWaveLimitDown550 < 0 || m_tCurConfig.m_uWaveLimitDown550 > 100)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Invalid lower limit, range 0-100!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_550Down.Text = "0";
                    return;
                }
            }

            // Same three checks as for 550nm, on the 850nm pair.
            if (m_850Check.Checked)
            {
                m_uWaveNum++;
                if (m_tCurConfig.m_uWaveLimitUp850 < m_tCurConfig.m_uWaveLimitDown850)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Upper limit mustn't be less than the lower limit!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_850Up.Text = "0";
                    m_850Down.Text = "0";
                    return;
                }

                if (m_tCurConfig.m_uWaveLimitUp850 < 0 || m_tCurConfig.m_uWaveLimitUp850 > 100)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Invalid upper limit, range 0-100!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_850Up.Text = "0";
                    return;
                }

                if (m_tCurConfig.m_uWaveLimitDown850 < 0 || m_tCurConfig.m_uWaveLimitDown850 > 100)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Invalid lower limit, range 0-100!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_850Down.Text = "0";
                    return;
                }
            }

            // Last of the three wavelengths; after this block m_uWaveNum holds a value from 0 to
            // 3.
            if (m_940Check.Checked)
            {
                m_uWaveNum++;
                if (m_tCurConfig.m_uWaveLimitUp940 < m_tCurConfig.m_uWaveLimitDown940)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Upper limit mustn't be less than the lower limit!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_940Up.Text = "0";
                    m_940Down.Text = "0";
                    return;
                }

                if (m_tCurConfig.m_uWaveLimitUp940 < 0 || m_tCurConfig.m_uWaveLimitUp940 > 100)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Invalid upper limit, range 0-100!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_940Up.Text = "0";
                    return;
                }

                if (m_tCurConfig.m_uWaveLimitDown940 < 0 || m_tCurConfig.m_uWaveLimitDown940 > 100)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Invalid lower limit, range 0-100!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_940Down.Text = "0";
                    return;
                }
            }

            // m_uWaveNum counts the checked wavelengths. Saving with none checked is refused, but
            // only after every checked wavelength has passed its own checks.
            if (m_uWaveNum == 0)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Select at least one test wavelength!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // If no radio button is checked, m_uTestMode keeps the value it already had.
            if (m_DeviceTriger.Checked) m_tCurConfig.m_uTestMode = 0;
            if (m_MouseTriger.Checked) m_tCurConfig.m_uTestMode = 1;
            if (m_AutoTriger.Checked) m_tCurConfig.m_uTestMode = 2;

            // The four count boxes are validated in every mode, even while disabled. Each goes
            // through IsNumeric first, then int.Parse for its range; these checks do not reset the
            // box.
            if (!IsNumeric(m_PassNum.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Please input a positive integer!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Pass and NG counts must be at least 1, the deviation 0 to 100 and the maximum at
            // least 1.
            if (int.Parse(m_PassNum.Text) < 1)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("'Pass judgment times' must be a positive integer!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!IsNumeric(m_FailNum.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Please input a positive integer!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (int.Parse(m_FailNum.Text) < 1)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("'NG judgment times' must be a positive integer!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!IsNumeric(m_OffsetV.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Please input a positive integer!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (int.Parse(m_OffsetV.Text) < 0 || int.Parse(m_OffsetV.Text) > 100)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Invalid Deviation setting,rang 0-100!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!IsNumeric(m_EndNum.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Please input a positive integer!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (int.Parse(m_EndNum.Text) < 1)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("'Maximum judgment times' must be a positive integer!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // By now each box has read as an int within its allowed range.
            m_tCurConfig.m_uPassNum = UInt32.Parse(m_PassNum.Text);
            m_tCurConfig.m_uFailNum = UInt32.Parse(m_FailNum.Text);
            m_tCurConfig.m_uWaveOffset = UInt32.Parse(m_OffsetV.Text);
            m_tCurConfig.m_uTotalNum = UInt32.Parse(m_EndNum.Text);
            if (m_tCurConfig.m_uTestMode == 2)
            {
                if (m_tCurConfig.m_uWaveOffset < 0 || m_tCurConfig.m_uWaveOffset > 100)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Invalid upper limit, range 0-100!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_OffsetV.Text = "0";
                    return;
                }
                // Only automatic counting adds this cross-field rule: the maximum must be strictly
                // above both the pass and NG counts. With pass 2, NG 3 and maximum 3, 3 <= 3
                // refuses the save and the maximum box is reset to "0". The reset defaults of 2, 3
                // and 100 pass.
                if (m_tCurConfig.m_uTotalNum <= m_tCurConfig.m_uFailNum || m_tCurConfig.m_uTotalNum <= m_tCurConfig.m_uPassNum)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Maximum judgment times > Pass judgment times, Maximum judgment times > NG judgment times!", "Parameter setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_EndNum.Text = "0";
                    return;
                }
            }

            //提示重置统计数据
            if (DevComponents.DotNetBar.MessageBoxEx.Show("Historical data will be cleared when resetting parameters!", "System prompt", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
            {
                // Cancel keeps the edits in m_tCurConfig but writes nothing, and the dialog stays
                // open.
                return;
            }

            // The file is written and read back into the main window's config first, then the
            // window's wavelength enables are refreshed from those values. Only after that is
            // m_bSaveConfig raised and the grid columns updated.
            SaveIniConfig();
            // The main window reads the file SaveIniConfig has just written; the dialog's copy is
            // not handed to it directly.
            m_tWndForm.ReadIniConfig();
            m_tWndForm.Set850nmEnbale((m_tCurConfig.m_uTestItem850 == 1) ? true : false);
            m_tWndForm.Set550nmEnbale((m_tCurConfig.m_uTestItem550 == 1) ? true : false);
            m_tWndForm.Set940nmEnbale((m_tCurConfig.m_uTestItem940 == 1) ? true : false);

            m_bSaveConfig = true;
            m_tWndForm.HidGridColumns();
            // Hide rather than Close, so the form object and m_bSaveConfig stay available to the
            // code that showed it.
            Hide();
        }

        /// <summary>
        /// Writes fourteen keys, all in section TESTCURCONFIG of SystemConfig.ini in the
        /// application's base directory, each value as its ToString text.
        /// </summary>
        private void SaveIniConfig()
        {
            Ini.IniFile IniFile = new Ini.IniFile(AppDomain.CurrentDomain.BaseDirectory + "SystemConfig.ini");

            IniFile.IniWriteValue("TESTCURCONFIG", "TESTITEM550", m_tCurConfig.m_uTestItem550.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTITEM850", m_tCurConfig.m_uTestItem850.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTITEM940", m_tCurConfig.m_uTestItem940.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTUP550", m_tCurConfig.m_uWaveLimitUp550.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTDOWN550", m_tCurConfig.m_uWaveLimitDown550.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTUP850", m_tCurConfig.m_uWaveLimitUp850.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTDOWN850", m_tCurConfig.m_uWaveLimitDown850.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTUP940", m_tCurConfig.m_uWaveLimitUp940.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTDOWN940", m_tCurConfig.m_uWaveLimitDown940.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTMODE", m_tCurConfig.m_uTestMode.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTPASSNUM", m_tCurConfig.m_uPassNum.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTFAILNUM", m_tCurConfig.m_uFailNum.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTOFFSETV", m_tCurConfig.m_uWaveOffset.ToString());
            IniFile.IniWriteValue("TESTCURCONFIG", "TESTTOTALNUM", m_tCurConfig.m_uTotalNum.ToString());
        }

        /// <summary>
        /// Accepts what int.Parse reads: an optional sign and digits, within the range of int.
        /// </summary>
        static public bool IsNumeric(string value)
        {
            int m_iValue;
            // int.TryParse also accepts white space around the digits, so int.Parse on the same
            // text later succeeds.
            return int.TryParse(value, out m_iValue);
        }

        /// <summary>
        /// Keeps both 850nm limit boxes enabled exactly while the box is checked; InitDlgConfig and
        /// the user both reach it by changing Checked.
        /// </summary>
        private void m_850Check_CheckedChanged(object sender, EventArgs e)
        {
            if (m_850Check.Checked)
            {
                m_850Up.Enabled = true;
                m_850Down.Enabled = true;
            }
            else
            {
                m_850Up.Enabled = false;
                m_850Down.Enabled = false;
            }
        }

        /// <summary>
        /// Same enable rule for the 940nm pair.
        /// </summary>
        private void m_940Check_CheckedChanged(object sender, EventArgs e)
        {
            if (m_940Check.Checked)
            {
                m_940Up.Enabled = true;
                m_940Down.Enabled = true;
            }
            else
            {
                m_940Up.Enabled = false;
                m_940Down.Enabled = false;
            }
        }

        /// <summary>
        /// Same enable rule for the 550nm pair.
        /// </summary>
        private void m_550Check_CheckedChanged(object sender, EventArgs e)
        {
            if (m_550Check.Checked)
            {
                m_550Up.Enabled = true;
                m_550Down.Enabled = true;
            }
            else
            {
                m_550Up.Enabled = false;
                m_550Down.Enabled = false;
            }
        }

        /// <summary>
        /// Restores fixed defaults and saves them at once, through the same write and refresh steps
        /// as a save. It runs none of the validation and leaves the dialog open.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Unlike the save path, this sets the static flag to true; it stays true until
            // SaveConfig_Click sets it to false again.
            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
            if (DevComponents.DotNetBar.MessageBoxEx.Show("Historical data will be cleared when resetting parameters!", "System prompt", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // Defaults: all three wavelengths on, each with limits 10 to 90, device-key trigger
            // (mode 0), NG 3, pass 2, maximum 100 and deviation 1.
            m_tCurConfig.m_uTestItem550 = 1;
            m_tCurConfig.m_uTestItem850 = 1;
            m_tCurConfig.m_uTestItem940 = 1;

            m_tCurConfig.m_uWaveLimitUp550 = 90;
            m_tCurConfig.m_uWaveLimitDown550 = 10;
            m_tCurConfig.m_uWaveLimitUp850 = 90;
            m_tCurConfig.m_uWaveLimitDown850 = 10;
            m_tCurConfig.m_uWaveLimitUp940 = 90;
            m_tCurConfig.m_uWaveLimitDown940 = 10;

            m_tCurConfig.m_uTestMode = 0;
            m_tCurConfig.m_uFailNum = 3;
            m_tCurConfig.m_uPassNum = 2;
            m_tCurConfig.m_uTotalNum = 100;
            m_tCurConfig.m_uWaveOffset = 1;

            // Same order as at the end of SaveConfig_Click: write the file, have the main window
            // read it, then refresh its wavelength enables.
            SaveIniConfig();
            m_tWndForm.ReadIniConfig();
            m_tWndForm.Set850nmEnbale((m_tCurConfig.m_uTestItem850 == 1) ? true : false);
            m_tWndForm.Set550nmEnbale((m_tCurConfig.m_uTestItem550 == 1) ? true : false);
            m_tWndForm.Set940nmEnbale((m_tCurConfig.m_uTestItem940 == 1) ? true : false);

            m_bSaveConfig = true;
            m_tWndForm.HidGridColumns();

            // Refills the controls with the defaults. Mode 0 checks m_DeviceTriger, so the count
            // boxes end disabled, and all three check boxes end checked with their limit boxes
            // enabled.
            InitDlgConfig(ref m_tCurConfig);
        }

        /// <summary>
        /// RadioButton raises CheckedChanged when it is unchecked as well as when it is checked,
        /// and this handler disables the count boxes either way.
        /// </summary>
        private void m_DeviceTriger_CheckedChanged(object sender, EventArgs e)
        {
            m_PassNum.Enabled = false;
            m_FailNum.Enabled = false;
            m_OffsetV.Enabled = false;
            m_EndNum.Enabled = false;
        }

        /// <summary>
        /// Same as the device handler: the mouse trigger also disables the four count boxes.
        /// </summary>
        private void m_MouseTriger_CheckedChanged(object sender, EventArgs e)
        {
            m_PassNum.Enabled = false;
            m_FailNum.Enabled = false;
            m_OffsetV.Enabled = false;
            m_EndNum.Enabled = false;
        }

        /// <summary>
        /// Runs on unchecking too and still enables the boxes. WinForms raises the unchecked
        /// sibling's event before that of the newly checked button, so the final state follows the
        /// new choice.
        /// </summary>
        private void m_AutoTriger_CheckedChanged(object sender, EventArgs e)
        {
            m_PassNum.Enabled = true;
            m_FailNum.Enabled = true;
            m_OffsetV.Enabled = true;
            m_EndNum.Enabled = true;
        }
    }
}
