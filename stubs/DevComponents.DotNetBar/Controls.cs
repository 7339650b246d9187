// Stand-in for DevComponents.DotNetBar built on Windows Forms: the form, button, label and panel
// controls of the DevComponents.DotNetBar namespace.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    // A plain Form; the Office 2007 chrome is left to the window manager.
    public class Office2007Form : Form
    {
        // Hiding a modal form ends its ShowDialog. Under Mono that leaves the owner disabled;
        // ending it through DialogResult instead re-enables the owner, as Windows does.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && Modal && DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
        }
    }

    // Dock area of the original library; bars here dock straight onto the form, so this is a plain control.
    public class DockSite : Control { }

    public class ButtonX : Button
    {
        eButtonColor table;
        public ButtonX() { ColorTable = eButtonColor.Office2007WithBackground; }
        // Colour set of the button, shown as its background colour.
        public eButtonColor ColorTable
        {
            get => table;
            set
            {
                table = value;
                Color c = value switch
                {
                    eButtonColor.OrangeWithBackground => Color.FromArgb(255, 215, 150),
                    eButtonColor.Office2007WithBackground => Color.FromArgb(214, 230, 252),
                    eButtonColor.BlueWithBackground => Color.FromArgb(190, 215, 250),
                    eButtonColor.MagentaWithBackground => Color.FromArgb(240, 205, 240),
                    _ => Color.Empty,
                };
                if (c.IsEmpty) ResetBackColor(); else { BackColor = c; UseVisualStyleBackColor = false; }
            }
        }
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.StyleManagerControlled;
    }

    public class LabelX : Label
    {
        public LabelX()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            BackgroundStyle.StyleChanged += (s, e) => Invalidate();
        }
        // Background and borders; a non-empty BackgroundStyle.BackColor is painted over BackColor.
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        // Border colour used when BackgroundStyle has borders but no BorderColor.
        public Color SingleLineColor { get; set; } = SystemColors.ControlDark;
        // Horizontal alignment of the text, which is always centred vertically.
        public StringAlignment TextAlignment
        {
            get => ((int)TextAlign & 0x222) != 0 ? StringAlignment.Center : ((int)TextAlign & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Near;
            set => TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            StylePainter.Paint(e.Graphics, ClientRectangle, BackgroundStyle, Color.Empty, SingleLineColor);
        }
    }

    // A panel painted with an ElementStyle that shows its Text.
    public class PanelEx : Panel
    {
        bool over, down;
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            foreach (var s in new[] { Style, StyleMouseOver, StyleMouseDown }) s.StyleChanged += (o, e) => Invalidate();
        }
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; } = eDotNetBarStyle.Office2007;
        public ElementStyle Style { get; } = new ElementStyle();
        // Used instead of Style while the mouse is over the panel, if it has a back colour.
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        // Used instead of Style while a mouse button is down on the panel, if it has a back colour.
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        protected Color TextColor => Style.TextOr(ForeColor);
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            var s = down && !StyleMouseDown.Back.IsEmpty ? StyleMouseDown : over && !StyleMouseOver.Back.IsEmpty ? StyleMouseOver : Style;
            StylePainter.Paint(e.Graphics, ClientRectangle, s, CanvasColor, Color.Empty);
            PaintText(e.Graphics);
        }
        protected virtual void PaintText(Graphics g) =>
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, TextColor, StylePainter.Flags(Style.TextAlignment, Style.TextLineAlignment));
        internal void Hover(bool o, bool d) { if (o != over || d != down) { over = o; down = d; Invalidate(); } }
        protected override void OnMouseEnter(EventArgs e) { Hover(true, down); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { Hover(false, false); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { Hover(true, true); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { Hover(over, false); base.OnMouseUp(e); }
    }
}
