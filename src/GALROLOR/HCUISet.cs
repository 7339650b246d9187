using System;
using System.Windows.Forms;

namespace GALROLOR
{
    /// <summary>
    /// Places controls by their rectangle in the original layout, scaled to the current size of
    /// their container. Set the current size and the original size first, then call
    /// SetUIPoisition for each control laid out in that container.
    /// </summary>
    public class HCUISet
    {
        private int m_iCurWidth = 0;        //当前宽度
        private int m_iCurHeight = 0;       //当前高度
        private int m_iOrgWidth = 0;        //原始宽度
        private int m_iOrgHeight = 0;       //原始高度

        /// <summary>
        /// The size the container has now.
        /// </summary>
        public void SetMainUIWidthHeight(int m_iWidth, int m_iHeight)
        {
            m_iCurWidth = m_iWidth;
            m_iCurHeight = m_iHeight;
        }

        /// <summary>
        /// The size the container had when the rectangles were designed.
        /// </summary>
        public void SetMainUIOrgWidthHeight(int m_iWidth, int m_iHeight)
        {
            m_iOrgWidth = m_iWidth;
            m_iOrgHeight = m_iHeight;
        }

        /// <summary>
        /// Sets the control to the rectangle (x, y, w, h) of the original layout, scaled by the
        /// ratio of the current size to the original size, so at the original size the control
        /// gets exactly (x, y, w, h). Without an original size the rectangle is used unscaled.
        /// </summary>
        public void SetUIPoisition(int x, int y, int w, int h, Control m_tControl)
        {
            double dScaleX = 1.0, dScaleY = 1.0;
            if (m_tControl == null)
                return;
            if (m_iOrgWidth > 0) dScaleX = (double)m_iCurWidth / m_iOrgWidth;
            if (m_iOrgHeight > 0) dScaleY = (double)m_iCurHeight / m_iOrgHeight;
            m_tControl.SetBounds((int)Math.Round(x * dScaleX), (int)Math.Round(y * dScaleY),
                                 (int)Math.Round(w * dScaleX), (int)Math.Round(h * dScaleY));
        }
    }
}
