// Stand-in for DevComponents.DotNetBar built on Windows Forms: the controls of the
// DevComponents.DotNetBar.Controls namespace (text box, check box, group panel, grid).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Border.StyleChanged += (s, e) => { if (!Border.BackColor.IsEmpty) BackColor = Border.BackColor; };
        }
        // Border style; its BackColor, when set, becomes the box's background.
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
        bool titleBox = true;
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
            content.MouseEnter += (s, e) => Hover(true, false);
            content.MouseLeave += (s, e) => Hover(false, false);
            Pad();
        }
        public bool DrawTitleBox { get => titleBox; set { titleBox = value; Invalidate(); } }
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
            if (titleBox) StylePainter.Fill(g, r, Style.BorderOr(ColorScheme.Part(eColorSchemePart.PanelBorder)), Color.Empty);
            TextRenderer.DrawText(g, Text, Font, r, titleBox ? Color.White : TextColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            if (ShowFocusRectangle && ContainsFocus) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, 1, 1));
        }
    }

    // DataGridView that highlights the headers of selected columns and can hide the select-all sign.
    public class DataGridViewX : DataGridView
    {
        bool highlight = true, sign = true;
        public bool HighlightSelectedColumnHeaders { get => highlight; set { highlight = value; Invalidate(); } }
        public bool SelectAllSignVisible { get => sign; set { sign = value; Invalidate(); } }
        // As on Windows, a read-only grid shows no row for a new record; Mono shows one.
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            if (ReadOnly) AllowUserToAddRows = false;
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (highlight && ColumnHeadersVisible) Invalidate(new Rectangle(0, 0, Width, ColumnHeadersHeight));
        }
        bool ColumnSelected(int col)
        {
            if (SelectionMode == DataGridViewSelectionMode.FullRowSelect) return SelectedRows.Count > 0;
            foreach (DataGridViewCell c in SelectedCells) if (c.ColumnIndex == col) return true;
            return false;
        }
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex != -1) return;
            var r = e.CellBounds;
            if (e.ColumnIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                if (sign)
                    using (var b = new SolidBrush(SystemColors.ControlDark))
                        e.Graphics.FillPolygon(b, new[] { new Point(r.Right - 4, r.Bottom - 12), new Point(r.Right - 4, r.Bottom - 4), new Point(r.Right - 12, r.Bottom - 4) });
                e.Handled = true;
            }
            else if (highlight && ColumnSelected(e.ColumnIndex))
            {
                e.PaintBackground(e.ClipBounds, false);
                using (var b = new SolidBrush(Color.FromArgb(120, 255, 200, 90))) e.Graphics.FillRectangle(b, r);
                e.PaintContent(e.ClipBounds);
                e.Handled = true;
            }
        }
    }

    public class DataGridViewButtonXColumn : DataGridViewButtonColumn { }
}
