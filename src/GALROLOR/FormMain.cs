/*
 * Runs the main window of a transmission meter that shows 550, 850 and 940 nm rows against upper
 * and lower limits, with PASS, NG and Total counts and a results grid. The constructor builds the
 * controls, publishes the window through the static m_uMainWnd, wires the data-thread callback,
 * loads saved results and reads SystemConfig.ini into m_tCurSysConfig. That settings object is
 * then read by the row, grid-column and counter-button code. FormMain_Load builds the menu bar and
 * the bottom status bar, which must exist before SetLedEnbale or LayoutBottom can find their items
 * by name, and then starts the timer routine and the data loop. Resizing lays out the panels first
 * and then their contents, and a second program start signals a wait handle that brings this
 * window back to the front.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Drawing;
using System.Threading;
using System.Timers;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GALROLOR
{
    public partial class FormMain : DevComponents.DotNetBar.Office2007Form
    {
        public  const uint MAXPOINTNUM = 1000;      //最大保存测试记录数
        /// <summary>
        /// 0x401 is WM_USER + 1, the first value after the start of the range Windows leaves free
        /// for a window's private messages.
        /// </summary>
        public const int WM_AUTORUN = 0x401;        //Windows消息：自动运行

        /// <summary>
        /// PostMessage only queues the message on the target window's thread and returns without
        /// waiting for it to be handled.
        /// </summary>
        [DllImport("user32", EntryPoint = "PostMessage")]       //声明发送消息函数
        public static extern void PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Flags below are ORed into dwFlags. Without MOUSEEVENTF_ABSOLUTE, dx and dy are a
        /// relative move. With it, they are normalised so that 0 to 65535 spans the screen.
        /// </summary>
        [DllImport("user32")]       //声明在坐标(x,y)处模拟鼠标动作的函数。
        private static extern int mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);

        /// <summary>
        /// X and Y are screen coordinates in pixels, not client coordinates of this form.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetCursorPos")]      //导入自定义方法：SetCursorPos
        public static extern bool SetCursorPos(int X, int Y);

        //标识符：移动
        private const int MOUSEEVENTF_MOVE = 0x0001;
        //标识符：模拟鼠标左键被按下后的操作
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        //标识符：模拟鼠标左键被松开后的操作
        private const int MOUSEEVENTF_LEFTUP = 0x0004;
        //标识符：模拟鼠标右键被按下后的操作
        private const int MOUSEEVENTF_RIGHTDOWN = 0x0008;
        //标识符：模拟鼠标右键被松开后的操作
        private const int MOUSEEVENTF_RIGHTUP = 0x0010;
        //标识符：模拟鼠标中键被按下后的操作
        private const int MOUSEEVENTF_MIDDLEDOWN = 0x0020;
        //标识符：模拟鼠标中键被松开后的操作
        private const int MOUSEEVENTF_MIDDLEUP = 0x0040;
        //标识符：标示是否采用绝对坐标
        private const int MOUSEEVENTF_ABSOLUTE = 0x8000;
        //标识符：模拟鼠标滚轮滚动操作，必须配合dwData参数
        private const int MOUSEEVENTF_WHEEL = 0x0800;

        /// <summary>
        /// SC_ values arrive in wParam of WM_SYSCOMMAND. Windows uses the low four bits of wParam
        /// itself, so a comparison masks wParam with 0xFFF0 first.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;

        /// <summary>
        /// Created in the constructor before ReadIniConfig fills it. ShowConfig, the Set*nmEnbale
        /// methods, HidGridColumns and FormMain_Load all read it, and ShowConfigDlg receives the
        /// field itself by ref, so the dialog may replace the object.
        /// </summary>
        public SysConfig m_tCurSysConfig;
        /// <summary>
        /// Zeroed in the constructor and then passed by ref to ReadListItemFromsSqlLite, which may
        /// overwrite it with stored totals.
        /// </summary>
        public uint m_uSuccessTolNum;         //测试成功的总数
        public uint m_uFailTolNum;                  //测试失败的总数
        public uint m_uFullCounter;                  //计数器计数值
        public ExcelData m_tShowItem;          //数据显示列表
        public static FormMain m_uMainWnd = null;     //主窗口，供数据线程的回调函数使用
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.ButtonX ExportExcel;
        private DevComponents.DotNetBar.ButtonX ResetConter;
        private DevComponents.DotNetBar.ButtonX Counter;
        private DevComponents.DotNetBar.LabelX m_850Up;
        private DevComponents.DotNetBar.LabelX m_940Up;
        private DevComponents.DotNetBar.LabelX m_550Up;
        private DevComponents.DotNetBar.LabelX m_940Down;
        private DevComponents.DotNetBar.LabelX m_550Down;
        private DevComponents.DotNetBar.LabelX m_850Down;
        private DevComponents.DotNetBar.LabelX m_940RT;
        private DevComponents.DotNetBar.LabelX m_550RT;
        private DevComponents.DotNetBar.LabelX m_850RT;
        private DevComponents.DotNetBar.LabelX m_850Block;
        private DevComponents.DotNetBar.LabelX m_PlayMaterial;
        private DevComponents.DotNetBar.LabelX labelTal;
        private DevComponents.DotNetBar.LabelX labelPSL;
        private DevComponents.DotNetBar.LabelX labelNGR;
        private DevComponents.DotNetBar.LabelX m_TotalNumber;
        private DevComponents.DotNetBar.LabelX m_SuccessNumber;
        private DevComponents.DotNetBar.LabelX m_FailNumber;
        private DevComponents.DotNetBar.LabelX m_550Block;
        private DevComponents.DotNetBar.LabelX m_940Block;
        private DevComponents.DotNetBar.LabelX m_940Lable;
        private DevComponents.DotNetBar.LabelX m_550Lable;
        private DevComponents.DotNetBar.LabelX m_850Lable;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private DevComponents.DotNetBar.Controls.DataGridViewX LessonGridCtrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn OperationItem;
        private DevComponents.DotNetBar.LabelX labelDOWN;
        private DevComponents.DotNetBar.LabelX labelRT;
        private DevComponents.DotNetBar.LabelX labelUP;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Trans550;
        private System.Windows.Forms.DataGridViewTextBoxColumn Trans850;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tans940;
        private System.Windows.Forms.DataGridViewTextBoxColumn PassItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeItem;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn Contact;
        public bool m_bTaskFlag = false;      //自动运行是否开始标识,true:表示开始运行
        public bool m_bCommInitFlag = false;  //自动扫描com是否成功标识符，true-成功
        public bool m_bCloseWndFlag = false;  //关闭窗口标识符，true-表示关闭程序
        public bool m_bPressKeyIsOK = false;   //是否为单点触发
        /// <summary>
        /// Set to true only at the end of FormMain_Load, after the toolbar, the timer routine and
        /// the data loop have all been started.
        /// </summary>
        public bool m_bIsInitFlag = false;
        public bool m_bQueryFlag = false;
        public string m_sPassword = "";
        public string g_sRegisterCode = "";
        /// <summary>
        /// SetLedEnbale shows this after "Device connected: " and after "Serial port:". While it is
        /// empty, the menu item reads just "Serial port:".
        /// </summary>
        public string m_sComPortTip = "";           //通讯口状态显示
        /// <summary>
        /// Filled by the constructor through ReadListItemFromsSqlLite and then handed to
        /// LoadItemToSuperGrid, both by ref.
        /// </summary>
        public List<ExcelData> m_ExeclList = new List<ExcelData>();      //数据库内容
        byte[] m_cSearchCommand = { 0xab, 0x10, 0x00, 0x64, 0x00, 0x01, 0x02, 0x00, 0x01, 0xe9, 0x13 };        //扫描设备时向设备发送的指令
        public HCCommPort.HCSerialPort m_CommPort = null;       //定义串口通讯类
        public System.Timers.Timer AutoServerTimer = null;       //定义一个定时器类型，用于定时执行函数
        public long m_dLastTickCount = 0;       //最后接收到的计数时间
        public bool m_bTimeOutStartFlag = false;            //超时标识,false-没有超时
        public bool m_bCounterPressFlag = false;      //计数器启动标识符，true-启动状态
        /// <summary>
        /// Each data frame is copied into this 20-byte node and then into the message queue, which
        /// has 20 slots and keeps one free, so it holds at most 19 unread frames.
        /// </summary>
        public HCMsgQueueSpace.MsgNode m_tMsgS = new HCMsgQueueSpace.MsgNode(20);            //接收的定义长度由程序定义: 定义消息队列类，最大长度20
        public DataDoWith.ComDataMsgMgr m_tComDataMgr = null;       //处理设备回复数据的线程
        byte[] m_cReplayCmd = { 0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x78, 0x05 };        //回复仪器的命令
        /// <summary>
        /// Results from the data thread reach the UI through this callback, in the form of
        /// NotifyCallback.
        /// </summary>
        public delegate void NotifyTestResult(ref DataDoWith.ResultStatus m_uStatus);
        /// <summary>
        /// Assigned in the constructor only after m_tComDataMgr has been created. The data loop
        /// itself is started later, in FormMain_Load.
        /// </summary>
        public NotifyTestResult NotifyBackFun = null;       //处理返回数据的线程函数，由线程自动调用
        public bool m_bIsBraviZoUser = true;   //是否显示公司信息，默认显示
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. Controls must exist before ShowConfig writes to them, and
        /// m_tCurSysConfig must be created before ReadIniConfig assigns its fields. ShowConfig also
        /// runs here, before the menu bar exists, so it only touches the panel labels and the
        /// counts.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            this.m_tShowItem = new ExcelData();
            // Static, so it always holds the most recently constructed FormMain. It is set before
            // the data manager is built with the same instance.
            m_uMainWnd = this;
            this.m_tComDataMgr = new DataDoWith.ComDataMsgMgr(this);      //创建数据处理线程
            NotifyBackFun = new NotifyTestResult(NotifyCallback);       //创建一个事件响应函数用于设置UI界面
            // These three counters start at zero. The two totals may then be replaced by stored
            // values at the ReadListItemFromsSqlLite call.
            m_uSuccessTolNum = 0;
            m_uFailTolNum = 0;
            m_uFullCounter = 0;
            //RegisteredWaitHandle的RegisterWaitForSingleObject()方法参数有：
            //WaitObject-用于注册的WaitHandle
            //CallBack-当Waitle终止时调用的委托 WaitOrTimerCallback
            //state-传递给该委托一个对象
            //timeoutinterval-等待handle的过期时间,1000定义为1秒
            //executeOnlyOnce-指定是否多次调用执行该线程，如果是多次调用则执行完线程之后重新放到线程池中
            System.Threading.ThreadPool.RegisterWaitForSingleObject(Program.ProgramStarted, OnProgramStarted, null, Timeout.Infinite, false);       //声明线程，该线程用于处理线程池中的线程执行结束之后处理
            m_tCurSysConfig = new SysConfig();      //实例化
            ReadListItemFromsSqlLite(ref m_ExeclList, ref m_uSuccessTolNum, ref m_uFailTolNum);    //从数据库中读取数据
            LoadItemToSuperGrid(ref m_ExeclList);   //把数据显示其数据表格中
            ReadIniConfig();         //读取配置文件
            ShowConfig();       //显示配置
            // The same flag decides in CreateToolbar whether the extra bottom-bar labels are
            // built, so it must keep its value until LayoutBottom stops using it.
            if (m_bIsBraviZoUser)
                this.Text = "LENS Transmission Meter V2.1";      //标题
            else
                this.Text = "Transmission Meter V2.1";           //标题
        }

        /// <summary>
        /// A second copy of the program signals Program.ProgramStarted and exits. This runs on a
        /// thread-pool thread, so the window is brought back to normal and to the front on its
        /// own thread.
        /// </summary>
        public void OnProgramStarted(object state, bool timedOut)
        {
            // Invoke blocks this pool thread until the UI thread has run the delegate. Form
            // members may only be touched from the thread that created the form.
            this.Invoke(new MethodInvoker(delegate ()
            {
                // Show comes first because the window may have been hidden. A minimized window is
                // restored before BringToFront and Activate, so it actually comes to the front
                // with focus.
                this.Show();
                if (this.WindowState == FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Normal;      //还原窗口
                this.BringToFront();
                this.Activate();        //显示到最前面
            }));
        }

        /// <summary>
        /// Reads section TESTCURCONFIG of SystemConfig.ini, by the keys that
        /// SysMeterConfig.SaveIniConfig writes, into m_tCurSysConfig. A missing file or key gives
        /// the value that "Restore default settings" sets: all three wavelengths on with limits
        /// 90% and 10%, mode 0, pass 2, NG 3, total 100, deviation 1.
        /// </summary>
        public void ReadIniConfig()
        {
            // BaseDirectory is the folder of the running program and ends with a separator, so the
            // file is looked for beside the executable.
            Ini.IniFile IniFile = new Ini.IniFile(AppDomain.CurrentDomain.BaseDirectory + "SystemConfig.ini");
            uint m_uValue;
            float m_fValue;
            // A key that is missing or does not parse keeps its default. Like SaveIniConfig, the
            // floats are in the current culture.
            m_tCurSysConfig.m_uTestItem550 = uint.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTITEM550"), out m_uValue) ? m_uValue : 1;
            m_tCurSysConfig.m_uTestItem850 = uint.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTITEM850"), out m_uValue) ? m_uValue : 1;
            m_tCurSysConfig.m_uTestItem940 = uint.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTITEM940"), out m_uValue) ? m_uValue : 1;
            m_tCurSysConfig.m_uWaveLimitUp550 = float.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTUP550"), out m_fValue) ? m_fValue : 90;
            m_tCurSysConfig.m_uWaveLimitDown550 = float.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTDOWN550"), out m_fValue) ? m_fValue : 10;
            m_tCurSysConfig.m_uWaveLimitUp850 = float.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTUP850"), out m_fValue) ? m_fValue : 90;
            m_tCurSysConfig.m_uWaveLimitDown850 = float.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTDOWN850"), out m_fValue) ? m_fValue : 10;
            m_tCurSysConfig.m_uWaveLimitUp940 = float.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTUP940"), out m_fValue) ? m_fValue : 90;
            m_tCurSysConfig.m_uWaveLimitDown940 = float.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTDOWN940"), out m_fValue) ? m_fValue : 10;
            // Mode 1 is the one FormMain_Load treats as counting mode, where the Counter button is
            // enabled. Any other value, including an unreadable one that falls back to 0, leaves
            // that button disabled.
            m_tCurSysConfig.m_uTestMode = uint.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTMODE"), out m_uValue) ? m_uValue : 0;
            m_tCurSysConfig.m_uPassNum = uint.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTPASSNUM"), out m_uValue) ? m_uValue : 2;
            m_tCurSysConfig.m_uFailNum = uint.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTFAILNUM"), out m_uValue) ? m_uValue : 3;
            // A value that does not parse as a float falls back to its default. For example,
            // TESTUP550 = 85.5 gives 85.5, but TESTUP550 = abc gives the default 90.
            m_tCurSysConfig.m_uWaveOffset = float.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTOFFSETV"), out m_fValue) ? m_fValue : 1;
            m_tCurSysConfig.m_uTotalNum = uint.TryParse(IniFile.IniReadValue("TESTCURCONFIG", "TESTTOTALNUM"), out m_uValue) ? m_uValue : 100;
        }

        /// <summary>
        /// Shows the configuration ReadIniConfig read: each wavelength row on or grey with its
        /// limits, and the PASS, NG and Total counts.
        /// </summary>
        public void ShowConfig()
        {
            // Only a stored value of exactly 1 lights a row. Any other number greys it, the same
            // as 0.
            Set850nmEnbale(m_tCurSysConfig.m_uTestItem850 == 1 ? true : false);     //850nm
            Set550nmEnbale(m_tCurSysConfig.m_uTestItem550 == 1 ? true : false);     //550nm
            Set940nmEnbale(m_tCurSysConfig.m_uTestItem940 == 1 ? true : false);     //940nm
            RefreshDataItem();      //显示统计数
        }

        #region 窗口构建部分
        //创建菜单栏
        private void CreateToolbar()
        {
            // Layout is suspended until the end, so the manager lays out both bars once, after all
            // items have been added.
            dotNetBarManager1.SuspendLayout = true;

            // Our items have custom shadows in this app, disable the normal shadow
            dotNetBarManager1.MenuDropShadow = eMenuDropShadow.Hide;
            // Every menu and bottom-bar item reports clicks here. ItemClick tells them apart only
            // by the Name given as the first ButtonItem or LabelItem argument.
            dotNetBarManager1.ItemClick += new EventHandler(ItemClick);

            ////////////////////////////////////////////////////////
            // Menus
            Bar mainMenuBar = new Bar("Menu");
            mainMenuBar.Stretch = true;
            mainMenuBar.MenuBar = true;
            mainMenuBar.Style = dotNetBarManager1.Style;
            SetMenuColorScheme(mainMenuBar.ColorScheme);
            // "mSystemSet" is also looked up by SetLedEnbale to reach the "mShutPort" and
            // "mComPort" sub-items, so these names must stay in step with it.
            ButtonItem mSystemSetItem = new ButtonItem("mSystemSet", "System menu");
            mainMenuBar.Items.Add(mSystemSetItem);
            //System
            ButtonItem childItem = new ButtonItem("mManualDevice", "Manual connect");
            childItem.BeginGroup = true;
            mSystemSetItem.SubItems.Add(childItem);
            childItem.Enabled = true;
            childItem = new ButtonItem("mAutoCheckDevice", "Auto connect");
            childItem.BeginGroup = true;
            mSystemSetItem.SubItems.Add(childItem);
            // Disconnect starts disabled. SetLedEnbale enables it only while the link is up.
            childItem = new ButtonItem("mShutPort", "Disconnect");
            childItem.BeginGroup = true;
            mSystemSetItem.SubItems.Add(childItem);
            childItem.Enabled = false;
            childItem = new ButtonItem("mUserCfg", "User setup");
            childItem.BeginGroup = true;
            mSystemSetItem.SubItems.Add(childItem);
            // This item is display-only. It stays disabled, and SetLedEnbale rewrites its text
            // with the current port.
            childItem = new ButtonItem("mComPort", "Serial port:none");
            childItem.BeginGroup = true;
            childItem.Enabled = false;
            mSystemSetItem.SubItems.Add(childItem);
            //配置
            mSystemSetItem = new ButtonItem("mConfigSet", "Parameter setup");
            mainMenuBar.Items.Add(mSystemSetItem);

            // The menu bar is the first bar added, which is why SetLedEnbale can reach it as
            // Bars[0]. Adding another bar before it would break that lookup.
            dotNetBarManager1.Bars.Add(mainMenuBar);
            mainMenuBar.DockSide = eDockSide.Top;
            ////////////////////////////////////////////////////////
            // BottomBar
            Bar bottomBar = new Bar("BottomBar");
            bottomBar.Style = dotNetBarManager1.Style;
            // "barBottom" is the key by which FormMain_Resize, LayoutBottom and SetLedEnbale find
            // this bar.
            bottomBar.Name = "barBottom";
            bottomBar.Stretch = true;
            bottomBar.EqualButtonSize = false;
            bottomBar.Width = this.Width;
            bottomBar.DisplayMoreItemsOnMenu = true;
            bottomBar.BackgroundImage = GALROLOR.Properties.Resources.background;
            bottomBar.BackgroundImagePosition = eBackgroundImagePosition.Tile;
            dotNetBarManager1.Bars.Add(bottomBar);
            bottomBar.DockSide = eDockSide.Bottom;
            bottomBar.Width = this.Width - 10;

            // The usable width is split evenly among the labels. For example, a form 1250 wide
            // gives a bar 1240 wide, a panel width of 1230, and 410 per label. LayoutBottom later
            // recomputes this with 8 instead of 10.
            int panelwidth = bottomBar.Width - 10;
            LabelItem statusLabel = new LabelItem("lStatus");
            statusLabel.Text = "";
            statusLabel.PaddingTop = 2;
            statusLabel.PaddingLeft = 0;
            statusLabel.PaddingRight = 0;
            statusLabel.Width = panelwidth / 3;
            statusLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            statusLabel.ForeColor = Color.FromArgb(247, 222, 156);
            // The status label starts with the Fail image and empty text until FormMain_Load calls
            // SetLedEnbale(false).
            statusLabel.Image = GALROLOR.Properties.Resources.Fail;
            bottomBar.Items.Add(statusLabel);

            // Without this flag only "lStatus" exists on the bar, and LayoutBottom skips the other
            // two lookups to match.
            if (m_bIsBraviZoUser)
            {
                LabelItem lStatusCompany = new LabelItem("lStatusCompany");
                lStatusCompany.Text = "Shenzhen Bravizo Technology Co.,LTD";
                lStatusCompany.PaddingTop = 2;
                lStatusCompany.PaddingLeft = 0;
                lStatusCompany.PaddingRight = 0;
                lStatusCompany.Width = panelwidth / 3;
                lStatusCompany.TextAlignment = System.Drawing.StringAlignment.Center;
                lStatusCompany.ForeColor = Color.FromArgb(255, 255, 255);
                bottomBar.Items.Add(lStatusCompany);

                // Clicking this label reaches ItemClick as "llink", which hands its address to the
                // shell's default handler.
                LabelItem lLink = new LabelItem("llink");
                lLink.Text = "www.bravizotech.example";
                lLink.Font = new Font("Arial", 10, FontStyle.Underline);
                lLink.Cursor = Cursors.Hand;
                lLink.PaddingTop = 1;
                lLink.PaddingLeft = 0;
                lLink.PaddingRight = 0;
                lLink.Width = panelwidth / 3;
                lLink.TextAlignment = System.Drawing.StringAlignment.Far;
                lLink.ForeColor = Color.FromArgb(255, 255, 255);
                bottomBar.Items.Add(lLink);
            }

            dotNetBarManager1.SuspendLayout = false;
        }

        //设置菜单栏风格
        private void SetMenuColorScheme(ColorScheme scheme)
        {
            // Set main menu bar colors
            scheme.BarBackground = Color.FromArgb(91, 91, 91);
            // Background, menu, side and item fills all use the same grey, (91, 91, 91). Hot,
            // pressed and expanded text all use the gold (247, 222, 156) that also colours the
            // status label text.
            scheme.BarBackground2 = Color.Empty;
            scheme.MenuBackground = Color.FromArgb(91, 91, 91);
            scheme.MenuBackground2 = Color.Empty;
            scheme.MenuBarBackground = Color.FromArgb(91, 91, 91);
            scheme.MenuBarBackground2 = Color.Empty;
            scheme.MenuBorder = Color.Black;
            scheme.MenuSide = Color.FromArgb(91, 91, 91);
            scheme.MenuSide2 = Color.Empty;
            scheme.ItemBackground = Color.FromArgb(91, 91, 91);
            scheme.ItemBackground2 = Color.Empty;
            scheme.ItemText = Color.White;
            scheme.ItemHotBackground = Color.FromArgb(80, 80, 80);
            scheme.ItemHotBackground2 = Color.Empty;
            scheme.ItemHotBorder = Color.FromArgb(80, 80, 80);
            scheme.ItemHotText = Color.FromArgb(247, 222, 156);
            scheme.ItemPressedText = Color.FromArgb(247, 222, 156);
            scheme.ItemPressedBackground = Color.FromArgb(91, 91, 91);
            scheme.ItemPressedBackground2 = Color.Empty;
            scheme.ItemPressedBorder = Color.FromArgb(91, 91, 91);
            scheme.ItemExpandedText = Color.FromArgb(247, 222, 156);
            scheme.ItemExpandedBackground = Color.FromArgb(91, 91, 91);
            scheme.ItemExpandedBackground2 = Color.Empty;
            scheme.ItemExpandedShadow = Color.Empty;
            scheme.ItemExpandedBorder = Color.Black;
        }

        //菜单栏处理函数
        private void ItemClick(object sender, EventArgs e)
        {
            // The as-cast gives null when the sender is not a BaseItem, and the guard below then
            // ignores the click.
            BaseItem item = sender as BaseItem;

            // Ignore system items when in Office 2007 style mode since those items
            // are handled internally by the style.
            if (item == null || item.Name == "" || item.SystemItem == true)
                return;
            // Names not listed here, such as "mSystemSet", "mComPort", "lStatus" and
            // "lStatusCompany", fall through and do nothing.
            switch (item.Name)
            {
                case "mManualDevice":
                    ManualComPortDlg();      //弹出手工配置串口对话框
                    break;
                case "mShutPort":
                    ShutCommPort();      //关闭串口
                    break;
                case "mConfigSet":
                    // Passed by ref, so the dialog works on the live settings field rather than on
                    // a separate reference.
                    ShowConfigDlg(ref m_tCurSysConfig);      //打开配置界面
                    break;
                case "mAutoCheckDevice":
                    ShowAutoScanDlg();      //弹出自动配置串口对话框
                    break;
                case "mUserCfg":
                    ShowUserMgrDlg();       //弹出用户管理界面
                    break;
                case "llink":
                    System.Diagnostics.Process.Start(@"https://www.bravizotech.example");       //打开指定的URL地址
                    break;
            }
        }
        //调整底部状态栏遮罩
        public void LayoutBottom()
        {
            // This uses 8 as the margin where CreateToolbar used 10. For example, a bar 1240 wide
            // gives 1232, and each label becomes 410 wide.
            int panelwidth = dotNetBarManager1.Bars["barBottom"].Width - 8;
            // "llink" and "lStatusCompany" exist only when m_bIsBraviZoUser was true in
            // CreateToolbar. The flag must not change between the two calls, or the lookup finds
            // no item.
            if (m_bIsBraviZoUser)
            {
                LabelItem lLink = (LabelItem)dotNetBarManager1.Bars["barBottom"].Items["llink"];
                lLink.Width = panelwidth / 3;
            }

            LabelItem statusLabel = (LabelItem)dotNetBarManager1.Bars["barBottom"].Items["lStatus"];
            statusLabel.Width = panelwidth / 3;

            if (m_bIsBraviZoUser)
            {
                LabelItem lStatusCompany = (LabelItem)dotNetBarManager1.Bars["barBottom"].Items["lStatusCompany"];
                lStatusCompany.Width = panelwidth / 3;
            }
        }

        /// <summary>
        /// Every SetUIPoisition rectangle is given in the coordinates of the 1236 by 694 layout set
        /// just before, and the current client size is handed in first. The three top panels sit
        /// side by side in the band from y 42 to 252 (x 1 to 577, 583 to 887 and 893 to 1235). The
        /// counter strip runs from y 263 to 305 and the grid panel from y 308 to 668.
        /// </summary>
        public void LayoutPanel()
        {
            //上半屏幕
            HCUISet tUISet = new HCUISet();
            tUISet.SetMainUIWidthHeight(this.ClientSize.Width, this.ClientSize.Height);

            //在原始尺寸上调整的比例
            tUISet.SetMainUIOrgWidthHeight(1236, 694);
            tUISet.SetUIPoisition(1, 42, 576, 210, panelEx1);

            tUISet.SetUIPoisition(583, 42, 304, 210, panelEx2);
            tUISet.SetUIPoisition(893, 42, 342, 210, panelEx3);
            //下半屏幕

            //计数器
            tUISet.SetUIPoisition(1, 263, 1234, 42, panelEx4);
            //光线详情
            tUISet.SetUIPoisition(1, 308, 1235, 360, panelEx5);
        }

        /// <summary>
        /// One HCUISet is reused for all five panels. Each section must reset both the current and
        /// the reference size before its own SetUIPoisition calls, or its controls would be placed
        /// against the previous panel's sizes.
        /// </summary>
        public void ResizeControl()
        {
            /// 1，850nm，950nm，550nm框
            //in panelEx1
            HCUISet tUISet = new HCUISet();
            tUISet.SetMainUIWidthHeight(panelEx1.ClientSize.Width, panelEx1.ClientSize.Height);

            //在原始尺寸上调整的比例
            tUISet.SetMainUIOrgWidthHeight(576, 210);
            // In panelEx1 the column headings sit at y 8, and the 850, 550 and 940 rows start at y
            // 45, 99 and 154. Each row has, from left to right, a colour block, a name label, and
            // the Up, RT and Down labels at x 125, 275 and 420.
            tUISet.SetUIPoisition(125, 8, 132, 33, labelUP);

            tUISet.SetUIPoisition(275, 8, 132, 33, labelRT);
            tUISet.SetUIPoisition(421, 8, 132, 33, labelDOWN);
            tUISet.SetUIPoisition(20, 58, 24, 23, m_850Block);
            tUISet.SetUIPoisition(50, 55, 69, 33, m_850Lable);
            tUISet.SetUIPoisition(125, 45, 132, 46, m_850Up);
            tUISet.SetUIPoisition(275, 45, 132, 46, m_850RT);
            tUISet.SetUIPoisition(420, 45, 132, 46, m_850Down);

            tUISet.SetUIPoisition(20, 109, 24, 23, m_550Block);
            tUISet.SetUIPoisition(50, 106, 69, 33, m_550Lable);
            tUISet.SetUIPoisition(125, 99, 132, 46, m_550Up);
            tUISet.SetUIPoisition(275, 99, 132, 46, m_550RT);
            tUISet.SetUIPoisition(420, 99, 132, 46, m_550Down);

            tUISet.SetUIPoisition(20, 165, 24, 23, m_940Block);
            tUISet.SetUIPoisition(50, 165, 69, 33, m_940Lable);
            tUISet.SetUIPoisition(125, 154, 132, 46, m_940Up);
            tUISet.SetUIPoisition(275, 154, 132, 46, m_940RT);
            tUISet.SetUIPoisition(420, 154, 132, 46, m_940Down);

            //2，物料号调整
            //panelEx2
            tUISet.SetMainUIWidthHeight(panelEx2.ClientSize.Width, panelEx2.ClientSize.Height);

            //在原始尺寸上调整的比例
            tUISet.SetMainUIOrgWidthHeight(304, 211);
            tUISet.SetUIPoisition(2, 1, 298, 210, m_PlayMaterial);

            //3，积分调整
            //panelEx3
            tUISet.SetMainUIWidthHeight(panelEx3.ClientSize.Width, panelEx2.ClientSize.Height);

            //在原始尺寸上调整的比例
            tUISet.SetMainUIOrgWidthHeight(338, 210);
            tUISet.SetUIPoisition(3, 2, 335, 36, labelNGR);
            tUISet.SetUIPoisition(3, 36, 335, 33, m_FailNumber);
            tUISet.SetUIPoisition(3, 72, 335, 36, labelPSL);
            tUISet.SetUIPoisition(3, 105, 335, 33, m_SuccessNumber);
            tUISet.SetUIPoisition(3, 142, 335, 36, labelTal);
            tUISet.SetUIPoisition(3, 176, 335, 32, m_TotalNumber);

            //4，计数器计时器调整
            //in panelEx4
            tUISet.SetMainUIWidthHeight(panelEx4.ClientSize.Width, panelEx4.ClientSize.Height);
            //在原始尺寸上调整的比例
            tUISet.SetMainUIOrgWidthHeight(1234, 42);

            tUISet.SetUIPoisition(679, 1, 160, 38, Counter);
            tUISet.SetUIPoisition(864, 2, 160, 38, ResetConter);
            tUISet.SetUIPoisition(1049, 2, 160, 38, ExportExcel);


            //5,SPx8000回复数据显示,数据历史记录调整
            tUISet.SetMainUIWidthHeight(panelEx5.ClientSize.Width, panelEx5.ClientSize.Height);
            //在原始尺寸上调整的比例
            tUISet.SetMainUIOrgWidthHeight(1235, 360);
            tUISet.SetUIPoisition(4, 3, 1230, 336, LessonGridCtrl);
        }

        //窗口显示或改变大小时重新布局
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // A minimized window has no client area to lay out. The panels come first, because
            // ResizeControl scales from their new sizes.
            if (this.WindowState == FormWindowState.Minimized)
                return;
            // This also runs before FormMain_Load while the form is first being sized. That is why
            // the bottom bar check below is needed.
            LayoutPanel();
            ResizeControl();
            // The bottom bar exists only once FormMain_Load has run CreateToolbar.
            if (dotNetBarManager1.Bars["barBottom"] != null)
                LayoutBottom();
        }
        #endregion

        /// <summary>
        /// CreateToolbar must come first. Without the bars, SetLedEnbale would return early and the
        /// status label would never get its text.
        /// </summary>
        public void FormMain_Load(object sender, EventArgs e)
        {
            CreateToolbar();    //创建菜单栏
            SetRoleEnbale();    //启用用户管理权限
            // These repeat what ShowConfig already did in the constructor, so the rows reflect
            // m_tCurSysConfig as it stands at load time.
            Set850nmEnbale(m_tCurSysConfig.m_uTestItem850 == 1 ? true : false);     //启用850nm测试
            Set550nmEnbale(m_tCurSysConfig.m_uTestItem550 == 1 ? true : false);     //启用550nm测试
            Set940nmEnbale(m_tCurSysConfig.m_uTestItem940 == 1 ? true : false);     //启用940nm测试
            SetLedEnbale(false);    //初始状态，设置LED灯状态
            // This uses this.Width, so the column shares are computed from the form's size at load
            // time.
            HidGridColumns();       //隐藏/显示波长列
            StartTimeRunScanComm(true);     //开启定时处理函数
            m_tComDataMgr.InitComDataLoopThread();      //开启处理数据线程
            m_bIsInitFlag = true;       //是否初始化完成标志，true表示完成
            // Only mode 1 enables the Counter button. Every other mode leaves it disabled.
            if (m_tCurSysConfig.m_uTestMode == 1) CountButtonEnable(true);    //如果是计数模式，默认为启动状态
            else CountButtonEnable(false);      //否则关闭启动按键
        }

        public void CountButtonEnable(bool m_bIsEnable)      //计数器启动按键使能
        {
            if (m_bIsEnable)
                Counter.Enabled = true;
            else
                Counter.Enabled = false;
        }

        public void HidGridColumns()        //隐藏/显示波长列
        {
            int iEnbleColums = 0;       //需要使能的波长列数
            int iAllWidth = 0;
            // The 430 subtracted is fixed space kept for the other grid columns and borders. For
            // example, a form 1250 wide leaves 820 for the wavelength columns: 273 each with three
            // enabled, 410 with two, and 820 with one.
            int iListWidth = this.Width - 50 - 90 - 90 - 180 - 20;
            if (m_tCurSysConfig.m_uTestItem550 == 1) iEnbleColums++;
            if (m_tCurSysConfig.m_uTestItem850 == 1) iEnbleColums++;
            if (m_tCurSysConfig.m_uTestItem940 == 1) iEnbleColums++;
            // When no wavelength is enabled, the whole width is kept, but all three columns are
            // hidden below, so the value goes unused.
            if (iEnbleColums == 0) iAllWidth = iListWidth;
            else iAllWidth = iListWidth / iEnbleColums;
            // DataGridView rejects a FillWeight that is not above zero. A form narrower than 430
            // would give a negative share, so that case, and any share above 3000, becomes 100.
            if ((iAllWidth <= 0) || (iAllWidth > 3000)) iAllWidth = 100;        //防止出现异常
            // Column 1 follows the 550 nm setting, column 2 the 850 nm setting and column 3 the
            // 940 nm setting. A column is hidden only when its setting is 0, and it counts toward
            // iEnbleColums only when its setting is 1.
            if (m_tCurSysConfig.m_uTestItem550 == 0) LessonGridCtrl.Columns[1].Visible = false;
            else
            {
                LessonGridCtrl.Columns[1].Visible = true;
                LessonGridCtrl.Columns[1].FillWeight = iAllWidth;
            }
            if (m_tCurSysConfig.m_uTestItem850 == 0) LessonGridCtrl.Columns[2].Visible = false;
            else
            {
                LessonGridCtrl.Columns[2].Visible = true;
                LessonGridCtrl.Columns[2].FillWeight = iAllWidth;
            }
            if (m_tCurSysConfig.m_uTestItem940 == 0) LessonGridCtrl.Columns[3].Visible = false;
            else
            {
                LessonGridCtrl.Columns[3].Visible = true;
                LessonGridCtrl.Columns[3].FillWeight = iAllWidth;
            }
        }

        //启动850nm测试按键
        public void Set850nmEnbale(bool m_bEnable)
        {
            // When enabled, the row is coloured red and the Up and Down labels show the limits
            // with one decimal and a percent sign: 90 shows as "90.0%" and 12.34 as "12.3%". The
            // RT label is greyed and cleared in both branches, so a previous reading disappears
            // whenever the row is redrawn. Refresh repaints each control at once instead of
            // waiting for the message loop.
            if (m_bEnable)      //启动850nm测试
            {
                this.m_850Block.BackgroundStyle.BackColor = System.Drawing.Color.Red;
                this.m_850Block.Refresh();
                this.m_850Lable.ForeColor = System.Drawing.Color.Red;
                this.m_850Lable.Refresh();
                this.m_850Up.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                this.m_850Up.Refresh();
                this.m_850RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_850RT.Refresh();
                this.m_850Down.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                this.m_850Down.Refresh();
                this.m_850Up.Text = m_tCurSysConfig.m_uWaveLimitUp850.ToString("F1") + "%";
                this.m_850RT.Text = "";
                this.m_850Down.Text = m_tCurSysConfig.m_uWaveLimitDown850.ToString("F1") + "%";
            }
            else        //关闭850nm测试
            {
                this.m_850Block.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_850Block.Refresh();
                this.m_850Lable.ForeColor = System.Drawing.Color.Gray;
                this.m_850Lable.Refresh();
                this.m_850Up.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_850Up.Refresh();
                this.m_850RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_850RT.Refresh();
                this.m_850Down.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_850Down.Refresh();
                this.m_850Up.Text = "";
                this.m_850RT.Text = "";
                this.m_850Down.Text = "";
            }
        }

        //启动550nm测试按键
        public void Set550nmEnbale(bool m_bEnable)
        {
            // This follows the same steps as the 850 nm routine, in green, using the 550 nm limits
            // from m_tCurSysConfig.
            if (m_bEnable)      //启动550nm测试
            {
                this.m_550Block.BackgroundStyle.BackColor = System.Drawing.Color.Green;
                this.m_550Block.Refresh();
                this.m_550Lable.ForeColor = System.Drawing.Color.Green;
                this.m_550Lable.Refresh();
                this.m_550Up.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                this.m_550Up.Refresh();
                this.m_550RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_550RT.Refresh();
                this.m_550Down.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                this.m_550Down.Refresh();
                this.m_550Up.Text = m_tCurSysConfig.m_uWaveLimitUp550.ToString("F1") + "%";
                this.m_550RT.Text = "";
                this.m_550Down.Text = m_tCurSysConfig.m_uWaveLimitDown550.ToString("F1") + "%";
            }
            else        //关闭550nm测试
            {
                this.m_550Block.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_550Block.Refresh();
                this.m_550Lable.ForeColor = System.Drawing.Color.Gray;
                this.m_550Lable.Refresh();
                this.m_550Up.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_550Up.Refresh();
                this.m_550RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_550RT.Refresh();
                this.m_550Down.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_550Down.Refresh();
                this.m_550Up.Text = "";
                this.m_550RT.Text = "";
                this.m_550Down.Text = "";
            }
        }

        //启动940nm测试按键
        public void Set940nmEnbale(bool m_bEnable)
        {
            // This matches the 850 nm routine, but uses blue for the row colour.
            if (m_bEnable)      //启动940nm测试
            {
                this.m_940Block.BackgroundStyle.BackColor = System.Drawing.Color.Blue;
                this.m_940Block.Refresh();
                this.m_940Lable.ForeColor = System.Drawing.Color.Blue;
                this.m_940Lable.Refresh();
                this.m_940Up.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                this.m_940Up.Refresh();
                this.m_940RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_940RT.Refresh();
                this.m_940Down.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                this.m_940Down.Refresh();
                this.m_940Up.Text = m_tCurSysConfig.m_uWaveLimitUp940.ToString("F1") + "%";
                this.m_940RT.Text = "";
                this.m_940Down.Text = m_tCurSysConfig.m_uWaveLimitDown940.ToString("F1") + "%";
            }
            else        //关闭940nm测试
            {
                this.m_940Block.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_940Block.Refresh();
                this.m_940Lable.ForeColor = System.Drawing.Color.Gray;
                this.m_940Lable.Refresh();
                this.m_940Up.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_940Up.Refresh();
                this.m_940RT.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_940RT.Refresh();
                this.m_940Down.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
                this.m_940Down.Refresh();
                this.m_940Up.Text = "";
                this.m_940RT.Text = "";
                this.m_940Down.Text = "";
            }
        }

        //设置通讯状态指示
        /// <summary>
        /// Shows the link state on the bottom bar's "lStatus" label (the Success image and the port
        /// while the link is up, Fail while it is down), enables "Disconnect" only while it is up, and shows
        /// m_sComPortTip in the "Serial port:" item. Before CreateToolbar has run there are no
        /// bars, and nothing is shown.
        /// </summary>
        public void SetLedEnbale(bool m_bEnable)
        {
            // Called from FormMain_Load with false before any port is open. After that,
            // m_sComPortTip has to be set before a call with true so that the label and menu show
            // the port in use.
            Bar bottomBar = dotNetBarManager1.Bars["barBottom"];
            if (bottomBar == null)
                return;
            LabelItem statusLabel = (LabelItem)bottomBar.Items["lStatus"];
            // Bars[0] is the menu bar only because CreateToolbar adds it before the bottom bar.
            BaseItem mSystemSetItem = dotNetBarManager1.Bars[0].Items["mSystemSet"];
            if (m_bEnable)      //通讯正常
            {
                statusLabel.Text = "Device connected: " + m_sComPortTip;
                statusLabel.Image = GALROLOR.Properties.Resources.Success;
            }
            else        //通讯中断
            {
                statusLabel.Text = "Device disconnected";
                statusLabel.Image = GALROLOR.Properties.Resources.Fail;
            }
            // This keeps the Disconnect item enabled exactly while the link is shown as up.
            mSystemSetItem.SubItems["mShutPort"].Enabled = m_bEnable;
            mSystemSetItem.SubItems["mComPort"].Text = "Serial port:" + m_sComPortTip;
        }
    }
}
