/*
 * Provides three fixed-size ring buffers in static fields: one of MsgNode messages, and a normal
 * and a fast queue of CmdNode commands, each with its own In and Out index. Put writes at In and
 * Get reads at Out, and both indices wrap at BUFFERSIZE. Constructing an HCMsgQueue resets all six
 * indices and refills every slot, which drops anything already queued, so it belongs before any
 * Put or Get. Only message puts clone the data array; command puts store the node as given.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace HCMsgQueueSpace
{
    /// <summary>
    /// m_uLen is kept apart from the array size, so it can record how many bytes of the buffer are
    /// in use, and it starts at 0.
    /// </summary>
    public struct MsgNode
    {
        public byte[] m_cDataBuf;
        public uint m_uLen;

        public MsgNode(uint m_uSize)
        {
            m_uLen = 0;
            m_cDataBuf = new byte[m_uSize];
        }
    }

    public struct CmdNode
    {
        public byte[] m_cDataBuf;
        public uint m_uLen;

        public CmdNode(uint m_uSize)
        {
            m_uLen = 0;
            m_cDataBuf = new byte[m_uSize];
        }
    }
    public class HCMsgQueue
    {
        /// <summary>
        /// Each message slot gets a 20-byte buffer and each command slot a 230-byte buffer.
        /// </summary>
        const uint MSGSIZE = 20;

        /// <summary>
        /// BUFFERSIZE is the slot count of every queue; because one slot stays free, each queue
        /// holds at most 19 entries.
        /// </summary>
        public const uint BUFFERSIZE = 20;
        public const uint CMDBUFFERSIZE = 230;

        private static MsgNode[] m_tMsgQueue = new MsgNode[BUFFERSIZE];

        private static CmdNode[] m_tCmdQueue = new CmdNode[BUFFERSIZE];

        private static CmdNode[] m_tCmdFastQueue = new CmdNode[BUFFERSIZE];

        private static uint m_uQueueIn;
        private static uint m_uQueueOut;
        private static uint m_uCmdQueueIn;
        private static uint m_uCmdQueueOut;
        private static uint m_uCmdFastQueueIn = 0;
        private static uint m_uCmdFastQueueOut = 0;

        public HCMsgQueue()
        {
            m_uQueueIn = 0;
            m_uQueueOut = 0;

            m_uCmdQueueIn = 0;
            m_uCmdQueueOut = 0;

            m_uCmdFastQueueIn = 0;
            m_uCmdFastQueueOut = 0;

            // These preallocated buffers are only placeholders; each Put replaces the whole node
            // in its slot.
            for (int i = 0; i < BUFFERSIZE; i++)
            {
                m_tMsgQueue[i] = new MsgNode(MSGSIZE);
            }

            for (int i = 0; i < BUFFERSIZE; i++)
            {
                m_tCmdQueue[i] = new CmdNode(CMDBUFFERSIZE);
            }

            for (int i = 0; i < BUFFERSIZE; i++)
            {
                m_tCmdFastQueue[i] = new CmdNode(CMDBUFFERSIZE);
            }

        }


        /// <summary>
        /// In == Out means empty, so each queue keeps one slot free: when the next In would reach
        /// Out the queue is full and the new entry is dropped, and the unread ones stay.
        /// </summary>
        public static void PutDataIntoQueue(MsgNode m_tCurMsgQueue)
        {
            // Example: with In at 19 and Out at 0, (19 + 1) % 20 is 0, which equals Out, so the
            // queue is full and the call returns.
            if ((m_uQueueIn + 1) % BUFFERSIZE == m_uQueueOut) return;       //队列已满
            // Without this, the struct copy would share its array with the caller, and later
            // writes by the caller would change the queued message.
            m_tCurMsgQueue.m_cDataBuf = (byte[])m_tCurMsgQueue.m_cDataBuf.Clone();     //保存数据副本
            m_tMsgQueue[m_uQueueIn] = m_tCurMsgQueue;
            m_uQueueIn++;
            // Wraps the index: after slot 19 the next write goes to slot 0.
            if (m_uQueueIn >= BUFFERSIZE) m_uQueueIn = 0;
            Trace.WriteLine("Put In Queue Num Is " + m_uQueueIn.ToString());
        }


        public static bool GetDataFromQueue(ref MsgNode m_tCurMsgQueue)
        {
            bool isdata = false;
            // Equal indices mean the queue is empty; the method then returns false and leaves the
            // ref argument unchanged.
            if (m_uQueueIn != m_uQueueOut)
            {
                // The slot is not cleared, so the node handed back still shares its array with the
                // slot until a later Put overwrites it.
                m_tCurMsgQueue = m_tMsgQueue[m_uQueueOut];
                m_uQueueOut++;
                if (m_uQueueOut >= BUFFERSIZE) m_uQueueOut = 0;
                isdata = true;
                Trace.WriteLine("Get Out Queue Num Is " + m_uQueueOut.ToString());
            }
            return isdata;
        }


        public static void PutFastCmdIntoQueue(CmdNode m_tCurMsgQueue)
        {
            if ((m_uCmdFastQueueIn + 1) % BUFFERSIZE == m_uCmdFastQueueOut) return;       //队列已满
            // No clone is made here, so the queued command shares its byte array with the caller's
            // node.
            m_tCmdFastQueue[m_uCmdFastQueueIn] = m_tCurMsgQueue;
            m_uCmdFastQueueIn++;
            if (m_uCmdFastQueueIn >= BUFFERSIZE) m_uCmdFastQueueIn = 0;
            Trace.WriteLine("Put In Queue Num Is " + m_uCmdFastQueueIn.ToString());
        }

        public static bool GetFastCmdFromQueue(ref CmdNode m_tCurMsgQueue)
        {
            bool isdata = false;
            if (m_uCmdFastQueueIn != m_uCmdFastQueueOut)
            {
                m_tCurMsgQueue = m_tCmdFastQueue[m_uCmdFastQueueOut];
                m_uCmdFastQueueOut++;
                if (m_uCmdFastQueueOut >= BUFFERSIZE) m_uCmdFastQueueOut = 0;
                isdata = true;
                Trace.WriteLine("Get Out Queue Num Is " + m_uCmdFastQueueOut.ToString());
            }
            return isdata;
        }

        public static void PutCmdIntoQueue(CmdNode m_tCurMsgQueue)
        {
            // Same full test as the message queue: the new command is dropped and those already
            // queued stay.
            if ((m_uCmdQueueIn + 1) % BUFFERSIZE == m_uCmdQueueOut) return;       //队列已满
            m_tCmdQueue[m_uCmdQueueIn] = m_tCurMsgQueue;
            m_uCmdQueueIn++;
            if (m_uCmdQueueIn >= BUFFERSIZE) m_uCmdQueueIn = 0;
            Trace.WriteLine("Put In Queue Num Is " + m_uCmdQueueIn.ToString());
        }


        public static bool GetCmdFromQueue(ref CmdNode m_tCurMsgQueue)
        {
            bool isdata = false;
            // This queue is read separately from the fast one, so the order between the two is
            // left to the callers.
            if (m_uCmdQueueIn != m_uCmdQueueOut)
            {
                m_tCurMsgQueue = m_tCmdQueue[m_uCmdQueueOut];
                m_uCmdQueueOut++;
                if (m_uCmdQueueOut >= BUFFERSIZE) m_uCmdQueueOut = 0;
                isdata = true;
                Trace.WriteLine("Get Out Queue Num Is " + m_uCmdQueueOut.ToString());
            }
            return isdata;
        }
    }
}
