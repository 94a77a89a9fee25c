/*
 * Switches a summary control's seven grids (medications, histories, diagnoses, procedures,
 * pathology, immunisations, reactions) between showing current items only and showing current plus
 * historical items. It also reloads the control's data while keeping the rows the user ticked.
 * Each grid pairs a current list, such as Prescriptions, with a history list, such as
 * HistoryMedications, and a binding source; items are matched across them by their GUID property.
 * RefreshMedinetData records the ticked GUIDs in _selectedItems before reinitializing the control.
 * In event-summary mode it then rebuilds the helper control and reapplies the history state
 * through ShowHideFullHistory before AutoSelectItem runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClinNet.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace PCEHR.Adaptor
{
    public partial class SummaryInfoCtrl : UserControl
    {
        /// <summary>
        /// Passing _displayFullHistoryText merges each history list into its current list and
        /// rebinds the grid. Passing any other text drops the history items the user left unticked.
        /// Both paths finish with UpdateUI.
        /// </summary>
        private void ShowHideFullHistory(string stringDescription)
        {
            // Only an exact match with _displayFullHistoryText takes the merge path; every other
            // value, including null or _hideFullHistoryText, takes the removal path below.
            if (stringDescription == _displayFullHistoryText)
            {
                // A history item is added only when no current item has the same GUID, so repeated
                // calls add nothing new. For example, current {A} merged with history {A, B} gives
                // {A, B}, and a second call leaves it at {A, B}.
                foreach (var item in HistoryMedications)
                {
                    if (!Prescriptions.Any(x => x.PRESCRIPTIONGUID == item.PRESCRIPTIONGUID))
                    {
                        Prescriptions.Add(item);
                    }
                }
                // ToList gives the binding source a new list rather than Prescriptions itself, so
                // later edits to Prescriptions reach the grid only when the source is rebound or
                // refilled, as the removal path does.
                prescriptionBindingSource.DataSource = Prescriptions.ToList();
                foreach (var item in OldHistories)
                {
                    if (!Histories.Any(x => x.HISTORYGUID == item.HISTORYGUID))
                    {
                        Histories.Add(item);
                    }
                }
                historyBindingSource.DataSource = Histories.ToList();

                foreach (var item in HistoryDiagnosis)
                {
                    // Diagnoses and procedures hold History objects and are matched on
                    // HISTORYGUID, the same key as the histories grid.
                    if (!Diagnosiss.Any(x => x.HISTORYGUID == item.HISTORYGUID))
                    {
                        Diagnosiss.Add(item);
                    }
                }
                diagnosisBindingSource.DataSource = Diagnosiss.ToList();

                foreach (var item in HistoryProcedures)
                {
                    if (!Procedures.Any(x => x.HISTORYGUID == item.HISTORYGUID))
                    {
                        Procedures.Add(item);
                    }
                }
                procedureBindingSource.DataSource = Procedures.ToList();

                foreach (var item in HistoryPathologies)
                {
                    if (!Pathologys.Any(x => x.PATHOLOGYGUID == item.PATHOLOGYGUID))
                    {
                        Pathologys.Add(item);
                    }
                }
                pathologyBindingSource.DataSource = Pathologys.ToList();

                foreach (var item in HistoryImmunisations)
                {
                    if (!Immunisations.Any(x => x.IMMUNISATIONGUID == item.IMMUNISATIONGUID))
                    {
                        Immunisations.Add(item);
                    }
                }
                immunisationBindingSource.DataSource = Immunisations.ToList();

                foreach (var item in HistoryReactions)
                {
                    if (!Reactions.Any(x => x.REACTIONGUID == item.REACTIONGUID))
                    {
                        Reactions.Add(item);
                    }
                }
                reactionBindingSource.DataSource = Reactions.ToList();
            }
            else
            {
                // Removal reads the grid's current rows, so it works on what the user sees and
                // ticked. An item goes only if it is unticked and also in the history list. For
                // example, with history {B, C} and rows A unticked, B ticked and C unticked, only
                // C is removed, and A stays because it is a current item.
                if (grdImmunisation.Rows.Count > 0)
                {
                    foreach (var row in grdImmunisation.Rows)
                    {
                        // The static Equals treats a null Select value as not equal to true, so an
                        // empty cell counts as unticked instead of throwing.
                        if (row.IsDataRow && !Equals(row.Cells["Select"].Value, true))
                        {
                            // Rows whose ListObject is not an Immunisation give null here and are
                            // skipped by the check below.
                            var item = row.ListObject as Immunisation;
                            if (item != null && HistoryImmunisations.Where(i => i.IMMUNISATIONGUID == item.IMMUNISATIONGUID).Count() > 0)
                            {
                                Immunisations.Remove(item);
                            }
                        }
                    }
                }
                // When the binding source already holds a List<Immunisation>, such as the copy set
                // by the merge path, that same instance is cleared and refilled with the current
                // items. Otherwise Immunisations is assigned directly.
                var immunisations = immunisationBindingSource.DataSource as List<Immunisation>;
                if (immunisations == null)
                {
                    immunisationBindingSource.DataSource = Immunisations;
                }
                else
                {
                    immunisations.Clear();
                    immunisations.AddRange(Immunisations);
                }

                if (grdMedication.Rows.Count > 0)
                {
                    foreach (var row in grdMedication.Rows)
                    {
                        if (row.IsDataRow && !Equals(row.Cells["Select"].Value, true))
                        {
                            var item = row.ListObject as Prescription;
                            // Medications are matched on PRESCRIPTIONGUID, so an unticked
                            // prescription is removed only if the same GUID exists in
                            // HistoryMedications.
                            if (item != null && HistoryMedications.Where(h => h.PRESCRIPTIONGUID == item.PRESCRIPTIONGUID).Count() > 0)
                            {
                                Prescriptions.Remove(item);
                            }
                        }
                    }
                }
                var prescriptions = prescriptionBindingSource.DataSource as List<Prescription>;
                if (prescriptions == null)
                {
                    prescriptionBindingSource.DataSource = Prescriptions;
                }
                else
                {
                    prescriptions.Clear();
                    prescriptions.AddRange(Prescriptions);
                }

                if (grdHistory.Rows.Count > 0)
                {
                    foreach (var row in grdHistory.Rows)
                    {
                        if (row.IsDataRow && !Equals(row.Cells["Select"].Value, true))
                        {
                            var item = row.ListObject as History;
                            // The histories grid is checked against OldHistories, not against the
                            // diagnosis or procedure history lists, even though all three hold
                            // History objects.
                            if (item != null && OldHistories.Where(h => h.HISTORYGUID == item.HISTORYGUID).Count() > 0)
                            {
                                Histories.Remove(item);
                            }
                        }
                    }
                }
                var histories = historyBindingSource.DataSource as List<History>;
                if (histories == null)
                {
                    historyBindingSource.DataSource = Histories;
                }
                else
                {
                    histories.Clear();
                    histories.AddRange(Histories);
                }

                if (grdDiagnosis.Rows.Count > 0)
                {
                    foreach (var row in grdDiagnosis.Rows)
                    {
                        if (row.IsDataRow && !Equals(row.Cells["Select"].Value, true))
                        {
                            var item = row.ListObject as History;
                            if (item != null && HistoryDiagnosis.Where(h => h.HISTORYGUID == item.HISTORYGUID).Count() > 0)
                            {
                                Diagnosiss.Remove(item);
                            }
                        }
                    }
                    var diagnosis = diagnosisBindingSource.DataSource as List<History>;
                    if (diagnosis == null)
                    {
                        diagnosisBindingSource.DataSource = Diagnosiss;
                    }
                    else
                    {
                        diagnosis.Clear();
                        diagnosis.AddRange(Diagnosiss);
                    }
                }

                if (grdProcedure.Rows.Count > 0)
                {
                    foreach (var row in grdProcedure.Rows)
                    {
                        if (row.IsDataRow && !Equals(row.Cells["Select"].Value, true))
                        {
                            var item = row.ListObject as History;
                            if (item != null && HistoryProcedures.Where(h => h.HISTORYGUID == item.HISTORYGUID).Count() > 0)
                            {
                                Procedures.Remove(item);
                            }
                        }
                    }
                    var procedures = procedureBindingSource.DataSource as List<History>;
                    if (procedures == null)
                    {
                        procedureBindingSource.DataSource = Procedures;
                    }
                    else
                    {
                        procedures.Clear();
                        procedures.AddRange(Procedures);
                    }
                }

                if (grdPathology.Rows.Count > 0)
                {
                    foreach (var row in grdPathology.Rows)
                    {
                        if (row.IsDataRow && !Equals(row.Cells["Select"].Value, true))
                        {
                            var item = row.ListObject as Pathology;
                            // Pathology rows disabled by grdPathology_InitializeRow have Select
                            // forced to false, so any that came from HistoryPathologies are
                            // removed here.
                            if (item != null && HistoryPathologies.Where(h => h.PATHOLOGYGUID == item.PATHOLOGYGUID).Count() > 0)
                            {
                                Pathologys.Remove(item);
                            }
                        }
                    }
                    var pathologys = pathologyBindingSource.DataSource as List<Pathology>;
                    if (pathologys == null)
                    {
                        pathologyBindingSource.DataSource = Pathologys;
                    }
                    else
                    {
                        pathologys.Clear();
                        pathologys.AddRange(Pathologys);
                    }
                }

                if (grdReaction.Rows.Count > 0)
                {
                    foreach (var row in grdReaction.Rows)
                    {
                        if (row.IsDataRow && !Equals(row.Cells["Select"].Value, true))
                        {
                            var item = row.ListObject as Reaction;
                            if (item != null && HistoryReactions.Where(h => h.REACTIONGUID == item.REACTIONGUID).Count() > 0)
                            {
                                Reactions.Remove(item);
                            }
                        }
                    }
                    var reactions = reactionBindingSource.DataSource as List<Reaction>;
                    if (reactions == null)
                    {
                        reactionBindingSource.DataSource = Reactions;
                    }
                    else
                    {
                        reactions.Clear();
                        reactions.AddRange(Reactions);
                    }
                }
            }
            UpdateUI();
        }

        /// <summary>
        /// Reloads the control's data and restores its view, showing the wait cursor for the whole
        /// run. The argument is the current text of the history button, which decides which history
        /// state is reapplied in event-summary mode.
        /// </summary>
        public void RefreshMedinetData(string btnDisplayHistoryEntryText)
        {
            this.Cursor = Cursors.WaitCursor;

            // Ticked GUIDs must be read from the grids before the data is cleared and the control
            // is reinitialized, so that _selectedItems holds the user's choices from before the
            // reload.
            CatchSelectedItems();
            SendDocumentInfo.ClearData();

            // The control is reinitialized with the same event-summary flag and document, and with
            // the final flag true.
            InitialLizeSummaryInfoCtrl(_isEventSummary, SendDocumentInfo, true);

            if (_isEventSummary)
            {
                // A fresh helper control is built from only the patient of the current document,
                // with the final flag false; the one it replaces is disposed.
                if (_historyEntryCtrl != null)
                    _historyEntryCtrl.Dispose();
                _historyEntryCtrl = new SummaryInfoCtrl();
                _historyEntryCtrl.InitialLizeSummaryInfoCtrl(_isEventSummary, new SendDocument { Patient = SendDocumentInfo.Patient }, false);

                // The button text is inverted before the call. If the button shows
                // _displayFullHistoryText, _hideFullHistoryText is passed and the unticked history
                // items are removed. Any other button text passes _displayFullHistoryText, and the
                // history is merged back in.
                ShowHideFullHistory(btnDisplayHistoryEntryText == _displayFullHistoryText ? _hideFullHistoryText : _displayFullHistoryText);
            }
            // Runs in both modes after the reload, and in event-summary mode after the history
            // state has been reapplied.
            AutoSelectItem();
            if (!_isEventSummary)
            {
                RefreshExcludeStatementControlStatus();
            }

            // The cursor is set back to Arrow only at the end of a run that completes.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Gives each statement combo WithoutNoneKnowstatement when its grid has at least one item,
        /// and NoneKnowstatement when its lists are empty.
        /// </summary>
        private void RefreshExcludeStatementControlStatus()
        {
            InitComboboxDataSource(cboImmunisation, Immunisations.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
            // The medical-history combo covers three grids, so it gets NoneKnowstatement only when
            // diagnoses, procedures and histories are all empty.
            InitComboboxDataSource(cboMedicalHistory, (Diagnosiss.Any() || Procedures.Any() || Histories.Any()) ? WithoutNoneKnowstatement : NoneKnowstatement);
            InitComboboxDataSource(cboMedications, Prescriptions.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
            InitComboboxDataSource(cboReactionsReason, Reactions.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
        }

        private void CatchSelectedItems()
        {
            // A new list is built on every call, so GUIDs from an earlier capture are discarded.
            // GUIDs from all seven grids share this one list, and a GUID ticked in two grids
            // appears twice.
            _selectedItems = new List<System.Guid>();
            if (grdMedication.Rows.Count > 0)
            {
                foreach (var row in grdMedication.Rows)
                {
                    // Select is unboxed directly to bool, so a ticked row is one whose cell holds
                    // true. Rows whose ListObject is not a Prescription are skipped by the null
                    // check below.
                    if (row != null && row.IsDataRow && (bool)row.Cells["Select"].Value)
                    {
                        var item = row.ListObject as Prescription;
                        if (item != null) _selectedItems.Add(item.PRESCRIPTIONGUID);
                    }
                }
            }
            if (grdHistory.Rows.Count > 0)
            {
                foreach (var row in grdHistory.Rows)
                {
                    if (row != null && row.IsDataRow && (bool)row.Cells["Select"].Value)
                    {
                        var item = row.ListObject as History;
                        if (item != null) _selectedItems.Add(item.HISTORYGUID);
                    }
                }
            }
            if (grdDiagnosis.Rows.Count > 0)
            {
                foreach (var row in grdDiagnosis.Rows)
                {
                    if (row != null && row.IsDataRow && (bool)row.Cells["Select"].Value)
                    {
                        var item = row.ListObject as History;
                        if (item != null) _selectedItems.Add(item.HISTORYGUID);
                    }
                }
            }
            if (grdProcedure.Rows.Count > 0)
            {
                foreach (var row in grdProcedure.Rows)
                {
                    if (row != null && row.IsDataRow && (bool)row.Cells["Select"].Value)
                    {
                        var item = row.ListObject as History;
                        if (item != null) _selectedItems.Add(item.HISTORYGUID);
                    }
                }
            }
            if (grdReaction.Rows.Count > 0)
            {
                foreach (var row in grdReaction.Rows)
                {
                    if (row != null && row.IsDataRow && (bool)row.Cells["Select"].Value)
                    {
                        var item = row.ListObject as Reaction;
                        if (item != null) _selectedItems.Add(item.REACTIONGUID);
                    }
                }
            }
            if (grdPathology.Rows.Count > 0)
            {
                foreach (var row in grdPathology.Rows)
                {
                    if (row != null && row.IsDataRow && (bool)row.Cells["Select"].Value)
                    {
                        var item = row.ListObject as Pathology;
                        if (item != null) _selectedItems.Add(item.PATHOLOGYGUID);
                    }
                }
            }
            if (grdImmunisation.Rows.Count > 0)
            {
                foreach (var row in grdImmunisation.Rows)
                {
                    if (row != null && row.IsDataRow && (bool)row.Cells["Select"].Value)
                    {
                        var item = row.ListObject as Immunisation;
                        if (item != null) _selectedItems.Add(item.IMMUNISATIONGUID);
                    }
                }
            }
        }

        /// <summary>
        /// Called by the grid for each pathology row it sets up. A row with a non-empty FileType is
        /// unticked and its Select cell disabled, so the user cannot tick it.
        /// </summary>
        private void grdPathology_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A null FileType leaves the row as the grid set it up. An empty string does the same
            // through the check below.
            if (e.Row.Cells["FileType"].Value == null) return;
            if (!string.IsNullOrEmpty(e.Row.Cells["FileType"].Value.ToString()))
            {
                e.Row.Cells["Select"].Value = false;
                e.Row.Cells["Select"].Activation = Activation.Disabled;
            }
        }

        /// <summary>
        /// The click only delegates to ImportProgress.
        /// </summary>
        private void btnImportProgress_Click(object sender, EventArgs e)
        {
            ImportProgress();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not on the
            // finalizer path, and the base control is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
