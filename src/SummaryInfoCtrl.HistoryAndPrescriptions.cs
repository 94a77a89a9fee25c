/*
 * Loads a patient's medical history entries and active prescriptions from the clinical database,
 * sorts them into lists, and binds lists to the summary control's grids. GetMedicalHistory and
 * GetPrescriptions both read SendDocumentInfo.Patient and _isEventSummary. For event summaries,
 * their isNewly flag picks either records touched today or records not touched today.
 * Prescriptions pass through CurrentRx wrappers, which are kept in _currentRxs, before being
 * mapped to Prescription rows. InitialLizeSummaryInfoCtrl sets the event flag and layout first,
 * then calls InitData, refills each binding source and reloads the grids. DisplayHistoryEntry
 * builds, on first use, a second control holding the earlier entries, and the History* properties
 * read from that control's grids.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Talmevik.Core.Dal;
using ClinNet.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// 退院サマリ情報を操作するコントロールクラス
    /// </summary>
    public partial class SummaryInfoCtrl : UserControl
    {
        #region fromECWinFormLogic

        /// <summary>
        /// 履歴情報を取得します。
        /// </summary>
        /// <param name="isNewly">当日入力された履歴を取得するかどうか</param>
        /// <returns>
        /// 医療履歴Item1、診断情報Item2、施術情報item3 
        /// </returns>
        private Tuple<List<ClinNet.DAL.History>, List<ClinNet.DAL.History>, List<ClinNet.DAL.History>> GetMedicalHistory(bool isNewly = true)
        {
            // With no patient there is nothing to query, so callers get null rather than a tuple
            // of empty lists.
            if (SendDocumentInfo.Patient == null)
            {
                return null;
            }

            Guid patGuid = SendDocumentInfo.Patient.ContactGUID;
            List<ClinNet.DAL.History> diagnosis = new List<ClinNet.DAL.History>();
            List<ClinNet.DAL.History> interntionSurgery = new List<ClinNet.DAL.History>();

            List<ClinNet.DAL.History> histories = new List<ClinNet.DAL.History>();
            List<ClinNet.DAL.History> others = new List<ClinNet.DAL.History>();

            // The context is disposed when the block ends, so every query is materialised with
            // ToList inside it.
            using (ClinicalModel db = new ClinicalModel())
            {
                if (!_isEventSummary)
                {
                    // Outside an event summary the isNewly flag is ignored and every undeleted
                    // entry of the patient is taken.
                    histories = db.HistorySet.Where(r => r.PatientGUID == patGuid && r.DeletedDate == null).ToList();
                }
                else
                {
                    // SqlFunctions.DateDiff runs in the database and counts day boundaries
                    // crossed, so 0 means the same calendar day whatever the hours. A row created
                    // yesterday but updated today counts as new.
                    if (isNewly)
                    {
                        // 今日入力された履歴カル
                        histories =
                            db.HistorySet.Where(
                                r =>
                                    r.PatientGUID == patGuid && r.DeletedDate == null && ((r.CreatedDate.HasValue && SqlFunctions.DateDiff("Day", r.CreatedDate.Value, DateTime.Now) == 0) ||
                                                                                          (r.UpdatedDate.HasValue && SqlFunctions.DateDiff("Day", r.UpdatedDate.Value, DateTime.Now) == 0))).ToList();
                    }
                    else // 今日入力された履歴ではない
                    {
                        // Because && binds tighter than ||, a row qualifies if it was created on
                        // another day and never updated, or if its last update was on another day.
                        // A row created yesterday and updated today matches neither branch, so the
                        // two queries never both return it.
                        histories =
                            db.HistorySet.Where(
                                r =>
                                    r.PatientGUID == patGuid && r.DeletedDate == null && (r.CreatedDate.HasValue && SqlFunctions.DateDiff("Day", r.CreatedDate.Value, DateTime.Now) != 0 && !r.UpdatedDate.HasValue ||
                                                                                          (r.UpdatedDate.HasValue && SqlFunctions.DateDiff("Day", r.UpdatedDate.Value, DateTime.Now) != 0))).ToList();
                    }
                }


                // Only coded entries are split here. Entries with an empty code are gathered
                // separately below as the first tuple item.
                foreach (var item in histories.Where(x => !string.IsNullOrEmpty(x.HISTORY_CODE)))
                {
                    try
                    {
                        // Characters at index 1 and 2 of the code are read as a number, so a code
                        // like "X45" gives 45. Anything that does not parse, or a code shorter than
                        // three characters, leaves codeNumber at 0 and the item goes to the
                        // intervention list.
                        string codeDigits = item.HISTORY_CODE.Length > 2 ? item.HISTORY_CODE.Substring(1, 2) : string.Empty;
                        int codeNumber = 0;
                        int.TryParse(codeDigits, out codeNumber);
                        // Codes whose two digits fall in 30..69 inclusive count as diagnoses. For
                        // example, "A12" gives 12 and goes to the intervention list, while "B30"
                        // and "B69" are both diagnoses.
                        if (30 <= codeNumber && codeNumber <= 69)
                        {
                            diagnosis.Add(item);
                        }
                        else
                        {
                            interntionSurgery.Add(item);
                        }
                    }
                    catch (Exception)
                    {

                    } 

                }

                // Each list is sorted on its own, so the undated-first, newest-next order holds
                // within each tuple item.
                diagnosis = BuildDecendingHistory(diagnosis);
                interntionSurgery = BuildDecendingHistory(interntionSurgery);
                // Items with an empty code are taken from the full query result, so they appear in
                // neither the diagnosis nor the intervention list.
                others = histories.Where(x => string.IsNullOrEmpty(x.HISTORY_CODE)).ToList();
                others = BuildDecendingHistory(others);
                // Item1 holds the uncoded entries, Item2 the diagnoses and Item3 the interventions
                // or procedures.
                return new Tuple<List<ClinNet.DAL.History>, List<ClinNet.DAL.History>, List<ClinNet.DAL.History>>(others, diagnosis, interntionSurgery);
            }
        }

        /// <summary>
        /// 履歴情報を最新日時の逆順に並べ替えます。
        /// </summary>
        /// <param name="histories"></param>
        /// <returns></returns>
        private List<ClinNet.DAL.History> BuildDecendingHistory(List<ClinNet.DAL.History> histories)
        {
            // An empty input gives a new empty list, so callers never get null from here.
            List<ClinNet.DAL.History> returnHistories = new List<ClinNet.DAL.History>();
            if (histories.Any())
            {
                // 日がないものは先頭に上げる
                List<ClinNet.DAL.History> noDateList = histories.Where(x => !x.Date.HasValue).ToList();
                // 日付ありのものは逆順にならべる
                List<ClinNet.DAL.History> hasDateList = histories.Where(x => x.Date.HasValue).OrderByDescending(y => y.Date).ToList();

                // Undated entries keep their query order and come first. For example, entries
                // dated 1 March, none and 5 March come out as none, 5 March, 1 March.
                if (noDateList.Any())
                    returnHistories = noDateList;
                // AddRange appends to whichever list returnHistories currently holds, which is
                // either the undated list or the fresh empty one.
                if (hasDateList.Any())
                    returnHistories.AddRange(hasDateList);
            }

            return returnHistories;
        }

        /// <summary>
        /// 投薬情報を取得します。
        /// </summary>
        /// <returns></returns>
        private List<CurrentRx> BuildCurrentRxList(List<Rx> activePrescriptions)
        {
            // Each Rx is wrapped one-to-one in input order; the CurrentRx constructor does the
            // field extraction.
            List<CurrentRx> rxModels = new List<CurrentRx>();
            foreach (Rx rx in activePrescriptions)
            {
                rxModels.Add(new CurrentRx(rx));
            }
            return rxModels;
        }

        /// <summary>
        /// 投薬中のPrescriptions取得
        /// </summary>
        /// <returns></returns>
        private List<Prescription> GetPrescriptions(bool isNewly = true)
        {
            // As with the history query, a missing patient yields null instead of an empty list.
            if (SendDocumentInfo.Patient == null)
            {
                return null;
            }

            Guid patGuid = SendDocumentInfo.Patient.ContactGUID;
            using (ClinicalModel db = new ClinicalModel())
            {
                List<Rx> rxs = new List<Rx>();
                // Dates are compared as dd/MM/yyyy strings, which matches on calendar day only and
                // ignores the time of day.
                string today = DateTime.Now.ToString("dd/MM/yyyy");
                // Soft-deleted prescriptions, those with a DeletedDate, are excluded. The query is
                // enumerated while the context is still open.
                foreach (var model in db.RxSet.Where(x => x.PatientGUID == patGuid && x.DeletedDate.HasValue == false))
                {
                    // Outside an event summary every undeleted prescription is kept, regardless of
                    // isNewly.
                    if (!_isEventSummary)
                    {
                        rxs.Add(model);
                    }
                    else
                    {
                        // In the newly view a prescription is kept if its last date, first date or
                        // created date is today. The checks stop at the first match so that the
                        // record is added once.
                        if (isNewly)
                        {
                            if (model.LAST_DATE != null)
                            {
                                if (model.LAST_DATE.Value.ToString("dd/MM/yyyy").Equals(today))
                                {
                                    rxs.Add(model);
                                    continue;
                                }
                            }
                            if (model.FIRST_DATE != null)
                            {
                                if (model.FIRST_DATE.Value.ToString("dd/MM/yyyy").Equals(today))
                                {
                                    rxs.Add(model);
                                    continue;
                                }
                            }
                            if (model.CreatedDate != null)
                            {
                                if (model.CreatedDate.Value.ToString("dd/MM/yyyy").Equals(today))
                                {
                                    rxs.Add(model);
                                }
                            }
                        }
                        else // 今日入力された医療品処方ではない。
                        {
                            // In the earlier view, a prescription with any of its dates today is
                            // left out, as it is in the "newly" list; otherwise the first date that
                            // is set adds the record.
                            if (new[] { model.LAST_DATE, model.FIRST_DATE, model.CreatedDate }.Any(d => d != null && d.Value.ToString("dd/MM/yyyy").Equals(today)))
                                continue;
                            // After the skip above, any remaining record with at least one of the
                            // three dates set is added once. A record with all three dates null is
                            // never added in this view.
                            if (model.LAST_DATE != null)
                            {
                                if (!model.LAST_DATE.Value.ToString("dd/MM/yyyy").Equals(today))
                                {
                                    rxs.Add(model);
                                    continue;
                                }
                            }
                            if (model.FIRST_DATE != null)
                            {
                                if (!model.FIRST_DATE.Value.ToString("dd/MM/yyyy").Equals(today))
                                {
                                    rxs.Add(model);
                                    continue;
                                }
                            }
                            if (model.CreatedDate != null)
                            {
                                if (!model.CreatedDate.Value.ToString("dd/MM/yyyy").Equals(today))
                                {
                                    rxs.Add(model);
                                }
                            }
                        }
                    }
                }

                // The wrappers are also kept in _currentRxs, so the field reflects the most recent
                // call and its isNewly choice.
                _currentRxs = BuildCurrentRxList(rxs);

                return BuildPreScriptionbyRx(_currentRxs, isNewly);
            }
        }

        /// <summary>
        /// Copies each CurrentRx into a new Prescription in the same order. Fields come from the
        /// wrapper, or from its underlying Rx where the wrapper has no matching member.
        /// </summary>
        public List<Prescription> BuildPreScriptionbyRx(List<CurrentRx> curRxs, bool isNewly)
        {
            List<Prescription> prescriptions = new List<Prescription>();
            foreach (var rxModel in curRxs)
            {
                Prescription ps = new Prescription();
                ps.APPROVAL_NO = rxModel.ApprovalNo;
                ps.AUTHORITY_NO = rxModel.AuthorityNo;
                ps.DOSE = rxModel.Dose;
                ps.DRUG_NO = rxModel.DrugNo;
                ps.DURATION = rxModel.Duration;
                ps.FREQUENCY = rxModel.Frequency;
                // Frequency and instruction codes get readable descriptions from lookup tables. An
                // unknown code is shown as the code itself.
                ps.FrequencyDescription = GetFrequencyDescription(rxModel.Frequency);
                ps.GENERIC_SUBSTITUTION = rxModel.Rx.GENERIC;
                ps.INSTRUCTIONS = rxModel.Instruction;
                ps.InstructionDescription = GetIntructionDescription(rxModel.Instruction);
                ps.ITEM = rxModel.DrugName;
                ps.OTHER_INFO = rxModel.Purpose;
                ps.PatientGUID = rxModel.Rx.PatientGUID;
                // A null quantity becomes an empty string, while other copied fields keep nulls as
                // they are.
                ps.QUANTITY = rxModel.Quantity != null ? rxModel.Quantity : "";
                ps.REASON = rxModel.Reason;
                ps.REASON_AUTHORITY = rxModel.Rx.REASON_AUTHORITY;
                ps.REPEATS = rxModel.Repeat;
                ps.ROUTE_CODE = rxModel.Route;
                ps.SCRIPT_CODE = rxModel.ScriptCode;
                ps.STRENGTH = rxModel.Strength;
                ps.Regulation_24 = rxModel.Reg24;
                ps.CreatedDate = rxModel.CreateDate;
                ps.UpdatedDate = rxModel.UpdatedDate;
                ps.PRESCRIPTIONGUID = rxModel.Rx.RXGUID;

                // The script date prefers the last script and falls back to the first. When both
                // are null, SCRIPT_DATE keeps its default from the Prescription constructor.
                if (rxModel.LastScript != null)
                {
                    ps.SCRIPT_DATE = rxModel.LastScript;
                }
                else if (rxModel.FirstScript != null)
                {
                    ps.SCRIPT_DATE = rxModel.FirstScript;
                }

                ps.NPDR = rxModel.NPDR;
                ps.Generic = rxModel.DrugGeneric;
                prescriptions.Add(ps);
            }
            return prescriptions;
        }

        /// <summary>
        /// The lookup uses the trimmed code as the key. When no entry matches, the original
        /// untrimmed text is returned, and null or empty input returns "".
        /// </summary>
        private string GetIntructionDescription(string instruction)
        {
            if (string.IsNullOrEmpty(instruction))
                return "";

            // An entry whose key is empty counts as no match, so the raw instruction is returned
            // instead of its value.
            var ins = MedinetIntructions.FirstOrDefault(x => x.Key == instruction.Trim());
            if (string.IsNullOrEmpty(ins.Key))
                return instruction;
            else
                return ins.Value;
        }

        /// <summary>
        /// Works the same way as the instruction lookup but reads MedinetFrequencies: trimmed key,
        /// raw value when unmatched, "" for empty input.
        /// </summary>
        private string GetFrequencyDescription(string frequenecy)
        {
            if (string.IsNullOrEmpty(frequenecy))
                return "";

            var ins = MedinetFrequencies.FirstOrDefault(x => x.Key == frequenecy.Trim());
            if (string.IsNullOrEmpty(ins.Key))
                return frequenecy;
            else
                return ins.Value;
        }
        #endregion
        #region DataSource

        /// <summary>
        /// This and the following History* properties return null until DisplayHistoryEntry has
        /// created the history control. Once a list is built from that control's grid rows, the
        /// cached list is returned on later reads.
        /// </summary>
        public List<Prescription> HistoryMedications
        {
            get
            {
                if (_historyEntryCtrl == null) return null;
                if (_historyMedications == null)
                {
                    // A row whose ListObject is not a Prescription adds a null entry, because of
                    // the as cast.
                    _historyMedications = _historyEntryCtrl.grdMedication.Rows.Select(r => r.ListObject as Prescription).ToList();
                }
                return _historyMedications;
            }
        }

        /// <summary>
        /// Reads the uncoded history rows from the second control's history grid, which holds the
        /// entries not touched today when the control is used as an event summary.
        /// </summary>
        public List<ClinNet.DAL.History> OldHistories
        {
            get
            {
                if (_historyEntryCtrl == null) return null;
                if (_oldHistories == null)
                {
                    _oldHistories = _historyEntryCtrl.grdHistory.Rows.Select(r => r.ListObject as ClinNet.DAL.History).ToList();
                }
                return _oldHistories;
            }
        }

        /// <summary>
        /// Reads the diagnosis grid of the history control, which holds the coded entries in the
        /// 30..69 range.
        /// </summary>
        public List<ClinNet.DAL.History> HistoryDiagnosis
        {
            get
            {
                if (_historyEntryCtrl == null) return null;
                if (_historyDiagnosis == null)
                {
                    _historyDiagnosis = _historyEntryCtrl.grdDiagnosis.Rows.Select(r => r.ListObject as ClinNet.DAL.History).ToList();
                }
                return _historyDiagnosis;
            }
        }

        /// <summary>
        /// Reads the procedure grid of the history control.
        /// </summary>
        public List<ClinNet.DAL.History> HistoryProcedures
        {
            get
            {
                if (_historyEntryCtrl == null) return null;
                if (_historyProcedures == null)
                {
                    _historyProcedures = _historyEntryCtrl.grdProcedure.Rows.Select(r => r.ListObject as ClinNet.DAL.History).ToList();
                }
                return _historyProcedures;
            }
        }

        /// <summary>
        /// Reads the pathology grid of the history control.
        /// </summary>
        public List<Pathology> HistoryPathologies
        {
            get
            {
                if (_historyEntryCtrl == null) return null;
                if (_historyPathologies == null)
                {
                    _historyPathologies = _historyEntryCtrl.grdPathology.Rows.Select(r => r.ListObject as Pathology).ToList();
                }
                return _historyPathologies;
            }
        }

        /// <summary>
        /// Reads the immunisation grid of the history control.
        /// </summary>
        public List<Immunisation> HistoryImmunisations
        {
            get
            {
                if (_historyEntryCtrl == null) return null;
                if (_historyImmunisations == null)
                {
                    _historyImmunisations = _historyEntryCtrl.grdImmunisation.Rows.Select(r => r.ListObject as Immunisation).ToList();
                }
                return _historyImmunisations;
            }
        }

        /// <summary>
        /// Reads the reaction grid of the history control.
        /// </summary>
        public List<Reaction> HistoryReactions
        {
            get
            {
                if (_historyEntryCtrl == null) return null;
                if (_historyReactions == null)
                {
                    _historyReactions = _historyEntryCtrl.grdReaction.Rows.Select(r => r.ListObject as Reaction).ToList();
                }
                return _historyReactions;
            }
        }

        /// <summary>
        /// Each binding source is reset before its grid reloads, so the grid reads the lists after
        /// their contents were replaced in place.
        /// </summary>
        private void UpdateUI()
        {
            // ResetBindings(true) also signals a metadata change, so the bound columns are re-read
            // along with the values.
            this.reactionBindingSource.ResetBindings(true);
            grdReaction.Rows.Refresh(RefreshRow.ReloadData);

            this.prescriptionBindingSource.ResetBindings(true);
            grdMedication.Rows.Refresh(RefreshRow.ReloadData);

            this.immunisationBindingSource.ResetBindings(true);
            grdImmunisation.Rows.Refresh(RefreshRow.ReloadData);

            this.diagnosisBindingSource.ResetBindings(true);
            grdDiagnosis.Rows.Refresh(RefreshRow.ReloadData);

            this.procedureBindingSource.ResetBindings(true);
            grdProcedure.Rows.Refresh(RefreshRow.ReloadData);

            this.historyBindingSource.ResetBindings(true);
            grdHistory.Rows.Refresh(RefreshRow.ReloadData);

            this.pathologyBindingSource.ResetBindings(true);
            grdPathology.Rows.Refresh(RefreshRow.ReloadData);
        }

        /// <summary>
        /// Must run after _isEventSummary is set, because the flag alone decides which groups and
        /// panels appear and what the captions say.
        /// </summary>
        private void Layout()
        {
            if (_isEventSummary) // Event Documentによる帳票
            {
                grpPathology.Visible = true;
                pnlImmunisation.Visible = false;
                pnlInvestigation.Visible = false;
                pnlMedication.Visible = false;
                pnlReaction.Visible = false;
                pnlMedicalHistory.Visible = false;

                grpClinicalSynopsis.Visible = true;
                grpAdverseReactions.Text = "Newly Identified Adverse Reactions";
                grpMedicalHistory.Text = "Diagnosis/Interventions";
            }
            else
            {
                // This branch sets only the pathology and synopsis groups and the two captions.
                // The panels hidden by the event branch are not touched here and keep the
                // visibility they already had.
                grpPathology.Visible = false;
                grpClinicalSynopsis.Visible = false;
                grpAdverseReactions.Text = "Adverse Reactions";
                grpMedicalHistory.Text = "Medical History";
            }

        }

        /// <summary>
        /// サマリ情報コントロールを初期化します。
        /// </summary>
        /// <param name="isEventDocument"></param>
        /// <param name="doc"></param>
        /// <param name="isNewly">イベントの場合、True:当日入力されたものだけ、False:当日入力され"ない"もの</param>
        public void InitialLizeSummaryInfoCtrl(bool isEventDocument, SendDocument doc, bool isNewly = true)
        {
            // The flag is stored before Layout and InitData because both read it.
            _isEventSummary = isEventDocument;
            Layout();

            // A null document is replaced by an empty SendDocument so that later reads of
            // SendDocumentInfo.Patient do not meet a null document. With no patient set, the
            // loaders return null.
            this.SendDocumentInfo = doc;
            if (this.SendDocumentInfo == null)
            {
                this.SendDocumentInfo = new SendDocument();
            }

            InitData(isNewly);
            // On the first call the binding source has no list, so the control's own list becomes
            // its source. On later calls the existing bound list is cleared and refilled instead,
            // so the grid keeps the same bound object.
            var latestReactions = this.reactionBindingSource.DataSource as List<Reaction>;
            if (latestReactions == null)
            {
                this.reactionBindingSource.DataSource = this.Reactions;
            }
            else
            {
                latestReactions.Clear();
                latestReactions.AddRange(this.Reactions);
            }


            // Same pattern for prescriptions: bind the list on the first call, refill the bound
            // list on later calls.
            var latestPrescriptions = this.prescriptionBindingSource.DataSource as List<Prescription>;
            if (latestPrescriptions == null)
            {
                this.prescriptionBindingSource.DataSource = this.Prescriptions;
            }
            else
            {
                latestPrescriptions.Clear();
                latestPrescriptions.AddRange(this.Prescriptions);
            }
            

            var latestImmunisations = this.immunisationBindingSource.DataSource as List<Immunisation>;
            if (latestImmunisations == null)
            {
                this.immunisationBindingSource.DataSource = this.Immunisations; 
            }
            else
            {
                latestImmunisations.Clear();
                latestImmunisations.AddRange(this.Immunisations);
            }
            

            var latestDiags = this.diagnosisBindingSource.DataSource as List<ClinNet.DAL.History>;
            if (latestDiags == null)
            {
                this.diagnosisBindingSource.DataSource = this.Diagnosiss;
            }
            else
            {
                latestDiags.Clear();
                latestDiags.AddRange(this.Diagnosiss);
            }

            var latestProcedures = this.procedureBindingSource.DataSource as List<ClinNet.DAL.History>;
            if (latestProcedures == null)
            {
                this.procedureBindingSource.DataSource = this.Procedures;
            }
            else
            {
                latestProcedures.Clear();
                latestProcedures.AddRange(this.Procedures);
            }
            
            var latestHistories = this.historyBindingSource.DataSource as List<ClinNet.DAL.History>;
            if (latestHistories == null)
            {
                this.historyBindingSource.DataSource = this.Histories;
            }
            else
            {
                latestHistories.Clear();
                latestHistories.AddRange(this.Histories);
            }

            var latestPathologies = this.pathologyBindingSource.DataSource as List<Pathology>;
            if (latestPathologies == null)
            {
                this.pathologyBindingSource.DataSource = this.Pathologys;
            }
            else
            {
                latestPathologies.Clear();
                latestPathologies.AddRange(this.Pathologys);
            }
            
            // Grids are refreshed only after all seven sources hold their new contents.
            UpdateUI();

            // Every grid is passed the same event flag and true, so all seven are handled alike
            // after each load.
            SelectAll(this.grdReaction, _isEventSummary, true);
            SelectAll(this.grdMedication, _isEventSummary, true);
            SelectAll(this.grdImmunisation, _isEventSummary, true);
            SelectAll(this.grdDiagnosis, _isEventSummary, true);
            SelectAll(this.grdProcedure, _isEventSummary, true);
            SelectAll(this.grdHistory, _isEventSummary, true);
            SelectAll(this.grdPathology, _isEventSummary, true);

            // Runs last, after the grids are filled and selected.
            InitStatus();
        }
        #endregion

        /// <summary>
        /// The returned text is the caption the button should show next, toggling between the
        /// display and hide texts.
        /// </summary>
        public string DisplayHistoryEntry(string btnDisplayHistoryEntryText)
        {
            // The second control is created once and reused on later calls. It gets a document
            // carrying only this patient, the same event flag, and isNewly false, so in an event
            // summary it holds the entries not touched today.
            if (_historyEntryCtrl == null)
            {
                _historyEntryCtrl = new SummaryInfoCtrl();
                _historyEntryCtrl.InitialLizeSummaryInfoCtrl(_isEventSummary, new SendDocument() {Patient = this.SendDocumentInfo.Patient}, false);
            }

            // Any text other than the display text is treated as the hide text. For example,
            // passing the display text shows the full history and returns the hide text.
            ShowHideFullHistory(btnDisplayHistoryEntryText == _displayFullHistoryText ? _displayFullHistoryText : _hideFullHistoryText);
            return btnDisplayHistoryEntryText == _displayFullHistoryText ? _hideFullHistoryText : _displayFullHistoryText;
        }
    }
}
