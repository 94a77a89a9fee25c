using System.Drawing;
using System.Windows.Forms;

namespace Talmevik.Winform
{
    /// <summary>
    /// A dialog that hosts a control above an OK/Cancel button bar.
    /// </summary>
    public class frmModalDialog : Form
    {
        /// <summary>
        /// Shows the control in a modal dialog titled title; returns OK or Cancel as the user chose.
        /// </summary>
        public static DialogResult ShowControl(Control control, string title, bool showOk, bool showCancel)
        {
            using (var dialog = new frmModalDialog())
            {
                var buttons = new FlowLayoutPanel
                {
                    Dock = DockStyle.Bottom,
                    FlowDirection = FlowDirection.RightToLeft,
                    Height = 36,
                    Padding = new Padding(4)
                };
                var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Visible = showCancel };
                var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Visible = showOk };
                buttons.Controls.Add(btnCancel);
                buttons.Controls.Add(btnOk);
                dialog.Text = title;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MinimizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.ClientSize = new Size(control.Width, control.Height + buttons.Height);
                dialog.AcceptButton = showOk ? btnOk : null;
                dialog.CancelButton = btnCancel;
                control.Dock = DockStyle.Fill;
                dialog.Controls.Add(control);
                dialog.Controls.Add(buttons);
                var result = dialog.ShowDialog(Form.ActiveForm);
                // The caller reads the control after the dialog closes, so it is not disposed with it.
                dialog.Controls.Remove(control);
                return result;
            }
        }
    }
}
