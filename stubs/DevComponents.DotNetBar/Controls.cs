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
                BackColor = value == eButtonColor.OrangeWithBackground ? Color.FromArgb(255, 215, 150) : Color.FromArgb(214, 230, 252);
                UseVisualStyleBackColor = false;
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
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Style.StyleChanged += (o, e) => Invalidate();
        }
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; } = eDotNetBarStyle.Office2007;
        public ElementStyle Style { get; } = new ElementStyle();
        // Styles for the mouse over and down on the panel; the panel is always painted with Style.
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        protected Color TextColor => Style.TextOr(ForeColor);
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            StylePainter.Paint(e.Graphics, ClientRectangle, Style, CanvasColor, Color.Empty);
            PaintText(e.Graphics);
        }
        protected virtual void PaintText(Graphics g) =>
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, TextColor, StylePainter.Flags(Style.TextLineAlignment));
    }
}
