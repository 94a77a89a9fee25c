/*
 * Builds a modal patient search dialog in code on each SearchPatient call and returns the patient
 * the user picks. The dialog has a surname box with a Search button, a read-only grid and OK and
 * Cancel buttons. Every search runs FindPatients over the contacts held by CoreCommon's
 * CoreContext and rebinds the grid to the new list. The grid's current row when the dialog closes
 * with OK is the result. The form and its controls are disposed when the method returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talmevik.Core.Dal;

namespace Talmevik.Core.Gui
{
    /// <summary>
    /// Finds contacts of the clinic's records through a search dialog.
    /// </summary>
    public class ContactSearchService
    {
        private static readonly ContactSearchService _instance = new ContactSearchService();

        public static ContactSearchService Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Lists the patients whose surname starts with text (any case) and lets the user search
        /// again; returns the chosen patient, or null when the dialog is cancelled.
        /// </summary>
        public Patient SearchPatient(string text)
        {
            using (var form = new Form())
            {
                // The passed text fills the box and is searched once before the dialog is shown.
                var txtSurname = new TextBox { Text = text, Location = new Point(70, 10), Width = 250 };
                var btnSearch = new Button { Text = "Search", Location = new Point(330, 8) };
                var pnlTop = new Panel { Dock = DockStyle.Top, Height = 40 };
                pnlTop.Controls.Add(new Label { Text = "Surname", Location = new Point(8, 13), AutoSize = true });
                pnlTop.Controls.Add(txtSurname);
                pnlTop.Controls.Add(btnSearch);
                var grdPatients = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    RowHeadersVisible = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                    MultiSelect = false,
                    AutoGenerateColumns = false
                };
                // With AutoGenerateColumns off only these five columns appear, each bound to a
                // Patient property by name.
                grdPatients.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "SurName", HeaderText = "Surname", Width = 140 });
                grdPatients.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FirstName", HeaderText = "First name", Width = 140 });
                // "d" shows the date in the current culture's short format; a null Dob leaves the
                // cell empty.
                grdPatients.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Dob", HeaderText = "DOB", Width = 90, DefaultCellStyle = { Format = "d" } });
                grdPatients.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Gender", HeaderText = "Sex", Width = 50 });
                // The cell shows the text of HI's ToString, the IHI number.
                grdPatients.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "HI", HeaderText = "IHI", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                // Clicking a button that carries a DialogResult closes the modal form with that
                // result.
                var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
                pnlButtons.Controls.Add(btnCancel);
                pnlButtons.Controls.Add(btnOk);

                // Each search replaces DataSource with a new list instead of filtering the old
                // one.
                Action search = () => grdPatients.DataSource = FindPatients(txtSurname.Text);
                btnSearch.Click += (s, e) => search();
                txtSurname.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        // Keeps the Enter key from also being handled by the text box itself.
                        e.SuppressKeyPress = true;
                        search();
                    }
                };
                grdPatients.CellDoubleClick += (s, e) =>
                {
                    // RowIndex is -1 on the header row, so double-clicking a column header neither
                    // accepts nor closes the dialog.
                    if (e.RowIndex >= 0)
                    {
                        form.DialogResult = DialogResult.OK;
                    }
                };

                form.Text = "Search Patient";
                form.ClientSize = new Size(640, 400);
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                // Escape cancels. No AcceptButton is set, so Enter in the surname box only
                // searches.
                form.CancelButton = btnCancel;
                // Docking is laid out from the last control added, so the two panels take their
                // edges first and the Fill grid gets the space left between them.
                form.Controls.Add(grdPatients);
                form.Controls.Add(pnlTop);
                form.Controls.Add(pnlButtons);
                search();
                // OK with an empty grid has no current row and so also returns null.
                if (form.ShowDialog(Form.ActiveForm) != DialogResult.OK || grdPatients.CurrentRow == null)
                {
                    return null;
                }
                // The bound item is the Patient object from the list FindPatients returned.
                return grdPatients.CurrentRow.DataBoundItem as Patient;
            }
        }

        private static List<Patient> FindPatients(string surname)
        {
            // Null is searched as "", and StartsWith("") is true, so an empty box lists every
            // patient that has a surname.
            surname = (surname ?? string.Empty).Trim();
            // OfType drops Staff and Doctor records and patients with no surname are skipped;
            // archived and deceased patients are listed like the rest.
            return CoreCommon.Instance.CoreContext.Contacts.OfType<Patient>()
                .Where(p => p.SurName != null && p.SurName.StartsWith(surname, StringComparison.OrdinalIgnoreCase))
                .OrderBy(p => p.SurName).ThenBy(p => p.FirstName).ToList();
        }
    }
}
