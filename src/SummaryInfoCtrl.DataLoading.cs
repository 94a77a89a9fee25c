/*
 * Builds the content of a clinical summary document from database records and from the rows ticked
 * in the control's grids. InitData empties the six item lists except pathology, then
 * GetMedinetData reloads reactions, pathology, immunisations, prescriptions, histories, diagnoses
 * and procedures for the patient in SendDocumentInfo, filtered by _isEventSummary and isNewly.
 * InitStatus picks each combo box's statement list by whether its section has items, and
 * AutoSelectItem ticks grid rows whose GUID is in _selectedItems. RemoveUnCheckedItems copies the
 * ticked rows back into SendDocumentInfo, along with the combo notes or the clinical synopsis.
 * ImportProgress fills the synopsis box from progress notes the user picks and records its bold
 * ranges in _boldItems.
 */
#region reference

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talmevik.Common.Ultility;
using ClinNet;
using ClinNet.Controls;
using ClinNet.DAL;
using ClinNetSetting;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

#endregion reference

namespace PCEHR.Adaptor
{
    public partial class SummaryInfoCtrl : UserControl
    {
        #region public method

        /// <summary>
        /// Each list on SendDocumentInfo is replaced with a new list, not merged. A row is kept
        /// only if it is non-null, its Select cell holds true, it is a data row and its ListObject
        /// casts to the expected type. With no SendDocumentInfo nothing changes. Pathology,
        /// synopsis and bold ranges are written only for an event summary. Otherwise the four
        /// trimmed combo notes are written, and Pathologys keeps whatever it held before.
        /// </summary>
        public void RemoveUnCheckedItems()
        {
            try
            {
                if (SendDocumentInfo == null)
                {
                    return;
                }
                //for reaction
                SendDocumentInfo.Reactions = new List<Reaction>();
                // Reaction grid rows go into SendDocumentInfo.Reactions in grid order.
                foreach (var row in grdReaction.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    // Only a Select cell holding true is taken; a null or non-bool value (as on a
                    // row that is not a data row) counts as not selected.
                    if (!Equals(row.Cells["Select"].Value, true))
                    {
                        continue;
                    }
                    // Non-data rows, such as group-by rows, are dropped here, so only bound
                    // records reach the list.
                    if (!row.IsDataRow)
                    {
                        continue;
                    }
                    // A row bound to some other type is skipped quietly instead of throwing.
                    var reaction = row.ListObject as Reaction;
                    if (reaction == null)
                    {
                        continue;
                    }
                    SendDocumentInfo.Reactions.Add(reaction);
                }
                SendDocumentInfo.Prescriptions = new List<Prescription>();
                // The medication grid feeds Prescriptions, using the same four filters as the
                // reaction grid.
                foreach (var row in grdMedication.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (!Equals(row.Cells["Select"].Value, true))
                    {
                        continue;
                    }
                    if (!row.IsDataRow)
                    {
                        continue;
                    }
                    var medication = row.ListObject as Prescription;
                    if (medication == null)
                    {
                        continue;
                    }
                    SendDocumentInfo.Prescriptions.Add(medication);
                }
                SendDocumentInfo.Immunisations = new List<Immunisation>();
                // Immunisation rows are taken with the same filters.
                foreach (var row in grdImmunisation.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (!Equals(row.Cells["Select"].Value, true))
                    {
                        continue;
                    }
                    if (!row.IsDataRow)
                    {
                        continue;
                    }
                    var immunisation = row.ListObject as Immunisation;
                    if (immunisation == null)
                    {
                        continue;
                    }
                    SendDocumentInfo.Immunisations.Add(immunisation);
                }
                // The diagnosis, procedure and history grids all hold ClinNet.DAL.History items,
                // so only the target list tells the three sections apart.
                SendDocumentInfo.Diagnosiss = new List<ClinNet.DAL.History>();
                foreach (var row in grdDiagnosis.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (!Equals(row.Cells["Select"].Value, true))
                    {
                        continue;
                    }
                    if (!row.IsDataRow)
                    {
                        continue;
                    }
                    var diagnosis = row.ListObject as ClinNet.DAL.History;
                    if (diagnosis == null)
                    {
                        continue;
                    }
                    SendDocumentInfo.Diagnosiss.Add(diagnosis);
                }
                SendDocumentInfo.Procedure = new List<ClinNet.DAL.History>();
                foreach (var row in grdProcedure.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (!Equals(row.Cells["Select"].Value, true))
                    {
                        continue;
                    }
                    if (!row.IsDataRow)
                    {
                        continue;
                    }
                    var procedure = row.ListObject as ClinNet.DAL.History;
                    if (procedure == null)
                    {
                        continue;
                    }
                    SendDocumentInfo.Procedure.Add(procedure);
                }
                SendDocumentInfo.Histories = new List<ClinNet.DAL.History>();
                foreach (var row in grdHistory.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (!Equals(row.Cells["Select"].Value, true))
                    {
                        continue;
                    }
                    if (!row.IsDataRow)
                    {
                        continue;
                    }
                    var history = row.ListObject as ClinNet.DAL.History;
                    if (history == null)
                    {
                        continue;
                    }
                    SendDocumentInfo.Histories.Add(history);
                }
                // Pathology is taken only for an event summary. For other summaries the pathology
                // grid is not read at all.
                if (_isEventSummary)
                {
                    SendDocumentInfo.Pathologys = new List<Pathology>();
                    foreach (var row in grdPathology.Rows)
                    {
                        if (row == null)
                        {
                            continue;
                        }
                        if (!Equals(row.Cells["Select"].Value, true))
                        {
                            continue;
                        }
                        if (!row.IsDataRow)
                        {
                            continue;
                        }
                        var pathology = row.ListObject as Pathology;
                        if (pathology == null)
                        {
                            continue;
                        }
                        SendDocumentInfo.Pathologys.Add(pathology);
                    }
                    SendDocumentInfo.ClinicalSynopsis = txtClinicalSynopsis.Text;
                    // This assigns the list instance held in _boldItems at this moment.
                    // ImportProgress later gives _boldItems a new list, so a later import does not
                    // change what was assigned here.
                    SendDocumentInfo.BoldItemIndexs = _boldItems;
                }
                else
                {
                    // These notes are read from the combo box Text, so typed text counts the same
                    // as a picked item.
                    SendDocumentInfo.MedicalHistoryNote = cboMedicalHistory.Text.Trim();
                    SendDocumentInfo.PrescriptionNote = cboMedications.Text.Trim();
                    SendDocumentInfo.ReactionNote = cboReactionsReason.Text.Trim();
                    SendDocumentInfo.ImmunisationNote = cboImmunisation.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion public method
        #region private method

        /// <summary>
        /// The designer is guarded twice: once by DesignMode and once by running inside devenv.exe.
        /// Once past both checks the handler does nothing further.
        /// </summary>
        private void SummaryInfoCtrl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            if (Application.ExecutablePath.EndsWith("devenv.exe"))
            {
                return;
            }
        }

        /// <summary>
        /// A section that has items gets WithoutNoneKnowstatement, and an empty section gets
        /// NoneKnowstatement. Medical history counts as having items if any one of diagnoses,
        /// procedures or histories is non-empty. Example: no prescriptions and one reaction gives
        /// cboMedications NoneKnowstatement and cboReactionsReason WithoutNoneKnowstatement. The
        /// lists are read directly, so GetMedinetData must have filled them first.
        /// </summary>
        private void InitStatus()
        {
            InitComboboxDataSource(cboMedications, Prescriptions.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
            InitComboboxDataSource(cboReactionsReason, Reactions.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
            InitComboboxDataSource(cboImmunisation, Immunisations.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
            InitComboboxDataSource(cboMedicalHistory, Diagnosiss.Any() || Procedures.Any() || Histories.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
        }
        /// <summary>
        /// ProgessNoteDescriptions is reset before ImportProgressNote fills it, so earlier picks
        /// are not added again. Selecting a zero-length range at TextLength puts the caret at the
        /// end. Setting SelectedRtf then appends each note after any text already in the box.
        /// FormatFont then rebuilds _boldItems from scratch over the whole box.
        /// </summary>
        public void ImportProgress()
        {
            ProgessNoteDescriptions = new List<string>();
            ImportProgressNote();
            foreach (var progessNoteDescription in ProgessNoteDescriptions)
            {
                txtClinicalSynopsis.Select(txtClinicalSynopsis.TextLength, 0);
                txtClinicalSynopsis.SelectedRtf = progessNoteDescription;
            }
            _boldItems = new List<Tuple<int, int>>();
            FormatFont(txtClinicalSynopsis, _boldItems);
        }
        /// <summary>
        /// The plain text comes from loading txtClinicalSynopsis.Rtf into a throwaway RichTextBox,
        /// which is disposed at the end of the block. The text is split on "\n", and startIndex
        /// tracks the offset just past each line and its newline. Each non-empty line is found,
        /// selected and given an 8-point font that keeps only its bold style. Bold lines are
        /// recorded in boldItems as (start, length).
        /// </summary>
        private void FormatFont(RichTextBox richTextBox, List<Tuple<int, int>> boldItems)
        {
            var plainText = string.Empty;
            using (var temp = new RichTextBox())
            {
                temp.Rtf = txtClinicalSynopsis.Rtf;
                plainText = temp.Text;
            }
            // An empty box leaves boldItems empty and changes nothing.
            if (string.IsNullOrEmpty(plainText))
            {
                return;
            }
            var oRtb = richTextBox;
            // StringSplitOptions.None keeps empty entries, so blank lines still move startIndex
            // forward by one for their newline.
            var aryLines = plainText.Split(new[] { "\n" }, StringSplitOptions.None);
            var startIndex = 0;
            foreach (var sLine in aryLines)
            {
                if (string.IsNullOrEmpty(sLine))
                {
                    // For an empty line IndexOf returns 0, so an empty first line sets startIndex
                    // to 0 + 0 + 1 = 1. Later lines add length + 1 each time. Example with
                    // "AB\n\nCD": "AB" moves startIndex to 3, the blank line moves it to 4, and
                    // "CD" is then searched from 4.
                    startIndex = startIndex == 0 ? plainText.IndexOf(sLine, StringComparison.Ordinal) + sLine.Length + 1 : startIndex + sLine.Length + 1;
                    continue;
                }
                // The search range is startIndex to startIndex + line length, so matching is
                // case-sensitive and limited to where the line is expected. This keeps a repeated
                // line from matching an earlier copy.
                var charIndex = oRtb.Find(sLine, startIndex, startIndex == 0 ? sLine.Length : startIndex + sLine.Length, RichTextBoxFinds.MatchCase);
                // startIndex is updated only after Find, because Find needs the offset of the
                // current line, not the next one.
                startIndex = startIndex == 0 ? plainText.IndexOf(sLine, StringComparison.Ordinal) + sLine.Length + 1 : startIndex + sLine.Length + 1;
                oRtb.Select(charIndex, sLine.Length);
                // When the selection holds more than one font, SelectionFont is null. Such a line
                // keeps its formatting and is not recorded as bold.
                if (oRtb.SelectionFont != null)
                {
                    if (oRtb.SelectionFont.Bold)
                    {
                        // The range is recorded in the coordinates of richTextBox before its font
                        // is changed. A line counts as bold only when the whole selection is bold.
                        boldItems.Add(Tuple.Create(charIndex, sLine.Length));
                        oRtb.SelectionFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                    }
                    else
                    {
                        oRtb.SelectionFont = new Font("Microsoft Sans Serif", 8, FontStyle.Regular);
                    }
                }
            }
        }

        /// <summary>
        /// Lists are cleared in place, so any other holder of the same list instances sees them
        /// emptied. GetMedinetData then assigns new lists. If there is no patient it returns, and
        /// the cleared lists stay in place. Pathologys is not cleared here.
        /// </summary>
        private void InitData(bool isNewly = true)
        {
            if (Procedures != null && Procedures.Any())
            {
                Procedures.Clear();
            }
            if (Reactions != null && Reactions.Any())
            {
                Reactions.Clear();
            }
            if (Immunisations != null && Immunisations.Any())
            {
                Immunisations.Clear();
            }
            if (Prescriptions != null && Prescriptions.Any())
            {
                Prescriptions.Clear();
            }
            if (Diagnosiss != null && Diagnosiss.Any())
            {
                Diagnosiss.Clear();
            }
            if (Histories != null && Histories.Any())
            {
                Histories.Clear();
            }
            GetMedinetData(isNewly);
        }
        #region autoselectitem
        /// <summary>
        /// Every row in the seven grids is set explicitly, so ticks made earlier are overwritten:
        /// true when the item's GUID is in _selectedItems, false otherwise. A row whose ListObject
        /// is not the expected type is unticked. One collection of GUIDs serves all grids, and the
        /// three history grids all match on HISTORYGUID.
        /// </summary>
        private void AutoSelectItem()
        {
            foreach (var row in grdImmunisation.Rows)
            {
                var immunisation = row.ListObject as Immunisation;
                if (immunisation != null && _selectedItems.Contains(immunisation.IMMUNISATIONGUID))
                {
                    row.Cells["Select"].Value = true;
                }
                else
                {
                    row.Cells["Select"].Value = false;
                }
            }
            foreach (var row in grdReaction.Rows)
            {
                var reaction = row.ListObject as Reaction;
                if (reaction != null && _selectedItems.Contains(reaction.REACTIONGUID))
                {
                    row.Cells["Select"].Value = true;
                }
                else
                {
                    row.Cells["Select"].Value = false;
                }
            }
            foreach (var row in grdPathology.Rows)
            {
                var pathology = row.ListObject as Pathology;
                if (pathology != null && _selectedItems.Contains(pathology.PATHOLOGYGUID))
                {
                    row.Cells["Select"].Value = true;
                }
                else
                {
                    row.Cells["Select"].Value = false;
                }
            }
            foreach (var row in grdMedication.Rows)
            {
                var prescription = row.ListObject as Prescription;
                if (prescription != null && _selectedItems.Contains(prescription.PRESCRIPTIONGUID))
                {
                    row.Cells["Select"].Value = true;
                }
                else
                {
                    row.Cells["Select"].Value = false;
                }
            }
            foreach (var row in grdHistory.Rows)
            {
                var history = row.ListObject as ClinNet.DAL.History;
                if (history != null && _selectedItems.Contains(history.HISTORYGUID))
                {
                    row.Cells["Select"].Value = true;
                }
                else
                {
                    row.Cells["Select"].Value = false;
                }
            }
            foreach (var row in grdProcedure.Rows)
            {
                var history = row.ListObject as ClinNet.DAL.History;
                if (history != null && _selectedItems.Contains(history.HISTORYGUID))
                {
                    row.Cells["Select"].Value = true;
                }
                else
                {
                    row.Cells["Select"].Value = false;
                }
            }
            foreach (var row in grdDiagnosis.Rows)
            {
                var history = row.ListObject as ClinNet.DAL.History;
                if (history != null && _selectedItems.Contains(history.HISTORYGUID))
                {
                    row.Cells["Select"].Value = true;
                }
                else
                {
                    row.Cells["Select"].Value = false;
                }
            }
        }
        #endregion

        #region get from medinet

        /// <summary>
        /// SendDocumentInfo must be set before this call, because only Patient is checked for null.
        /// Each getter opens and disposes its own ClinicalModel, and the lists it returns are
        /// assigned as they are.
        /// </summary>
        public void GetMedinetData(bool isNewly = true)
        {
            if (SendDocumentInfo.Patient == null)
            {
                return;
            }
            Reactions = GetReactions(isNewly);
            Pathologys = Getpathologies(isNewly);
            Immunisations = GetImmunisations(isNewly);
            Prescriptions = GetPrescriptions(isNewly);
            // Item1 is histories, Item2 diagnoses and Item3 procedures. The order must match what
            // GetMedicalHistory returns.
            var tempMedicalHistory = GetMedicalHistory(isNewly);
            Histories = tempMedicalHistory.Item1;
            Diagnosiss = tempMedicalHistory.Item2;
            Procedures = tempMedicalHistory.Item3;
        }

        /// <summary>
        /// On Yes, the latest of today's progress notes for this patient by SendDocumentInfo.Staff
        /// is chosen, and its stored note text is decrypted and added. On No, the old-progress
        /// picker is shown in a modal dialog, and the NOTES of every selected progress are added
        /// only if the dialog returns OK. The database context is opened for both branches but is
        /// used only on Yes.
        /// </summary>
        private void ImportProgressNote()
        {
            using (var db = new ClinicalModel())
            {
                var doctor = SendDocumentInfo.Staff;
                var patGuid = SendDocumentInfo.Patient.ContactGUID;
                if (MessageBox.Show("Do you want to import current progress note?", "Medinet", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A Day DateDiff of 0 keeps visits on today's date, whatever their time of
                    // day. The ascending VISIT_DATE order makes LastOrDefault return the latest
                    // visit.
                    var progressNotes = db.ProgressSet.Where(p => p.PatientGUID == patGuid && p.DeletedDate == null && SqlFunctions.DateDiff("Day", p.VISIT_DATE, DateTime.Now) == 0 && p.DoctorGUID == doctor.ContactGUID).OrderBy(p => p.VISIT_DATE).ToList();
                    var allowConcurrentProgressNote = ClinNetGlobalSetting.Instance.AllowConcurrentProgressNote;
                    var sessionInfo = string.Format("\\{0}\\{1}\\{2}", Environment.MachineName, Environment.UserName, System.Diagnostics.Process.GetCurrentProcess().SessionId);
                    ClinNet.DAL.Progress progress = null;
                    if (allowConcurrentProgressNote)
                    {
                        progress = progressNotes.LastOrDefault(p => p.LockComputer == sessionInfo);
                    }
                    // When concurrent notes are off, or no note of today is locked by this
                    // session, the latest note of today is used whatever its lock.
                    if (progress == null)
                    {
                        progress = progressNotes.LastOrDefault();
                    }
                    // CurrentProgessNote is overwritten even when no note is found, which leaves
                    // it null.
                    CurrentProgessNote = progress;
                    if (CurrentProgessNote != null)
                    {

                        // The note body is kept in ProgressDatas under the same PROGRESSGUID. Only
                        // the first matching row is read, and a missing row or null RAW_NOTES adds
                        // nothing.
                        var progressData = db.ProgressDatas.FirstOrDefault(x =>
                            x.PROGRESSGUID == CurrentProgessNote.PROGRESSGUID);
                        if (progressData != null && progressData.RAW_NOTES != null)
                        {
                            ProgessNoteDescriptions.Add(EncryptedUtil.DecryptText(progressData.RAW_NOTES));
                        }
                    }
                }
                else
                {
                    var oldProgressCtrl = new OldProgressCtrl();
                    oldProgressCtrl.VisiblePanel();
                    oldProgressCtrl.VisibleSelectColumn();
                    // The picker gets a ClinicalController built from the patient GUID and the
                    // current time.
                    oldProgressCtrl.Controller = new ClinNet.ClinNetController.ClinicalController(patGuid, DateTime.Now);
                    if (Talmevik.Winform.frmModalDialog.ShowControl(oldProgressCtrl, "Old Progress Note", true, true) == DialogResult.OK)
                    {
                        foreach (var p in oldProgressCtrl.SelectedProgress)
                        {
                            ProgessNoteDescriptions.Add(p.NOTES);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when there is no patient. A non-event summary returns every non-deleted
        /// reaction and ignores isNewly. For an event summary, isNewly keeps reactions created or
        /// updated today. Otherwise it keeps reactions created on another day and never updated, or
        /// updated on another day. Example: created last week and updated today is new; created
        /// last week and updated yesterday is not. A record with neither date falls in neither set.
        /// </summary>
        private List<Reaction> GetReactions(bool isNewly = true)
        {
            if (SendDocumentInfo.Patient == null)
            {
                return null;
            }
            var patGuid = SendDocumentInfo.Patient.ContactGUID;
            using (var db = new ClinicalModel())
            {
                if (_isEventSummary == false)
                {
                    // Reactions are matched through PatientClinical.PatientGUID rather than a
                    // PatientGUID column on the reaction itself.
                    return db.ReactionSet.Where(
                        r => r.PatientClinical.PatientGUID == patGuid &&
                            r.DeletedDate == null).ToList();
                }
                return isNewly
                    ? db.ReactionSet.Where(
                        r => r.PatientClinical.PatientGUID == patGuid &&
                            r.DeletedDate == null &&
                              (((r.CreatedDate.HasValue && SqlFunctions.DateDiff("Day", r.CreatedDate.Value, DateTime.Now) == 0))
                                  || (r.UpdatedDate.HasValue &&
                                      SqlFunctions.DateDiff("Day", r.UpdatedDate.Value, DateTime.Now) ==
                                      0))).ToList()
                    : db.ReactionSet.Where(r => r.PatientClinical.PatientGUID == patGuid && r.DeletedDate == null &&
                        (((r.CreatedDate.HasValue &&
                           SqlFunctions.DateDiff("Day", r.CreatedDate.Value, DateTime.Now) != 0) &&
                          r.UpdatedDate.HasValue == false)
                         ||
                         (r.UpdatedDate.HasValue &&
                          SqlFunctions.DateDiff("Day", r.UpdatedDate.Value, DateTime.Now) != 0))).
                        ToList();
            }
        }

        /// <summary>
        /// Pathology also requires CHECKED and a non-empty TEST_NAME, in every branch.
        /// Include("Data") loads the related Data in the same query, so it can be read after the
        /// context is disposed.
        /// </summary>
        private List<Pathology> Getpathologies(bool isNewly = true)
        {
            if (SendDocumentInfo.Patient == null)
            {
                return null;
            }
            var patGuid = SendDocumentInfo.Patient.ContactGUID;
            using (var db = new ClinicalModel())
            {
                if (_isEventSummary == false)
                {
                    return db.PathologySet.Include("Data").Where(r => r.PatientGUID == patGuid && r.DeletedDate == null && r.CHECKED && string.IsNullOrEmpty(r.TEST_NAME) == false).ToList();
                }
                return
                    isNewly
                        ? db.PathologySet.Include("Data").Where(r => r.PatientGUID == patGuid &&
                            r.DeletedDate == null && r.CHECKED && string.IsNullOrEmpty(r.TEST_NAME) == false &&
                              (((r.CreatedDate.HasValue && SqlFunctions.DateDiff("Day", r.CreatedDate.Value, DateTime.Now) == 0))
                                  || (r.UpdatedDate.HasValue &&
                                      SqlFunctions.DateDiff("Day", r.UpdatedDate.Value, DateTime.Now) ==
                                      0))).ToList()
                        : db.PathologySet.Include("Data").Where(r => r.PatientGUID == patGuid && r.DeletedDate == null && r.CHECKED && string.IsNullOrEmpty(r.TEST_NAME) == false &&
                        (((r.CreatedDate.HasValue &&
                           SqlFunctions.DateDiff("Day", r.CreatedDate.Value, DateTime.Now) != 0) &&
                          r.UpdatedDate.HasValue == false)
                         ||
                         (r.UpdatedDate.HasValue &&
                          SqlFunctions.DateDiff("Day", r.UpdatedDate.Value, DateTime.Now) != 0))).
                              ToList();
            }
        }

        /// <summary>
        /// Immunisations use the same date rules as GetReactions, but match PatientGUID directly on
        /// the record. Without a patient the result is null, so callers that read the list must
        /// handle null.
        /// </summary>
        private List<Immunisation> GetImmunisations(bool isNewly = true)
        {
            if (SendDocumentInfo.Patient == null)
            {
                return null;
            }
            var patGuid = SendDocumentInfo.Patient.ContactGUID;
            using (var db = new ClinicalModel())
            {
                if (_isEventSummary == false)
                {
                    return db.ImmunisationSet.Where(r => r.PatientGUID == patGuid && r.DeletedDate == null).ToList();
                }
                return isNewly ? db.ImmunisationSet.Where(r => r.PatientGUID == patGuid && r.DeletedDate == null &&
                              (((r.CreatedDate.HasValue && SqlFunctions.DateDiff("Day", r.CreatedDate.Value, DateTime.Now) == 0))
                                  || (r.UpdatedDate.HasValue &&
                                      SqlFunctions.DateDiff("Day", r.UpdatedDate.Value, DateTime.Now) ==
                                      0))).ToList()
                    : db.ImmunisationSet.Where(r => r.PatientGUID == patGuid && r.DeletedDate == null &&
                        (((r.CreatedDate.HasValue &&
                           SqlFunctions.DateDiff("Day", r.CreatedDate.Value, DateTime.Now) != 0) &&
                          r.UpdatedDate.HasValue == false)
                         ||
                         (r.UpdatedDate.HasValue &&
                          SqlFunctions.DateDiff("Day", r.UpdatedDate.Value, DateTime.Now) != 0))).
                        ToList();
            }
        }
        #endregion
        #endregion private method

    }
}
