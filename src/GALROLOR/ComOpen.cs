using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace GALROLOR
{
    /// <summary>
    /// Manual connect (System menu > Manual connect): lists the machine's serial ports and opens
    /// the chosen one through the main window, saying whether it opened.
    /// </summary>
    public partial class ComOpen : Office2007Form
    {
        public FormMain m_tCurMainWnd = null;
        public ComOpen(FormMain m_tMainWnd)
        {
            InitializeComponent();
            m_tCurMainWnd = m_tMainWnd;
            this.InitCommSet();
        }

        public void InitCommSet()
        {
            string[] m_Item = ComPort.PubComList.EnmuComDevice();
            if (m_Item == null) return;
            for (int i = 0; i < m_Item.Length; i++)
            {
                ComItemList.Items.Add(m_Item[i]);
            }
            ComItemList.SelectedIndex = 0;
        }

        private void OpenDevice_Click(object sender, EventArgs e)
        {
            // The combo box is editable, so a port that is not listed can be typed in.
            if (m_tCurMainWnd.OpenCommPort(ComItemList.Text)) StatusLable.Text = "Serial port opened!";
            else StatusLable.Text = "Failed to open the serial port!";
        }

        private void ShutWnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
