// Stand-in for DevComponents.DotNetBar built on Windows Forms: DotNetBarManager, Bar and the bar
// items, shown on the manager's ParentForm as a MenuStrip/ToolStrip holding real ToolStripItems.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    // Owns the bars of a form and raises ItemClick for every item clicked on them.
    public class DotNetBarManager : Component
    {
        Form form, suspended;
        public DotNetBarManager(IContainer container) { Bars = new BarCollection(this); container?.Add(this); }

        // Form the docked bars are shown on; bars appear only once this is set.
        public Form ParentForm
        {
            get => form;
            set
            {
                if (form == value) return;
                foreach (var b in Bars) b.Hide();
                form = value;
                foreach (var b in Bars) b.UpdateDock();
            }
        }
        public BarCollection Bars { get; }
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.Office2007;
        public eMenuDropShadow MenuDropShadow { get; set; }
        // While true, layout of ParentForm (and so of its bars) is suspended.
        public bool SuspendLayout
        {
            get => suspended != null;
            set
            {
                if (value && suspended == null && form != null) { suspended = form; form.SuspendLayout(); }
                else if (!value && suspended != null) { var f = suspended; suspended = null; f.ResumeLayout(true); }
            }
        }
        public event EventHandler ItemClick;
        internal void OnItemClick(BaseItem item) => ItemClick?.Invoke(item, EventArgs.Empty);

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var b in Bars) b.Hide();
            base.Dispose(disposing);
        }
    }

    // A list of bars or items, indexed by position or by Name (null when no such name).
    public abstract class NamedCollection<T> : IEnumerable<T>
    {
        protected readonly List<T> list = new List<T>();
        protected abstract string NameOf(T x);
        public T this[int index] => list[index];
        public T this[string name] => list.Find(x => NameOf(x) == name);
        internal int Count => list.Count;
        public IEnumerator<T> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class BarCollection : NamedCollection<Bar>
    {
        readonly DotNetBarManager owner;
        internal BarCollection(DotNetBarManager owner) { this.owner = owner; }
        protected override string NameOf(Bar b) => b.Name;
        public int Add(Bar bar) { list.Add(bar); bar.manager = owner; bar.UpdateDock(); return list.Count - 1; }
    }

    // A menu bar or toolbar; in a manager with a ParentForm and a DockSide it is a ToolStrip docked on the form.
    public class Bar
    {
        internal DotNetBarManager manager;
        internal ToolStrip strip;
        readonly string text;
        string name = "";
        eDockSide dock;
        int width = 100;

        public Bar(string text) { this.text = text ?? ""; Items = new ItemCollection(this); }

        public string Name { get => name; set { name = value ?? ""; if (strip != null) strip.Name = name; } }
        public ItemCollection Items { get; }
        // A menu bar is a MenuStrip (the form's MainMenuStrip when docked at the top); set before docking.
        public bool MenuBar { get; set; }
        // Docked strips always span the form's width.
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.Office2007;
        public bool EqualButtonSize { get; set; }
        // Colours of the bar and its menus, read each time the bar paints.
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public eDockSide DockSide { get => dock; set { dock = value; UpdateDock(); } }
        // Width of the shown strip, or the last width set while not shown.
        public int Width { get => strip?.Width ?? width; set { width = value; if (strip != null) strip.Width = value; } }
        // Whether items that do not fit go to an overflow menu; set before docking.
        public bool DisplayMoreItemsOnMenu { get; set; } = true;
        // Tiled behind the bar's items.
        public Image BackgroundImage { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }

        internal void UpdateDock()
        {
            var form = manager?.ParentForm;
            if (form == null || dock == eDockSide.None) { Hide(); return; }
            if (strip == null)
            {
                strip = MenuBar ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, CanOverflow = DisplayMoreItemsOnMenu };
                strip.Name = name; strip.Text = text;
                strip.Renderer = new BarRenderer(this);
                foreach (var item in Items) item.Attach(strip.Items, MenuBar);
            }
            strip.Dock = dock == eDockSide.Top ? DockStyle.Top : DockStyle.Bottom;
            if (strip.Parent != form) form.Controls.Add(strip);
            if (strip is MenuStrip ms && dock == eDockSide.Top) form.MainMenuStrip = ms;
        }

        internal void Hide()
        {
            if (strip == null) return;
            // Form.MainMenuStrip is left as it is: Mono's setter cannot take null.
            strip.Parent?.Controls.Remove(strip);
            foreach (var item in Items) item.Detach();
            strip.Dispose();
            strip = null;
        }
    }

    public class ItemCollection : NamedCollection<BaseItem>
    {
        readonly object owner;
        internal ItemCollection(object owner) { this.owner = owner; }
        protected override string NameOf(BaseItem i) => i.Name;

        public int Add(BaseItem item)
        {
            list.Add(item);
            item.owner = owner;
            var target = owner is Bar b ? b.strip?.Items : ((owner as BaseItem)?.tsi as ToolStripDropDownItem)?.DropDownItems;
            if (target != null) item.Attach(target, !(owner is Bar bar) || bar.MenuBar);
            return list.Count - 1;
        }
    }

    // An item of a bar or menu. Each property set is copied at once to the ToolStripItem shown for it.
    public abstract class BaseItem
    {
        internal object owner;
        internal ToolStripItem tsi;
        ToolStripSeparator sep;
        readonly string name;
        string text;
        bool enabled = true, group;
        Image image;
        int width;
        Cursor cursor;

        protected BaseItem(string name, string text) { this.name = name ?? ""; this.text = text ?? ""; SubItems = new ItemCollection(this); }

        public string Name => name;
        public string Text { get => text; set { text = value ?? ""; Sync(); } }
        public bool Enabled { get => enabled; set { enabled = value; Sync(); } }
        // True only for items the library adds itself; this stand-in adds none.
        public bool SystemItem => false;
        public ItemCollection SubItems { get; }
        public Image Image { get => image; set { image = value; Sync(); } }
        // Fixed width in pixels; 0 sizes the item to its content.
        public int Width { get => width; set { width = value; Sync(); } }
        public bool BeginGroup { get => group; set { group = value; Sync(); } }
        public Cursor Cursor { get => cursor; set { cursor = value; Sync(); } }

        Bar ContainerBar => owner as Bar ?? (owner as BaseItem)?.ContainerBar;
        protected abstract ToolStripItem CreateToolStripItem(bool inMenu);

        internal void Attach(ToolStripItemCollection target, bool inMenu)
        {
            if (target.Count > 0) target.Add(sep = new ToolStripSeparator());
            var t = tsi = CreateToolStripItem(inMenu);
            t.Click += (s, e) => ContainerBar?.manager?.OnItemClick(this);
            t.MouseEnter += (s, e) => { if (cursor != null && t.Owner != null) t.Owner.Cursor = cursor; };
            t.MouseLeave += (s, e) => { if (cursor != null && t.Owner != null) t.Owner.Cursor = Cursors.Default; };
            if (t is ToolStripDropDownItem dd)
            {
                // Mono does not hand the bar's renderer down to drop-downs, so it is given here.
                EventHandler apply = (s, e) =>
                {
                    var r = ContainerBar?.strip?.Renderer;
                    if (r != null) dd.DropDown.Renderer = r;
                    dd.DropDown.DropShadowEnabled = ContainerBar?.manager?.MenuDropShadow != eMenuDropShadow.Hide;
                };
                apply(null, null);
                dd.DropDownOpening += apply;
                foreach (var sub in SubItems) sub.Attach(dd.DropDownItems, true);
            }
            target.Add(t);
            Sync();
        }

        internal void Detach() { foreach (var sub in SubItems) sub.Detach(); tsi = null; sep = null; }

        // Copies the item's properties to its ToolStripItem, if shown.
        protected virtual void Sync()
        {
            var t = tsi;
            if (t == null) return;
            t.Name = name; t.Text = text; t.Enabled = enabled; t.Image = image;
            t.ImageScaling = ToolStripItemImageScaling.None;
            if (sep != null) sep.Available = group;
            if (width <= 0) { t.AutoSize = true; return; }
            // Measured by hand: Mono's GetPreferredSize gives 0 once AutoSize is off.
            int h = Math.Max(image?.Height ?? 0, TextRenderer.MeasureText(text.Length > 0 ? text : " ", t.Font).Height);
            t.AutoSize = false;
            t.Size = new Size(width, h + t.Padding.Vertical + 4);
        }
    }

    // A clickable item: a menu entry (with a drop-down for its SubItems) or a toolbar button.
    public class ButtonItem : BaseItem
    {
        public ButtonItem(string name, string text) : base(name, text) { }
        protected override ToolStripItem CreateToolStripItem(bool inMenu) =>
            inMenu ? new ToolStripMenuItem() : new ToolStripDropDownButton { ShowDropDownArrow = SubItems.Count > 0 };
    }

    // A text and image label on a bar; clicks on it raise the manager's ItemClick too.
    public class LabelItem : BaseItem
    {
        Color fore;
        Font font;
        StringAlignment align;
        int pl, pt, pr;
        public LabelItem(string name) : base(name, "") { }

        public Color ForeColor { get => fore; set { fore = value; Sync(); } }
        public Font Font { get => font; set { font = value; Sync(); } }
        public StringAlignment TextAlignment { get => align; set { align = value; Sync(); } }
        public int PaddingLeft { get => pl; set { pl = value; Sync(); } }
        public int PaddingTop { get => pt; set { pt = value; Sync(); } }
        public int PaddingRight { get => pr; set { pr = value; Sync(); } }

        protected override ToolStripItem CreateToolStripItem(bool inMenu) => new ToolStripLabel();
        protected override void Sync()
        {
            var t = tsi;
            if (t == null) return;
            t.ForeColor = fore;
            if (font != null) t.Font = font;
            t.Padding = new Padding(pl, pt, pr, 0);
            t.TextAlign = t.ImageAlign = align == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : align == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            base.Sync();
        }
    }

    // Paints a bar and its menus with the bar's ColorScheme and BackgroundImage.
    class BarRenderer : ToolStripProfessionalRenderer
    {
        readonly Bar bar;
        public BarRenderer(Bar bar) { this.bar = bar; RoundedEdges = false; }
        ColorScheme S => bar.ColorScheme;

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            var r = new Rectangle(Point.Empty, e.ToolStrip.Size);
            bool menu = e.ToolStrip is ToolStripDropDown, mb = bar.MenuBar && !S.MenuBarBackground.IsEmpty;
            Color c = menu ? S.MenuBackground : mb ? S.MenuBarBackground : S.BarBackground;
            if (c.IsEmpty) base.OnRenderToolStripBackground(e);
            else StylePainter.Fill(e.Graphics, r, c, menu ? S.MenuBackground2 : mb ? S.MenuBarBackground2 : S.BarBackground2);
            var img = bar.BackgroundImage;
            if (menu || img == null) return;
            using (var b = new TextureBrush(img)) e.Graphics.FillRectangle(b, r);
        }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (!(e.ToolStrip is ToolStripDropDown))
            {
                if (bar.BackgroundImage == null && S.BarBackground.IsEmpty && S.MenuBarBackground.IsEmpty) base.OnRenderToolStripBorder(e);
            }
            else if (S.MenuBorder.IsEmpty) base.OnRenderToolStripBorder(e);
            else using (var p = new Pen(S.MenuBorder)) e.Graphics.DrawRectangle(p, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
        }
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            if (S.MenuSide.IsEmpty) base.OnRenderImageMargin(e);
            else StylePainter.Fill(e.Graphics, e.AffectedBounds, S.MenuSide, S.MenuSide2, 0);
        }
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            var it = e.Item;
            bool expanded = it.Pressed && it is ToolStripMenuItem m && m.HasDropDownItems, hot = it.Selected && it.Enabled;
            var (c, c2, border) = expanded ? (S.ItemExpandedBackground, S.ItemExpandedBackground2, S.ItemExpandedBorder)
                : it.Pressed ? (S.ItemPressedBackground, S.ItemPressedBackground2, S.ItemPressedBorder)
                : hot ? (S.ItemHotBackground, S.ItemHotBackground2, S.ItemHotBorder) : (S.ItemBackground, S.ItemBackground2, Color.Empty);
            if (c.IsEmpty) { base.OnRenderMenuItemBackground(e); return; }
            var r = it.IsOnDropDown ? new Rectangle(2, 0, it.Width - 4, it.Height) : new Rectangle(Point.Empty, it.Size);
            StylePainter.Fill(e.Graphics, r, c, c2);
            if (!border.IsEmpty) using (var p = new Pen(border)) e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
        }
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item is ToolStripMenuItem it)
            {
                Color back = S.MenuBackground.IsEmpty ? S.BarBackground : S.MenuBackground, c = S.ItemText;
                if (!it.Enabled) c = c.IsEmpty || back.IsEmpty ? c : Color.FromArgb((c.R + back.R) / 2, (c.G + back.G) / 2, (c.B + back.B) / 2);
                else if (it.Pressed) c = it.HasDropDownItems ? S.ItemExpandedText : S.ItemPressedText;
                else if (it.Selected) c = S.ItemHotText;
                if (!c.IsEmpty) e.TextColor = c;
            }
            base.OnRenderItemText(e);
        }
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (!S.ItemText.IsEmpty) e.ArrowColor = S.ItemText;
            base.OnRenderArrow(e);
        }
    }
}
