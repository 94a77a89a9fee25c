/*
 * Shows a patient's clinical summary in grids of diagnoses, procedures, other history,
 * medications, reactions, immunisations and pathology, alongside combos offering a blank entry or
 * a NoneKnown or NoneSupplied statement. Toggling a row's Select cell commits the toggle and
 * rebinds the matching combo, picking the statement list by whether that section's backing list
 * has any items. A header check change makes the combo read-only while any row is selected.
 * Confidential history and procedure rows are forced unselected and disabled, and bulk selection
 * skips confidential History objects. The backing lists must be set before Select edits, since the
 * handlers call Any() on them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ClinNet.DAL;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using TXTextControl;

namespace PCEHR.Adaptor
{
    public partial class SummaryInfoCtrl : UserControl
    {
        #region Fields
        private const string _displayFullHistoryText = "Display full history";
        private const string _hideFullHistoryText = "Hide full history";
        /// <summary>
        /// Lazily built lookup tables behind the static properties below; being static, one list
        /// object of each kind is shared by every control, so a caller that edits a returned list
        /// changes it for all.
        /// </summary>
        private static List<KeyValuePair<string, string>> _medinetIntructions;
        private static List<KeyValuePair<string, string>> _medinetFrequencies;
        private static List<KeyValuePair<string, string>> _noneKnowstatement;
        private static List<KeyValuePair<string, string>> _withoutNoneKnowstatement;
        private bool _isEventSummary;
        /// <summary>
        /// Cache fields behind the Select*Cell and ConfidentialCell properties; the handlers shown
        /// read only Column.Key from these cells.
        /// </summary>
        private UltraGridCell _selectCell;
        private UltraGridCell _confidentialCell;
        private UltraGridCell _selectprocedureCell;
        private UltraGridCell _selectOtherHistoryCell;
        private UltraGridCell _selectMedicationCell;
        private UltraGridCell _selectReactonCell;
        private UltraGridCell _selectImmunisationCell;
        private List<CurrentRx> _currentRxs;
        private List<Tuple<int, int>> _boldItems;
        private SummaryInfoCtrl _historyEntryCtrl;
        private List<Prescription> _historyMedications;
        private List<History> _oldHistories;
        private List<History> _historyDiagnosis;
        private List<History> _historyProcedures;
        private List<Pathology> _historyPathologies;
        private List<Immunisation> _historyImmunisations;
        private List<Guid> _selectedItems;
        private List<Reaction> _historyReactions;
        private GroupBox grpMedicalHistory;
        private GroupBox groupBox6;
        private UltraGrid grdProcedure;
        private GroupBox groupBox5;
        private UltraGrid grdDiagnosis;
        private GroupBox groupBox1;
        private UltraGrid grdHistory;
        private GroupBox grpPathology;
        private UltraGrid grdPathology;
        private GroupBox grpImmunisation;
        private UltraGrid grdImmunisation;
        private GroupBox grpAdverseReactions;
        private UltraGrid grdReaction;
        private GroupBox grpMedication;
        private UltraGrid grdMedication;
        private Panel pnlMedicalHistory;
        private UltraComboEditor cboMedicalHistory;
        private Panel pnlInvestigation;
        private Panel pnlImmunisation;
        private UltraComboEditor cboImmunisation;
        private Panel pnlReaction;
        private UltraComboEditor cboReactionsReason;
        private Panel pnlMedication;
        private UltraComboEditor cboMedications;
        private BindingSource reactionBindingSource;
        private BindingSource diagnosisBindingSource;
        private BindingSource procedureBindingSource;
        private BindingSource prescriptionBindingSource;
        private BindingSource pathologyBindingSource;
        private GroupBox grpClinicalSynopsis;
        private RichTextBox txtClinicalSynopsis;
        private BindingSource immunisationBindingSource;
        private BindingSource historyBindingSource;
        private BindingSource patientBindingSource;
        private Panel panel1;
        private Button btnImportProgress;
        #endregion

        #region Constructors
        public SummaryInfoCtrl()
        {
            InitializeComponent();
        }
        #endregion
        #region Properties

        public Progress CurrentProgessNote
        {
            get;set;
        }

        public List<string> ProgessNoteDescriptions
        {
            get;set;
        }

        public SendDocument SendDocumentInfo
        {
            get; set;
        }
        /// <summary>
        /// These backing lists decide which statement list the CellChange handlers bind: a section
        /// whose list has any item gets WithoutNoneKnowstatement, an empty one gets
        /// NoneKnowstatement. Diagnosiss, Procedures and Histories are tested together because they
        /// share cboMedicalHistory.
        /// </summary>
        private List<Reaction> Reactions
        {
            get;
            set;
        }

        private List<Prescription> Prescriptions
        {
            get;
            set;
        }

        private List<Pathology> Pathologys
        {
            get;
            set;
        }

        private List<Immunisation> Immunisations
        {
            get;
            set;
        }

        private List<History> Diagnosiss
        {
            get;
            set;
        }

        private List<History> Procedures
        {
            get;
            set;
        }

        private List<History> Histories
        {
            get;
            set;
        }

        /// <summary>
        /// Pairs medication instruction shorthand with display text. Truncated keys such as "left
        /// sid" carry the same text as their full forms, so either spelling pairs with the same
        /// wording. The list is built on the first get and the same object is returned afterwards.
        /// </summary>
        public static List<KeyValuePair<string, string>> MedinetIntructions
        {
            get
            {
                if (_medinetIntructions == null)
                {
                    _medinetIntructions = new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("p.r.n.", "If Required"),
                        new KeyValuePair<string, string>("m.d.u.", "As directed"),
                        new KeyValuePair<string, string>("a.c.", "Before meals"),
                        new KeyValuePair<string, string>("c.c.", "With meals"),
                        new KeyValuePair<string, string>("p.c.", "After meals"),
                        new KeyValuePair<string, string>("alt.d.", "Every second"),
                        new KeyValuePair<string, string>("left side", "Left Side"),
                        new KeyValuePair<string, string>("left sid", "Left Side"),
                        new KeyValuePair<string, string>("right side", "Right Side"),
                        new KeyValuePair<string, string>("right sid", "Right Side"),
                        new KeyValuePair<string, string>("both sides", "To both sides"),
                        new KeyValuePair<string, string>("both sid", "To both sides"),
                        new KeyValuePair<string, string>("other", "Other")
                    };
                }
                return _medinetIntructions;
            }
        }

        /// <summary>
        /// Pairs frequency shorthand with display text. Both "t.i.d" and "t.i.d." appear, as do
        /// both q.i.d spellings, so either form pairs with the same text. The last pair of empty
        /// strings gives a blank frequency an entry of its own.
        /// </summary>
        public static List<KeyValuePair<string, string>> MedinetFrequencies
        {
            get
            {
                if (_medinetFrequencies == null)
                {
                    _medinetFrequencies = new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("stat", "Stat"),
                        new KeyValuePair<string, string>("daily", "Daily"),
                        new KeyValuePair<string, string>("mane", "In the morning"),
                        new KeyValuePair<string, string>("midday", "Midday"),
                        new KeyValuePair<string, string>("nocte", "At night"),
                        new KeyValuePair<string, string>("b.d.", "Twice a day"),
                        new KeyValuePair<string, string>("t.i.d", "3 times a day"),
                        new KeyValuePair<string, string>("q.i.d", "4 times a day"),
                        new KeyValuePair<string, string>("t.i.d.", "3 times a day"),
                        new KeyValuePair<string, string>("q.i.d.", "4 times a day"),
                        new KeyValuePair<string, string>("q.2.h.", "Two hourly"),
                        new KeyValuePair<string, string>("q.4.h.", "Four hourly"),
                        new KeyValuePair<string, string>("q.6.h.", "Six hourly"),
                        new KeyValuePair<string, string>("q.8.h.", "Eight hourly"),
                        new KeyValuePair<string, string>("weekly", "Weekly"),
                        new KeyValuePair<string, string>("", "")
                    };
                }
                return _medinetFrequencies;
            }
        }

        /// <summary>
        /// Statement list for a section with no items: index 0 holds key "0" with a single-space
        /// text, and index 1 holds "1" with "NoneKnown". InitComboboxDataSource selects index 0, so
        /// a freshly bound combo shows the blank entry rather than the statement.
        /// </summary>
        public static List<KeyValuePair<string, string>> NoneKnowstatement
        {
            get
            {
                if (_noneKnowstatement == null)
                {
                    _noneKnowstatement = new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("0", " "),
                        new KeyValuePair<string, string>("1", "NoneKnown")
                    };
                }
                return _noneKnowstatement;
            }
        }

        /// <summary>
        /// Same shape as NoneKnowstatement but with "NoneSupplied" at index 1; the CellChange
        /// handlers bind this list when the section's backing list has any item.
        /// </summary>
        public static List<KeyValuePair<string, string>> WithoutNoneKnowstatement
        {
            get
            {
                if (_withoutNoneKnowstatement == null)
                {
                    _withoutNoneKnowstatement = new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("0", " "),
                        new KeyValuePair<string, string>("1", "NoneSupplied")
                    };
                }
                return _withoutNoneKnowstatement;
            }
        }

        /// <summary>
        /// Finds the Select cell of grdDiagnosis's active row on first use and caches it. If no
        /// cell has that key the field stays null and the next call searches again. Once found, the
        /// cached cell is returned whichever row is active later.
        /// </summary>
        public UltraGridCell SelectCell
        {
            get
            {
                if (_selectCell != null)
                {
                    return _selectCell;
                }

                // Linear scan of the active row's cells by column key; the break keeps the first
                // match.
                foreach (UltraGridCell cell in this.grdDiagnosis.ActiveRow.Cells)
                {
                    if (cell.Column.Key == "Select")
                    {
                        _selectCell = cell;
                        break;
                    }
                }

                return _selectCell;
            }
        }

        /// <summary>
        /// Same cached lookup as SelectCell, but for the CONFIDENTIAL column of grdDiagnosis,
        /// stored in its own field.
        /// </summary>
        public UltraGridCell ConfidentialCell
        {
            get
            {
                if (_confidentialCell != null)
                {
                    return _confidentialCell;
                }

                foreach (UltraGridCell cell in this.grdDiagnosis.ActiveRow.Cells)
                {
                    if (cell.Column.Key == "CONFIDENTIAL")
                    {
                        _confidentialCell = cell;
                        break;
                    }
                }

                return _confidentialCell;
            }
        }

        /// <summary>
        /// Same pattern against grdProcedure's active row, with a separate cache so each grid keeps
        /// its own cell.
        /// </summary>
        public UltraGridCell SelectProcedureCell
        {
            get
            {
                if (_selectprocedureCell != null)
                {
                    return _selectprocedureCell;
                }

                foreach (UltraGridCell cell in this.grdProcedure.ActiveRow.Cells)
                {
                    if (cell.Column.Key == "Select")
                    {
                        _selectprocedureCell = cell;
                        break;
                    }
                }

                return _selectprocedureCell;
            }
        }

        /// <summary>
        /// Same cached lookup against grdHistory, feeding grdHistory_CellChange.
        /// </summary>
        public UltraGridCell SelectOtherHistoryCell
        {
            get
            {
                if (_selectOtherHistoryCell != null)
                {
                    return _selectOtherHistoryCell;
                }

                foreach (UltraGridCell cell in this.grdHistory.ActiveRow.Cells)
                {
                    if (cell.Column.Key == "Select")
                    {
                        _selectOtherHistoryCell = cell;
                        break;
                    }
                }

                return _selectOtherHistoryCell;
            }
        }

        /// <summary>
        /// Same cached lookup against grdMedication, feeding grdMedication_CellChange.
        /// </summary>
        public UltraGridCell SelectMedicationCell
        {
            get
            {
                if (_selectMedicationCell != null)
                {
                    return _selectMedicationCell;
                }

                foreach (UltraGridCell cell in this.grdMedication.ActiveRow.Cells)
                {
                    if (cell.Column.Key == "Select")
                    {
                        _selectMedicationCell = cell;
                        break;
                    }
                }

                return _selectMedicationCell;
            }
        }

        /// <summary>
        /// Same cached lookup against grdReaction, feeding grdReaction_CellChange.
        /// </summary>
        public UltraGridCell SelectReactionCell
        {
            get
            {
                if (_selectReactonCell != null)
                {
                    return _selectReactonCell;
                }

                foreach (UltraGridCell cell in this.grdReaction.ActiveRow.Cells)
                {
                    if (cell.Column.Key == "Select")
                    {
                        _selectReactonCell = cell;
                        break;
                    }
                }

                return _selectReactonCell;
            }
        }

        /// <summary>
        /// Same cached lookup against grdImmunisation, feeding grdImmunisation_CellChange.
        /// </summary>
        public UltraGridCell SelectImmunisationCell
        {
            get
            {
                if (_selectImmunisationCell != null)
                {
                    return _selectImmunisationCell;
                }

                foreach (UltraGridCell cell in this.grdImmunisation.ActiveRow.Cells)
                {
                    if (cell.Column.Key == "Select")
                    {
                        _selectImmunisationCell = cell;
                        break;
                    }
                }

                return _selectImmunisationCell;
            }
        }
        #endregion

        #region Event handles

        /// <summary>
        /// Runs while a diagnosis cell is edited. The guard returns unless there is an active cell
        /// in the Select column, so edits to other columns leave both the row and the combo alone.
        /// </summary>
        private void grdDiagnosis_CellChange(object sender, CellEventArgs e)
        {
            if (this.grdDiagnosis.ActiveCell == null || this.SelectCell == null || this.grdDiagnosis.ActiveCell.Column.Key != this.SelectCell.Column.Key)
            {
                return;
            }
            if (this.grdDiagnosis.ActiveCell.Column.Key == this.SelectCell.Column.Key)
            {
                // Writes the negation of the cell's Value into the row, so the toggle is committed
                // at once. Example: Value "False" parses to false, and the cell is set to true.
                this.grdDiagnosis.ActiveRow.Cells[this.SelectCell.Column.Key].Value = !bool.Parse(e.Cell.Value.ToString());
                // The list choice depends only on whether the three medical history lists have
                // items, not on which rows are selected. Example: Diagnosiss with 2 items and the
                // others empty binds WithoutNoneKnowstatement. The rebind also resets the combo to
                // the blank entry.
                this.InitComboboxDataSource(this.cboMedicalHistory,
                    this.Diagnosiss.Any() || this.Procedures.Any() || this.Histories.Any()
                        ? WithoutNoneKnowstatement
                        : NoneKnowstatement);
            }
        }
        /// <summary>
        /// Procedure counterpart of grdDiagnosis_CellChange. It rebinds the same cboMedicalHistory
        /// with the same three-list test, so diagnosis, procedure and history edits all leave that
        /// combo in one state.
        /// </summary>
        private void grdProcedure_CellChange(object sender, CellEventArgs e)
        {
            if (this.grdProcedure.ActiveCell == null || this.SelectProcedureCell == null || this.grdProcedure.ActiveCell.Column.Key != this.SelectProcedureCell.Column.Key)
            {
                return;
            }
            if (this.grdProcedure.ActiveCell.Column.Key == this.SelectProcedureCell.Column.Key)
            {
                this.grdProcedure.ActiveRow.Cells[this.SelectProcedureCell.Column.Key].Value = !bool.Parse(e.Cell.Value.ToString());
                this.InitComboboxDataSource(this.cboMedicalHistory,
                    this.Diagnosiss.Any() || this.Procedures.Any() || this.Histories.Any()
                        ? WithoutNoneKnowstatement
                        : NoneKnowstatement);
            }
        }
        /// <summary>
        /// History counterpart, with the same toggle and the same shared combo rebind.
        /// </summary>
        private void grdHistory_CellChange(object sender, CellEventArgs e)
        {
            if (this.grdHistory.ActiveCell == null || this.SelectOtherHistoryCell == null || this.grdHistory.ActiveCell.Column.Key != this.SelectOtherHistoryCell.Column.Key)
            {
                return;
            }
            if (this.grdHistory.ActiveCell.Column.Key == this.SelectOtherHistoryCell.Column.Key)
            {
                this.grdHistory.ActiveRow.Cells[this.SelectOtherHistoryCell.Column.Key].Value = !bool.Parse(e.Cell.Value.ToString());
                this.InitComboboxDataSource(this.cboMedicalHistory,
                    this.Diagnosiss.Any() || this.Procedures.Any() || this.Histories.Any()
                        ? WithoutNoneKnowstatement
                        : NoneKnowstatement);
            }
        }

        /// <summary>
        /// Medication counterpart: toggles the Select cell and rebinds cboMedications, choosing
        /// NoneSupplied when Prescriptions has any item and NoneKnown when it is empty.
        /// </summary>
        private void grdMedication_CellChange(object sender, CellEventArgs e)
        {
            if (this.grdMedication.ActiveCell == null || this.SelectMedicationCell == null || this.grdMedication.ActiveCell.Column.Key != this.SelectMedicationCell.Column.Key)
            {
                return;
            }
            if (this.grdMedication.ActiveCell.Column.Key == this.SelectMedicationCell.Column.Key)
            {
                this.grdMedication.ActiveRow.Cells[this.SelectMedicationCell.Column.Key].Value = !bool.Parse(e.Cell.Value.ToString());
                this.InitComboboxDataSource(this.cboMedications,
                    this.Prescriptions.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
            }
        }

        /// <summary>
        /// Reaction counterpart, keyed on Reactions and rebinding cboReactionsReason.
        /// </summary>
        private void grdReaction_CellChange(object sender, CellEventArgs e)
        {
            if (this.grdReaction.ActiveCell == null || this.SelectReactionCell == null || this.grdReaction.ActiveCell.Column.Key != this.SelectReactionCell.Column.Key)
            {
                return;
            }
            if (this.grdReaction.ActiveCell.Column.Key == this.SelectReactionCell.Column.Key)
            {
                this.grdReaction.ActiveRow.Cells[this.SelectReactionCell.Column.Key].Value = !bool.Parse(e.Cell.Value.ToString());
                this.InitComboboxDataSource(this.cboReactionsReason,
                    this.Reactions.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
            }
        }

        /// <summary>
        /// Immunisation counterpart, keyed on Immunisations and rebinding cboImmunisation.
        /// </summary>
        private void grdImmunisation_CellChange(object sender, CellEventArgs e)
        {
            if (this.grdImmunisation.ActiveCell == null || this.SelectImmunisationCell == null || this.grdImmunisation.ActiveCell.Column.Key != this.SelectImmunisationCell.Column.Key)
            {
                return;
            }
            if (this.grdImmunisation.ActiveCell.Column.Key == this.SelectImmunisationCell.Column.Key)
            {
                this.grdImmunisation.ActiveRow.Cells[this.SelectImmunisationCell.Column.Key].Value = !bool.Parse(e.Cell.Value.ToString());
                this.InitComboboxDataSource(this.cboImmunisation,
                    this.Immunisations.Any() ? WithoutNoneKnowstatement : NoneKnowstatement);
            }
        }

        /// <summary>
        /// Runs as each history row is initialised. A row whose CONFIDENTIAL value parses true is
        /// forced unselected and its Select cell disabled, so it cannot be ticked. The value goes
        /// through ToString and bool.Parse, so it must read as true or false in any letter case.
        /// </summary>
        private void grdHistory_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (bool.Parse(e.Row.Cells["CONFIDENTIAL"].Value.ToString()))
            {
                e.Row.Cells["Select"].Value = false;
                e.Row.Cells["Select"].Activation = Activation.Disabled;
            }
        }

        /// <summary>
        /// Same rule for procedure rows, which hold History objects and so match the CONFIDENTIAL
        /// check in CanSelectDefault.
        /// </summary>
        private void grdProcedure_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (bool.Parse(e.Row.Cells["CONFIDENTIAL"].Value.ToString()))
            {
                e.Row.Cells["Select"].Value = false;
                e.Row.Cells["Select"].Activation = Activation.Disabled;
            }
        }

        /// <summary>
        /// Counts rows whose Select cell is true. A null or empty Rows collection gives 0, and null
        /// rows are skipped. The cast needs the Select value to be a boxed bool. Example: rows with
        /// Select true, false and true give 2.
        /// </summary>
        private int CountSelectRows(UltraGrid grid)
        {
            if (grid.Rows == null || grid.Rows.Count <= 0)
            {
                return 0;
            }

            int rows = 0;
            foreach (UltraGridRow row in grid.Rows)
            {
                if (row == null)
                {
                    continue;
                }

                if ((bool) row.Cells["Select"].Value)
                {
                    rows++;
                }
            }

            return rows;
        }

        /// <summary>
        /// After the header checkbox changes, the medication combo is read-only while at least one
        /// row is selected and editable again when none are, so a statement cannot be picked
        /// alongside selected items.
        /// </summary>
        private void grdMedication_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            this.cboMedications.ReadOnly = CountSelectRows(this.grdMedication) > 0;
        }

        /// <summary>
        /// Same rule for the reaction grid and its combo.
        /// </summary>
        private void grdReaction_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            this.cboReactionsReason.ReadOnly = CountSelectRows(this.grdReaction) > 0;
        }

        /// <summary>
        /// Same rule for the immunisation grid and its combo.
        /// </summary>
        private void grdImmunisation_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            this.cboImmunisation.ReadOnly = CountSelectRows(this.grdImmunisation) > 0;
        }

        /// <summary>
        /// cboMedicalHistory serves three grids, so it is locked if any of history, diagnosis or
        /// procedure has a selected row. Example: counts 0, 2 and 0 give true and the combo is
        /// read-only; all three at 0 make it editable.
        /// </summary>
        private void grdHistory_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            this.cboMedicalHistory.ReadOnly = CountSelectRows(this.grdHistory) > 0 ||
                                              CountSelectRows(this.grdDiagnosis) > 0 ||
                                              CountSelectRows(this.grdProcedure) > 0;
        }

        /// <summary>
        /// Same three-grid test as the history handler, so whichever header changes, the combo ends
        /// in the same state.
        /// </summary>
        private void grdDiagnosis_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            this.cboMedicalHistory.ReadOnly = CountSelectRows(this.grdHistory) > 0 ||
                                              CountSelectRows(this.grdDiagnosis) > 0 ||
                                              CountSelectRows(this.grdProcedure) > 0;
        }

        /// <summary>
        /// Same three-grid test again, for the procedure header.
        /// </summary>
        private void grdProcedure_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            this.cboMedicalHistory.ReadOnly = CountSelectRows(this.grdHistory) > 0 ||
                                              CountSelectRows(this.grdDiagnosis) > 0 ||
                                              CountSelectRows(this.grdProcedure) > 0;
        }
        #endregion
       
        #region Method
        /// <summary>
        /// Sets each row's Select cell to select, but only for rows whose bound object passes
        /// CanSelectDefault; other rows keep their current value. With isEventData true no row
        /// passes, so the call changes nothing, even with select false.
        /// </summary>
        private void SelectAll(UltraGrid grid, bool isEventData, bool select = true)
        {
            foreach (UltraGridRow gridRow in grid.Rows)
            {
                // ListObject is the object the row is bound to, so the check sees the
                // Prescription, History or other item rather than the cell values.
                if (this.CanSelectDefault(gridRow.ListObject, isEventData))
                {
                    gridRow.Cells["Select"].Value = select;
                }
            }
        }

        /// <summary>
        /// Decides whether a row may be auto-selected. Event data never is. Otherwise the runtime
        /// type name is matched, and only a History with CONFIDENTIAL set returns false; every
        /// other named case and the default return true.
        /// </summary>
        private bool CanSelectDefault(object obj, bool isEventData)
        {
            if (isEventData)
            {
                return false;
            }

            // Name is the simple type name, so a type with any other name falls to default and
            // returns true.
            switch (obj.GetType().Name)
            {
                case "Prescription":
                    return true;
                case "History":
                    // Confidential history is left out, which keeps bulk selection in line with
                    // the InitializeRow handlers that disable its Select cell.
                    return !((History) obj).CONFIDENTIAL;
                case "Reaction":
                    return true;
                case "Pathology":
                    return true;
                case "Immunisation":
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Rebinds a combo to one of the statement lists and selects index 0, which in both lists
        /// is key "0" with the blank text; each rebind therefore drops the user's earlier choice.
        /// </summary>
        private void InitComboboxDataSource(UltraComboEditor currentCombo, List<KeyValuePair<string, string>> dataSource)
        {
            currentCombo.DataSource = dataSource;
            currentCombo.SelectedIndex = 0;
        }
        #endregion
    }
}
