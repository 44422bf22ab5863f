using System.Drawing;
using System.Windows.Forms;

namespace SkqExtensions
{
    /// <summary>Messages and questions shown to the operator, each in a small dialog of its own.</summary>
    public static class SkqMess
    {
        /// <summary>Shows <paramref name="text"/>; kind 1 is a notice, any other a warning.</summary>
        public static void Message(string text, int kind = 0, IWin32Window owner = null)
        {
            using (var dialog = Dialog("SkqMess", kind == 1 ? "提示" : "警告", TextLabel(text), false))
            {
                dialog.ShowDialog(owner);
            }
        }

        /// <summary>True when the operator answers OK.</summary>
        public static bool MessageOKCancel(string text)
        {
            using (var dialog = Dialog("SkqMess", "请确认", TextLabel(text), true))
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>A dialog holding <paramref name="body"/> above an OK button and, when asked, a Cancel button.</summary>
        internal static Form Dialog(string name, string title, Control body, bool cancel)
        {
            var form = new Form
            {
                Name = name,
                Text = title,
                ClientSize = new Size(380, 180),
                StartPosition = FormStartPosition.CenterScreen,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            if (cancel)
            {
                var no = new Button { Name = "ButCancel", Text = "取消", DialogResult = DialogResult.Cancel };
                buttons.Controls.Add(no);
                form.CancelButton = no;
            }
            var ok = new Button { Name = "ButOk", Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(ok);
            form.AcceptButton = ok;
            body.Dock = DockStyle.Fill;
            form.Controls.Add(body);
            form.Controls.Add(buttons);
            return form;
        }

        private static Label TextLabel(string text)
        {
            return new Label { Text = text, TextAlign = ContentAlignment.MiddleCenter };
        }
    }
}
