/*
 * Shows a patient's earlier progress notes in a grid. Setting Controller reloads the rows from
 * GetOldProgress and tags each row with its Progress. Moving the selection shows that note, as RTF
 * or plain text, in a bottom panel that stays hidden until VisiblePanel is called.
 * SelectedProgress returns the ticked rows, but ticks can only be made once VisibleSelectColumn
 * has shown the check-box column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClinNet.ClinNetController;
using ClinNet.DAL;

namespace ClinNet.Controls
{
    /// <summary>
    /// Lists a patient's earlier progress notes. The select column and the panel that shows the
    /// current note are hidden until VisibleSelectColumn and VisiblePanel are called.
    /// </summary>
    public class OldProgressCtrl : UserControl
    {
        private readonly DataGridView grdProgress;
        private readonly DataGridViewCheckBoxColumn colSelect;
        private readonly Panel pnlNote;
        private readonly RichTextBox txtNote;
        /// <summary>
        /// Null means no patient is shown and the grid is empty.
        /// </summary>
        private ClinicalController _controller;

        public OldProgressCtrl()
        {
            Size = new Size(640, 420);
            colSelect = new DataGridViewCheckBoxColumn { Name = "Select", HeaderText = "Select", Width = 50, Visible = false };
            grdProgress = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false
            };
            // The select column is added first, so row values start with its check-box value.
            grdProgress.Columns.Add(colSelect);
            grdProgress.Columns.Add(new DataGridViewTextBoxColumn { Name = "VisitDate", HeaderText = "Visit date", Width = 120, ReadOnly = true });
            grdProgress.Columns.Add(new DataGridViewTextBoxColumn { Name = "Note", HeaderText = "Note", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, ReadOnly = true });
            grdProgress.SelectionChanged += grdProgress_SelectionChanged;
            txtNote = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };
            pnlNote = new Panel { Dock = DockStyle.Bottom, Height = 160, Visible = false };
            pnlNote.Controls.Add(txtNote);
            Controls.Add(grdProgress);
            // The grid is added before the bottom panel, so the panel takes its strip at the
            // bottom first and the grid fills what is left.
            Controls.Add(pnlNote);
        }

        /// <summary>
        /// Setting the controller lists its patient's earlier notes.
        /// </summary>
        public ClinicalController Controller
        {
            get { return _controller; }
            set
            {
                _controller = value;
                // Rows are cleared before the null check, so setting null empties the grid.
                grdProgress.Rows.Clear();
                if (_controller == null)
                {
                    return;
                }
                foreach (var progress in _controller.GetOldProgress())
                {
                    // Each row holds an unticked box, the visit date in general short
                    // date-and-time form (blank when it has none), and the note flattened to one
                    // line.
                    var index = grdProgress.Rows.Add(false, progress.VISIT_DATE.HasValue ? progress.VISIT_DATE.Value.ToString("g") : string.Empty, ToPlainText(progress.NOTES));
                    // The row's Tag keeps the Progress, so the selection and the ticks can be
                    // mapped back to their notes.
                    grdProgress.Rows[index].Tag = progress;
                }
            }
        }

        /// <summary>
        /// The ticked notes, in the order listed.
        /// </summary>
        public List<Progress> SelectedProgress
        {
            get
            {
                // Commits a check-box edit still in progress, so a tick the user has just clicked
                // is counted.
                grdProgress.EndEdit();
                return grdProgress.Rows.Cast<DataGridViewRow>()
                    .Where(r => true.Equals(r.Cells[colSelect.Index].Value))
                    .Select(r => (Progress)r.Tag).ToList();
            }
        }

        public void VisiblePanel()
        {
            pnlNote.Visible = true;
        }

        public void VisibleSelectColumn()
        {
            colSelect.Visible = true;
        }

        private void grdProgress_SelectionChanged(object sender, EventArgs e)
        {
            // With no current row the panel is emptied.
            var progress = grdProgress.CurrentRow == null ? null : grdProgress.CurrentRow.Tag as Progress;
            SetNote(txtNote, progress == null ? null : progress.NOTES);
        }

        private static string ToPlainText(string notes)
        {
            using (var rtf = new RichTextBox())
            {
                SetNote(rtf, notes);
                // Line breaks become spaces, so a note of two paragraphs shows on one grid line.
                return rtf.Text.Replace("\r", " ").Replace("\n", " ").Trim();
            }
        }

        private static void SetNote(RichTextBox box, string notes)
        {
            // Text that begins with the RTF header, even after leading white space, is loaded as
            // RTF. Anything else is shown as plain text, and null shows as empty.
            if (notes != null && notes.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
            {
                box.Rtf = notes;
            }
            else
            {
                box.Text = notes ?? string.Empty;
            }
        }
    }
}
