// Stand-in for DevComponents.DotNetBar built on Windows Forms: MessageBoxEx shows a small modal
// Form (one Label for the text, one Button per choice) instead of the system message box.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public static class MessageBoxEx
    {
        // Kept for compatibility; the button captions are always the English ones.
        public static bool UseSystemLocalizedString { get; set; } = true;

        // Shows the box modally (ShowDialog, no owner) and returns the result of the button pressed.
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var f = new MessageBoxExForm(text, caption, buttons, icon))
            {
                var r = f.ShowDialog();
                return Array.IndexOf(f.Results, r) >= 0 ? r : ((Button)f.CancelButton).DialogResult;
            }
        }
    }

    // The dialog shown by MessageBoxEx.Show.
    public class MessageBoxExForm : Form
    {
        readonly Icon icon;
        internal readonly DialogResult[] Results;

        public MessageBoxExForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon kind)
        {
            Name = "MessageBoxEx";
            Text = caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            icon = kind == MessageBoxIcon.Error ? SystemIcons.Error : kind == MessageBoxIcon.Warning ? SystemIcons.Warning
                : kind == MessageBoxIcon.Information ? SystemIcons.Information : kind == MessageBoxIcon.Question ? SystemIcons.Question : null;

            int left = icon != null ? 60 : 16;
            Size ts = TextRenderer.MeasureText(text ?? "", Font, new Size(420, 0), TextFormatFlags.WordBreak);
            var label = new Label
            {
                Name = "MessageText", Text = text ?? "", AutoSize = false, TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(left, 16), Size = new Size(ts.Width + 8, Math.Max(32, ts.Height + 4))
            };
            Controls.Add(label);

            // OK, or OK and Cancel.
            var choices = Results = buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel } : new[] { DialogResult.OK };
            const int bw = 88, bh = 28, gap = 8;
            int width = Math.Max(label.Right + 16, choices.Length * (bw + gap) + 24);
            width = Math.Max(width, TextRenderer.MeasureText(Text, SystemFonts.CaptionFont).Width + 80);
            int top = label.Bottom + 16, x = width - 16 - choices.Length * (bw + gap) + gap;
            foreach (var r in choices)
            {
                var b = new Button { Text = r.ToString(), Name = "Button" + r, DialogResult = r, Size = new Size(bw, bh), Location = new Point(x, top) };
                Controls.Add(b);
                x += bw + gap;
                if (AcceptButton == null) AcceptButton = b;
                CancelButton = b;
            }
            ClientSize = new Size(width, top + bh + 14);
        }

        protected override void OnShown(EventArgs e) { base.OnShown(e); ((Button)AcceptButton).Focus(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (icon != null) e.Graphics.DrawIcon(icon, 16, 16);
        }
    }
}
