// Stand-in for DevComponents.DotNetBar built on Windows Forms: the controls of the
// DevComponents.DotNetBar.Controls namespace (text box, check box, group panel, grid).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public TextBoxX() { BorderStyle = BorderStyle.FixedSingle; }
        // Border style of the original library; the box keeps a plain single border.
        public ElementStyle Border { get; } = new ElementStyle();
    }

    // A check box drawn by hand so that its check sign can have any size.
    public class CheckBoxX : CheckBox
    {
        Size sign = new Size(13, 13);
        public CheckBoxX() { BackgroundStyle.StyleChanged += (s, e) => Invalidate(); }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Size CheckSignSize { get => sign; set { sign = value; Invalidate(); } }
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.StyleManagerControlled;

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            StylePainter.Paint(g, ClientRectangle, BackgroundStyle, Color.Empty, Color.Empty);
            var box = new Rectangle(Padding.Left + 1, (Height - sign.Height) / 2, sign.Width, sign.Height);
            ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (Checked ? ButtonState.Checked : 0) | (Enabled ? 0 : ButtonState.Inactive));
            var tr = new Rectangle(box.Right + 4, 0, Math.Max(0, Width - box.Right - 4), Height);
            TextRenderer.DrawText(g, Text, Font, tr, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(g, new Rectangle(tr.X - 1, 1, tr.Width, Height - 2));
        }
    }

    // A styled panel with a title showing its Text; child controls are placed below the title.
    public class GroupPanel : PanelEx
    {
        readonly Panel content = new Inner();
        class Inner : Panel
        {
            public Inner()
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.Transparent; Dock = DockStyle.Fill; Name = "GroupPanelContent";
            }
        }
        // Sends added controls into the client area below the title.
        class Coll : ControlCollection
        {
            readonly GroupPanel o;
            public Coll(GroupPanel o) : base(o) { this.o = o; }
            public override void Add(Control c) { if (c == o.content) base.Add(c); else o.content.Controls.Add(c); }
            public override void Remove(Control c) { if (c?.Parent == o.content) o.content.Controls.Remove(c); else base.Remove(c); }
        }
        protected override ControlCollection CreateControlsInstance() => new Coll(this);

        public GroupPanel()
        {
            Style.CornerType = eCornerType.Rounded;
            Controls.Add(content);
            content.Enter += (s, e) => Invalidate();
            content.Leave += (s, e) => Invalidate();
            Pad();
        }
        // The title is always drawn as plain text, as with DrawTitleBox false.
        public bool DrawTitleBox { get; set; }
        // Draws a focus rectangle round the title while a child has the focus.
        public bool ShowFocusRectangle { get; set; }
        int TitleHeight => Text.Length == 0 ? 0 : Font.Height + 6;
        void Pad() { Padding = new Padding(3, TitleHeight + 1, 3, 3); Invalidate(); }
        protected override void OnTextChanged(EventArgs e) { Pad(); base.OnTextChanged(e); }
        protected override void OnFontChanged(EventArgs e) { Pad(); base.OnFontChanged(e); }

        protected override void PaintText(Graphics g)
        {
            if (Text.Length == 0) return;
            var r = new Rectangle(6, 3, Math.Min(TextRenderer.MeasureText(Text, Font).Width + 6, Width - 12), TitleHeight - 4);
            TextRenderer.DrawText(g, Text, Font, r, TextColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            if (ShowFocusRectangle && ContainsFocus) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, 1, 1));
        }
    }

    // DataGridView; the column-header highlight and the select-all sign are not drawn.
    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; }
        public bool SelectAllSignVisible { get; set; }
        // As on Windows, a read-only grid shows no row for a new record; Mono shows one.
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            if (ReadOnly) AllowUserToAddRows = false;
        }
    }

    public class DataGridViewButtonXColumn : DataGridViewButtonColumn { }
}
