/*
 * Runs one background loop that drains instrument frames from HCMsgQueue, decodes an event code
 * and three 16-bit readings from each, and turns them into ResultStatus actions for the main
 * window's NotifyBackFun. Each pass applies any pending reset, drains the queue, serves the Count
 * button in test mode 1, then runs the handshake and link-timeout checks. Mode 0 judges on the
 * instrument's key frame (0x01), mode 1 on the window's counter press, and mode 2 automatically
 * from steady readings after a 0x81 event. Only m_bIsShakeHands and m_bResetFlag are written from
 * other threads; the remaining state is read and written on the loop thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using GALROLOR;
using HCMsgQueueSpace;

namespace DataDoWith
{
    /// <summary>
    /// The data-processing thread. It takes the instrument's data frames from HCMsgQueue, shakes
    /// hands with a newly opened port, judges samples in the configured test mode and hands every
    /// action to the main window's NotifyBackFun on the window's own thread.
    /// </summary>
    public class ComDataMsgMgr
    {
        const int QUERYINTERVAL = 500;          //握手查询间隔(ms)
        /// <summary>
        /// Compared against the time since the window's m_dLastTickCount; see CheckLinkTimeOut.
        /// </summary>
        const int LINKTIMEOUT = 3000;           //通讯超时(ms)

        private FormMain m_tMainWnd = null;     //主窗口
        private Thread m_tLoopThread = null;    //数据处理线程

        /// <summary>
        /// Volatile because LEDCommSucessNotify and ResetInitStatus write these from other threads
        /// while the loop thread reads them.
        /// </summary>
        private volatile bool m_bIsShakeHands = false;      //握手成功标识,true-已应答
        private volatile bool m_bResetFlag = false;         //复位请求(由UI线程设置)
        private bool m_bQuerySent = false;                  //已经发送过查询命令
        private int m_iLastQueryTick = 0;                   //最后一次查询的时间
        private bool m_bLinkLostSent = false;               //已通知通讯中断

        // 当前读数(十分之一百分比)
        private bool m_bHasReading = false;
        /// <summary>
        /// Raw readings in tenths of a percent, e.g. 875 means 87.5%; mode 1 judges these when
        /// Count is pressed.
        /// </summary>
        private ushort m_uCurA, m_uCurB, m_uCurC;

        // 自动计数模式(模式2)的样品状态
        private bool m_bSampleActive = false;   //0x81之后，结果未出
        private bool m_bHasPrev = false;        //有上一次读数
        /// <summary>
        /// Previous readings already scaled to percent, compared against m_uWaveOffset to decide
        /// steadiness.
        /// </summary>
        private float m_fPrevA, m_fPrevB, m_fPrevC;
        private uint m_uReadCount = 0;          //本样品读数次数
        private uint m_uPassRun = 0;            //连续稳定合格次数
        private uint m_uFailRun = 0;            //连续稳定超限次数

        public ComDataMsgMgr(FormMain m_tMainWnd)
        {
            this.m_tMainWnd = m_tMainWnd;
        }

        /// <summary>
        /// Starts the one background thread. It ends when the window closes.
        /// </summary>
        public void InitComDataLoopThread()
        {
            // A second call does nothing, so there is never more than one loop thread.
            if (m_tLoopThread != null)
                return;
            m_tLoopThread = new Thread(new ThreadStart(ComDataLoop));
            m_tLoopThread.IsBackground = true;      //后台线程，程序可以直接退出
            m_tLoopThread.Name = "ComDataMsgMgr";
            m_tLoopThread.Start();
        }

        /// <summary>
        /// The port was closed: the next connection shakes hands again and the sample in progress
        /// is forgotten.
        /// </summary>
        public void ResetInitStatus()
        {
            m_bIsShakeHands = false;
            m_bResetFlag = true;
        }

        /// <summary>
        /// The instrument answered the query: the link is up (action 0x92).
        /// </summary>
        public void LEDCommSucessNotify()
        {
            m_bIsShakeHands = true;
            NotifyAction(new ResultStatus() { m_uAction = 0x92 }, false);     //串口接收线程，不等待
        }

        //线程主循环
        private void ComDataLoop()
        {
            MsgNode tMsg = new MsgNode(0);
            while (!m_tMainWnd.IsDisposed && !m_tMainWnd.m_bCloseWndFlag)
            {
                // NotifyAction drops actions while the window has no handle, so the loop waits
                // here rather than losing them.
                if (!m_tMainWnd.IsHandleCreated)
                {
                    Thread.Sleep(20);
                    continue;
                }
                if (m_bResetFlag)
                {
                    // Cleared before the loop-owned state is reset, so a reset requested after
                    // this check survives to the next pass.
                    m_bResetFlag = false;
                    m_bQuerySent = false;
                    m_bLinkLostSent = false;
                    m_bHasReading = false;
                    m_bSampleActive = false;
                }

                bool bBusy = false;
                // Drains every queued frame before the handshake and timeout checks; tMsg is
                // reused for each frame.
                while (!m_tMainWnd.IsDisposed && HCMsgQueue.GetDataFromQueue(ref tMsg))
                {
                    bBusy = true;
                    // Frames taken while the window's comm flag is off are still removed from the
                    // queue, only not processed.
                    if (m_tMainWnd.m_bCommInitFlag)     //断开后到达的数据丢弃
                        DoWithDataFrame(tMsg.m_cDataBuf, tMsg.m_uLen);
                }

                //鼠标点击模式：计数按键
                if (m_tMainWnd.m_bCounterPressFlag && m_tMainWnd.m_tCurSysConfig.m_uTestMode == 1)
                {
                    m_tMainWnd.m_bCounterPressFlag = false;
                    // Without a current reading the press still counts, as NG with reason 3.
                    if (m_bHasReading)
                        JudgeAndNotify(0x02, true, m_uCurA, m_uCurB, m_uCurC);
                    else
                        JudgeAndNotify(0x02, false, 0, 0, 0);
                }

                ShakeHands();
                CheckLinkTimeOut();

                // Sleeps only on an idle pass, so a burst of frames is handled without delay.
                if (!bBusy)
                    Thread.Sleep(15);
            }
        }

        //握手：端口打开但仪器还没有应答时，每0.5秒查询一次
        private void ShakeHands()
        {
            HCCommPort.HCSerialPort tPort = m_tMainWnd.m_CommPort;
            if (m_bIsShakeHands || tPort == null || !tPort.Opened)
            {
                // Clearing this makes the first pass after the next port open send a query at
                // once.
                m_bQuerySent = false;
                return;
            }
            // QueryFlag is set when a query goes out; if the window has since cleared it, a frame
            // came in and the link is taken as up.
            if (m_bQuerySent && !m_tMainWnd.m_bQueryFlag)      //收到了数据帧
            {
                m_bIsShakeHands = true;
                return;
            }
            // The unchecked difference stays correct when TickCount wraps: last = int.MaxValue -
            // 100 and now = int.MinValue + 399 gives 500.
            if (m_bQuerySent && unchecked(Environment.TickCount - m_iLastQueryTick) < QUERYINTERVAL)
                return;
            // Set before QueryDevice so a reply that clears it during the call is not overwritten
            // afterwards.
            m_tMainWnd.m_bQueryFlag = true;
            m_bQuerySent = true;
            m_iLastQueryTick = Environment.TickCount;
            m_tMainWnd.QueryDevice();
        }

        //通讯超时：3秒没有收到数据
        private void CheckLinkTimeOut()
        {
            if (!m_tMainWnd.m_bTimeOutStartFlag)
            {
                // Re-arms the 0x91 notice for the next time the window starts the timeout watch.
                m_bLinkLostSent = false;
                return;
            }
            // 0x91 is sent once per outage.
            if (m_bLinkLostSent)
                return;
            if (unchecked(Environment.TickCount - (int)m_tMainWnd.m_dLastTickCount) > LINKTIMEOUT)
            {
                m_bLinkLostSent = true;
                NotifyAction(new ResultStatus() { m_uAction = 0x91 });
            }
        }

        //处理一个数据帧：ab 28 00 00 00 04 08 EV A B C CRC
        private void DoWithDataFrame(byte[] cBuf, uint uLen)
        {
            // Needs 15 bytes: header at 0 to 6, then big-endian event, A, B and C words at 7, 9,
            // 11 and 13.
            if (cBuf == null || uLen < 15)
                return;
            // Big-endian: bytes 0x03, 0x6B give 875.
            ushort uEvent = (ushort)((cBuf[7] << 8) | cBuf[8]);
            ushort uA = (ushort)((cBuf[9] << 8) | cBuf[10]);
            ushort uB = (ushort)((cBuf[11] << 8) | cBuf[12]);
            ushort uC = (ushort)((cBuf[13] << 8) | cBuf[14]);
            uint uMode = m_tMainWnd.m_tCurSysConfig.m_uTestMode;

            // Any other event code is ignored.
            switch (uEvent)
            {
                case 0x80:
                case 0x83:
                    NotifyAction(new ResultStatus() { m_uAction = (byte)uEvent });
                    break;
                // Starts a new sample: clears the reading, the previous values and both runs, so
                // mode 2 counts from zero.
                case 0x81:      //放入样品，开始新的测试
                    m_bHasReading = false;
                    m_bSampleActive = true;
                    m_bHasPrev = false;
                    m_uReadCount = 0;
                    m_uPassRun = 0;
                    m_uFailRun = 0;
                    NotifyAction(new ResultStatus() { m_uAction = 0x81 });
                    break;
                case 0x82:      //等待摆放样品
                    m_bHasReading = false;
                    NotifyAction(new ResultStatus() { m_uAction = 0x82 });
                    break;
                case 0x90:      //实时数据
                    m_bHasReading = true;
                    m_uCurA = uA;
                    m_uCurB = uB;
                    m_uCurC = uC;
                    // Live values are sent raw in tenths; judged results are divided by 10.
                    NotifyAction(new ResultStatus() { m_uAction = 0x90, m_fValueA = uA, m_fValueB = uB, m_fValueC = uC });
                    if (uMode == 2 && m_bSampleActive)
                        AutoCountReading(uA, uB, uC);
                    break;
                case 0x01:      //仪器按键
                    // The key frame is judged only in mode 0, using the readings carried in that
                    // frame.
                    if (uMode == 0)
                        JudgeAndNotify(0x01, true, uA, uB, uC);
                    break;
            }
        }

        //自动计数：稳定读数连续合格/超限计数
        private void AutoCountReading(ushort uA, ushort uB, ushort uC)
        {
            SysConfig tCfg = m_tMainWnd.m_tCurSysConfig;
            float fA = uA / 10f, fB = uB / 10f, fC = uC / 10f;
            // The first reading after 0x81 is never steady because there is no previous value yet.
            bool bSteady = m_bHasPrev;
            // Only enabled wavelengths are compared: previous 87.5, now 88.2, offset 1 gives a
            // change of 0.7, which is steady.
            if (tCfg.m_uTestItem550 == 1 && Math.Abs(fA - m_fPrevA) > tCfg.m_uWaveOffset) bSteady = false;
            if (tCfg.m_uTestItem850 == 1 && Math.Abs(fB - m_fPrevB) > tCfg.m_uWaveOffset) bSteady = false;
            if (tCfg.m_uTestItem940 == 1 && Math.Abs(fC - m_fPrevC) > tCfg.m_uWaveOffset) bSteady = false;
            m_bHasPrev = true;
            m_fPrevA = fA;
            m_fPrevB = fB;
            m_fPrevC = fC;
            m_uReadCount++;

            // An unsteady reading restarts both runs, but m_uReadCount keeps growing toward
            // m_uTotalNum.
            if (!bSteady)       //不稳定，重新计数
            {
                m_uPassRun = 0;
                m_uFailRun = 0;
            }
            else if (GetOverLimitBits(uA, uB, uC) == 0)
            {
                m_uPassRun++;
                m_uFailRun = 0;
            }
            else
            {
                m_uFailRun++;
                m_uPassRun = 0;
            }

            // With m_uPassNum 3, an unsteady first reading followed by three steady in-limit
            // readings ends the sample as PASS on the fourth; a limit of 0 ends it on the first
            // reading.
            if (m_uPassRun >= tCfg.m_uPassNum || m_uFailRun >= tCfg.m_uFailNum)
            {
                m_bSampleActive = false;
                JudgeAndNotify(0x03, true, uA, uB, uC);
            }
            else if (m_uReadCount >= tCfg.m_uTotalNum)
            {
                m_bSampleActive = false;
                JudgeAndNotify(0x03, false, 0, 0, 0);
            }
        }

        //超限的波长：0x01-550，0x02-850，0x04-940
        private byte GetOverLimitBits(ushort uA, ushort uB, ushort uC)
        {
            SysConfig tCfg = m_tMainWnd.m_tCurSysConfig;
            float fA = uA / 10f, fB = uB / 10f, fC = uC / 10f;
            byte bits = 0;
            // Limits are in percent, so a raw 875 becomes 87.5 and passes with limits 80 to 90.
            if (tCfg.m_uTestItem550 == 1 && (fA < tCfg.m_uWaveLimitDown550 || fA > tCfg.m_uWaveLimitUp550)) bits |= 0x01;
            if (tCfg.m_uTestItem850 == 1 && (fB < tCfg.m_uWaveLimitDown850 || fB > tCfg.m_uWaveLimitUp850)) bits |= 0x02;
            if (tCfg.m_uTestItem940 == 1 && (fC < tCfg.m_uWaveLimitDown940 || fC > tCfg.m_uWaveLimitUp940)) bits |= 0x04;
            return bits;
        }

        //判定并通知结果；记录已满时通知0x84
        private void JudgeAndNotify(byte uAction, bool bValid, ushort uA, ushort uB, ushort uC)
        {
            // A full record list yields 0x84, and neither count changes.
            if (m_tMainWnd.m_ExeclList.Count >= FormMain.MAXPOINTNUM)
            {
                NotifyAction(new ResultStatus() { m_uAction = 0x84 });
                return;
            }
            ResultStatus tStatus = new ResultStatus();
            tStatus.m_uAction = uAction;
            if (bValid)
            {
                tStatus.m_uTestStatus = GetOverLimitBits(uA, uB, uC);
                tStatus.m_uReson = (byte)(tStatus.m_uTestStatus == 0 ? 0 : 1);
                tStatus.m_fValueA = uA / 10f;
                tStatus.m_fValueB = uB / 10f;
                tStatus.m_fValueC = uC / 10f;
            }
            else
                tStatus.m_uReson = 3;       //没有有效读数
            // Only reason 0 counts as PASS; every result carries the running pass, fail and total
            // counts from the window.
            if (tStatus.m_uReson == 0)
            {
                tStatus.m_uResult = 1;
                m_tMainWnd.m_uSuccessTolNum++;
            }
            else
                m_tMainWnd.m_uFailTolNum++;
            tStatus.m_uPassNum = m_tMainWnd.m_uSuccessTolNum;
            tStatus.m_uFailNum = m_tMainWnd.m_uFailTolNum;
            tStatus.m_uTotalNum = tStatus.m_uPassNum + tStatus.m_uFailNum;
            NotifyAction(tStatus);
        }

        //在主窗口线程上调用NotifyBackFun；等待其完成，使结果按顺序进入列表
        private void NotifyAction(ResultStatus tStatus, bool bWait = true)
        {
            // Copied to a local so the null check and the call use the same delegate.
            FormMain.NotifyTestResult fun = m_tMainWnd.NotifyBackFun;
            if (fun == null || !m_tMainWnd.IsHandleCreated || m_tMainWnd.IsDisposed)
                return;
            try
            {
                MethodInvoker tCall = delegate { fun(ref tStatus); };
                // Invoke blocks the loop until the window has handled the action, keeping results
                // in order; BeginInvoke returns at once.
                if (bWait)
                    m_tMainWnd.Invoke(tCall);
                else
                    m_tMainWnd.BeginInvoke(tCall);
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }
    }
}
