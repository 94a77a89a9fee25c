/*
 * Wraps an Rx prescription record as a medication entry and builds its display text, summaries and
 * add, cease and modify messages. Most properties read and write straight through to fields of the
 * wrapped Rx, while a few flags and numbers live only on this object. Drug details are fetched
 * lazily from the shared content list by the record's drug number and cached in _drug. Assigning a
 * drug copies its number, pack size and a trade-name-plus-form label back into Rx, and the first
 * assignment also sets the script code. An HTML summary is built on demand and cached until
 * PropertyChanged fires, and a static helper maps script codes between DVA and non-DVA sets.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using ClinNet.DAL;
using ClinNet.Content.DAL;

namespace PCEHR.Adaptor
{
    public class CurrentRx : INotifyPropertyChanged, IMedication, IClinicalInfo, Talmevik.EFExtension.IArchiveObject
    {
        private Rx _rx;
        private IDrugInfo _drug;
        private bool _select;
        private bool saveChanged = false;
        /// <summary>
        /// Cached HTML from BuildSumary. Null means it must be rebuilt, and the PropertyChanged
        /// handler below sets it back to null.
        /// </summary>
        private string _sumary;

        /// <summary>
        /// Any raised change clears the cache, whatever the property name. In this class only the
        /// SaveChangedState and DeletedDate setters raise it, so edits through other setters keep
        /// the earlier summary until one of those fires.
        /// </summary>
        void CurrentRx_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _sumary = null;
        }

        /// <summary>
        /// A null rx is accepted here and is replaced on the first read of the Rx property.
        /// </summary>
        public CurrentRx(Rx rx)
        {
            this.Rx = rx;
            this.PropertyChanged += CurrentRx_PropertyChanged;
        }

        public Rx Rx 
        {
            get
            {
                // With no record set, execution breaks into an attached debugger. A fresh Rx
                // marked LIMITED is then stored and returned, so later reads reuse it and callers
                // never get null.
                if (_rx == null)
                {
                    System.Diagnostics.Debugger.Break();
                    _rx = new Rx();
                    _rx.LIMITED = true;
                }
                return _rx;
            }
            set
            {
                _rx = value;
            }
        }

        public IDrugInfo Drug 
        { 
            get
            {
                // The drug is looked up and cached only for a positive DrugNo. A failed lookup, or
                // a DrugNo of zero or less, yields an empty DrugInfo that is not cached, so this
                // getter never returns null and the first assignment still sets the script code.
                if (_drug == null && this.DrugNo > 0)
                {
                    _drug = ClinNet.Content.DAL.BLL.CommonContentList.Instance.GetDrugInfoByKey(this.DrugNo);
                }

                if (_drug == null)
                {
                    return new DrugInfo();
                }

                return _drug;
            }
            // When nothing has been assigned before, the script code is set from this first drug.
            // Later assignments leave ScriptCode as it is. Null clears the drug.
            set
            {
                if (_drug == null && value != null)
                {
                    _drug = value;
                    SetScriptCode();
                }

                _drug = value;
                // The Rx fields are rewritten only when the drug number differs, so reassigning
                // the same drug keeps a hand-edited quantity and item text.
                if (this.Rx.DRUG_NO != (_drug == null ? 0 : _drug.DRUG_NO))
                {
                    this.Quantity = _drug == null ? null : _drug.PACK_SIZE;
                    this.Rx.DRUG_NO = _drug == null ? 0 : _drug.DRUG_NO;
                    // Example: TRADE_NAME "Panadol" with FORM "Tablet" gives "Panadol Tablet".
                    // TRADE_NAME "Panadol Tablet" already ends with the form when case is ignored,
                    // so it stays "Panadol Tablet".
                    string item = _drug == null ? "" : _drug.TRADE_NAME + (_drug.FORM != null && !_drug.TRADE_NAME.EndsWith(_drug.FORM, StringComparison.OrdinalIgnoreCase) ? " " + _drug.FORM : "");
                    // Item is capped at 80 characters, and longer labels are cut rather than
                    // rejected.
                    if (item.Length > 80) item = item.Substring(0, 80);
                    this.Rx.Item = item;
                }
            }
        }
        public void SetScriptCode()
        {
            // _drug must be non-null here; the Drug setter sets it just before calling. Any
            // PBS_TYPE other than "PBS" or "RB", null included, gives "$".
            switch (_drug.PBS_TYPE)
            {
                case "PBS":
                    ScriptCode = "P";
                    break;
                case "RB":
                    ScriptCode = "R";
                    break;
                default:
                    ScriptCode = "$";
                    break;
            }
        }
        public bool Select
        {
            get
            {
                return _select;
            }
            set
            {
                _select = value;
            }
        }
        public int DrugNo
        {
            get { return this.Rx.DRUG_NO; }
            set
            {
                // Item and the cached _drug are cleared only when the number actually changes.
                // DrugName then falls back to the new Drug.TRADE_NAME.
                if (this.Rx.DRUG_NO != value)
                {
                    this.Rx.DRUG_NO = value;
                    this.Rx.Item = "";
                    _drug = null;
                }
            }
        }

        public string DrugName
        {
            // The Drug getter never returns null, so in practice only a null TRADE_NAME leads to
            // "". A non-blank Item always wins over the drug's trade name.
            get { return string.IsNullOrWhiteSpace(Rx.Item) ? (Drug == null || Drug.TRADE_NAME == null) ? "" : Drug.TRADE_NAME : Rx.Item; }
        }

        public string DrugGeneric
        {
            get { return Drug == null ? "" : Drug.GENERIC; }
        }

        public string Strength
        {
            get { return Drug == null ? "" : Drug.STRENGTH; }
        }

        public string Dose
        {
            get { return this.Rx.DOSE; }
            set { this.Rx.DOSE = value; }
        }

        public string Frequency
        {
            get { return this.Rx.FREQUENCY == null ? "" : this.Rx.FREQUENCY; }
            set { this.Rx.FREQUENCY = value; }
        }

        public string Instruction
        {
            get { return this.Rx.INSTRUCTIONS; }
            set { this.Rx.INSTRUCTIONS = value; }
        }

        public string Route
        {
            get { return this.Rx.ROUTE_CODE; }
            set { this.Rx.ROUTE_CODE = value; }
        }

        public string Quantity
        {
            get { return this.Rx.QUANTITY; }
            set { this.Rx.QUANTITY = value; }
        }

        public short? Repeat
        {
            get { return this.Rx.REPEATS; }
            set { this.Rx.REPEATS = value; }
        }

        public DateTime? Elapse
        {
            // Null when Duration is null or not positive. Otherwise the duration in days is added
            // to the last-script date, or to the first-script date when there is no last one.
            // Example: Duration 28 and a last-script date give that date plus 28 days.
            get { return this.Duration > 0 ? this.Rx.LAST_DATE.HasValue ? this.Rx.LAST_DATE.Value.AddDays(this.Duration.Value) : this.Rx.FIRST_DATE.HasValue ? this.Rx.FIRST_DATE.Value.AddDays(this.Duration.Value) : (DateTime?)null : (DateTime?)null; }
        }

        public string ScriptCode
        {
            get { return this.Rx.SCRIPT_CODE; }
            set { this.Rx.SCRIPT_CODE = value; }
        }

        /// <summary>
        /// Reg24, SentToPatient, IsNew, AuthorityNo and ApprovalNo are held only on this wrapper
        /// and are not written into Rx.
        /// </summary>
        public bool Reg24 { get; set; }

        public bool SentToPatient { get; set; }

        public bool PreAuth
        {
            get { return this.Rx.PREVIOUS_AUTHORITY; }
            set { this.Rx.PREVIOUS_AUTHORITY = value; }
        }

        public bool Limited
        {
            get { return this.Rx.LIMITED; }
            set { this.Rx.LIMITED = value; }
        }

        public string Purpose
        {
            get
            {
                string str = "";
                // The setter stores the given value as the code unchanged. The getter turns only
                // "A", "S", "H" and "E" into words, so any other stored code reads back as "".
                switch(this.Rx.SOURCE_CODE)
                {
                    case "A" :
                        str = "Advised";
                        break;
                    case "S":
                        str = "Supplied";
                        break;
                    case "H" :
                        str = "Hand-Written";
                        break;
                    case "E":
                        str = "Elsewhere";
                        break;
                }
                return str;
            }
            set { this.Rx.SOURCE_CODE = value; }
        }

        public DateTime? LastScript
        {
            get { return this.Rx.LAST_DATE; }
            set { this.Rx.LAST_DATE = value; }
        }

        public bool IsNew { get; set; }

        public string AuthorityNo { get; set; }

        public string ApprovalNo { get; set; }

        public string AuthorityIndication
        {
            get { return this.Rx.REASON_AUTHORITY; }
            set { this.Rx.REASON_AUTHORITY = value; }
        }

        public DateTime? FirstScript
        {
            get { return this.Rx.FIRST_DATE; }
            set { this.Rx.FIRST_DATE = value; }
        }

        public string Reason
        {
            get { return this.Rx.REASON; }
            set { this.Rx.REASON = value; }
        }

        public bool AddToFavourite
        {
            get;
            set;
        }

        public bool AddToDefault
        {
            get;
            set;
        }

        public bool AddToQuickScript
        {
            get;
            set;
        }

        public short? Duration
        {
            get { return this.Rx.DURATION; }
            set { this.Rx.DURATION = value; }
        }

        public DateTime? CreateDate
        {
            get { return this.Rx.CreatedDate; }
            set { this.Rx.CreatedDate = value; }
        }

        public DateTime? UpdatedDate
        {
            get { return this.Rx.UpdatedDate; }
            set { this.Rx.UpdatedDate = value; }
        }

        public string Notes
        {
            get { return this.Rx.Notes; }
        }
        public string FullName
        {
            get
            {
                // Parts are joined by single spaces, and null parts become empty, so missing
                // values leave repeated spaces.
                return string.Format("{0} {1} {2} {3} {4}", this.DrugName, this.Strength, this.Dose, this.Frequency, this.Instruction);
            }
        }
        public string AddToString()
        {
            // A source code of "E" adds the prescribed-elsewhere note after the full name.
            return string.Format("Medication/Product Added: {0}{1}", this.FullName, (Rx.SOURCE_CODE == "E" ? ". Prescribed elsewhere" : ""));
        }
        public string DeleteToString()
        {
            return string.Format("{0} {1} ceased.", DrugName, Strength);
        }
        public string DeleteString
        {
            get;
            set;
        }
        public string ModifyToString()
        {
            // Returns whatever a caller last put in ModifyString, or null if it was never set.
            return ModifyString;
        }
        public string ModifyString
        {
            get;
            set;
        }
        public bool SaveChangedState
        {
            get { return saveChanged; }
            set
            {
                // Raises the event on every set, even when the value is unchanged, and so also
                // clears the cached HTML summary.
                saveChanged = value;
                RaisePropertyChanged("SaveChangedState");
            }
        }
        public bool IsSchedule8()
        {
            // Both tests are substring checks on the schedule text, so any text containing "8"
            // counts. "11" counts only when the business state name starts with "Vic", ignoring
            // case.
            return this.Drug != null && Drug.SCHEDULE != null && (Drug.SCHEDULE.Contains("8") || (Talmevik.Core.Dal.GlobalInfo.BusinessState.StartsWith("Vic", StringComparison.OrdinalIgnoreCase) && Drug.SCHEDULE.Contains("11")));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string propertyName)
        {
            // Reading the handler once and then invoking it keeps a null event from throwing when
            // nothing is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region IClinicalInfo Members

        public string TypeName
        {
            get { return "Current Drug"; }
        }

        public DateTime? Date
        {
            get { return Rx.FIRST_DATE; }
        }

        public string Sumary
        {
            get
            {
                // Built once and reused until the PropertyChanged handler resets the field to
                // null.
                if (_sumary == null)
                {
                    _sumary = BuildSumary();
                }
                return _sumary;
            }
        }

        /// <summary>
        /// Values are passed through ConvertToHtmlText before they go into the HTML.
        /// </summary>
        private string BuildSumary()
        {
            StringBuilder sumary = new StringBuilder();
            string template = "<span style=\"color:#3366ff;\">{0}: </span>{1} ";
            // A prescription without a first-script date shows it empty.
            sumary.AppendLine(string.Format(template, "First Script", FirstScript.HasValue ? FirstScript.Value.ToShortDateString() : ""));
            sumary.AppendLine(string.Format(template, "Select", Select ? "Yes" : "No"));
            sumary.AppendLine(string.Format(template, "Drug", Talmevik.Common.GlobalVariables.ConvertToHtmlText(DrugName)));
            sumary.AppendLine(string.Format(template, "Strength", Talmevik.Common.GlobalVariables.ConvertToHtmlText(Strength)));
            // Drug yields an empty DrugInfo when no drug is found, so Form and PBS then show
            // whatever that empty object holds.
            sumary.AppendLine(string.Format(template, "Form", Talmevik.Common.GlobalVariables.ConvertToHtmlText(Drug.FORM)));
            sumary.AppendLine(string.Format(template, "Dose", Talmevik.Common.GlobalVariables.ConvertToHtmlText(Dose)));
            sumary.AppendLine(string.Format(template, "Frequency", Talmevik.Common.GlobalVariables.ConvertToHtmlText(Frequency)));
            sumary.AppendLine(string.Format(template, "Instruction", Talmevik.Common.GlobalVariables.ConvertToHtmlText(Instruction)));
            sumary.AppendLine(string.Format(template, "PBS", Talmevik.Common.GlobalVariables.ConvertToHtmlText(Drug.PBS)));
            sumary.AppendLine(string.Format(template, "Quantity", Talmevik.Common.GlobalVariables.ConvertToHtmlText(Quantity)));
            // Repeat and Reg24 go in without ConvertToHtmlText. A null Repeat formats as empty,
            // and Reg24 prints as True or False, where the RTF version prints Yes or No.
            sumary.AppendLine(string.Format(template, "Repeat", Repeat));
            sumary.AppendLine(string.Format(template, "Reg24", Reg24));
            sumary.AppendLine(string.Format(template, "Authority No", Talmevik.Common.GlobalVariables.ConvertToHtmlText(AuthorityNo)));
            sumary.AppendLine(string.Format(template, "Authority Indication", Talmevik.Common.GlobalVariables.ConvertToHtmlText(AuthorityIndication)));
            sumary.AppendLine(string.Format(template, "Reason", Talmevik.Common.GlobalVariables.ConvertToHtmlText(Reason)));
            return sumary.ToString();
        }

        /// <summary>
        /// Rebuilt on every read and never cached. Field values are inserted into the RTF as they
        /// are, with no escaping, so braces or backslashes in the text affect the markup.
        /// </summary>
        public string RtfSumary
        {
            get
            {
                StringBuilder sumary = new StringBuilder();
                // The header declares one Arial font, a colour table and a fixed row of tab stops.
                // Each following line is a bold label, a plain value and a paragraph end, and the
                // closing brace is added last.
                sumary.AppendLine(@"{\rtf1\ansi\ansicpg1252\deff0\deftab1134{\fonttbl{\f0\fswiss\fprq2\fcharset0 Arial;}}{\colortbl ;\red0\green0\blue0;}\uc1\pard\tx567\tx1134\tx1701\tx2268\tx2835\tx3402\tx3969\tx4536\tx5103\tx5670\tx6237\tx6804\tx7371\lang1033\f0\fs17");
                sumary.AppendLine(@"\b\f0First script: \b0  " + (FirstScript.HasValue ? FirstScript.Value.ToShortDateString() : "") + @"\par");
                sumary.AppendLine(@"\b\f0Select: \b0  " + (Select ? "Yes" : "No") + @"\par");
                sumary.AppendLine(@"\b\f0Drug: \b0  " + DrugName + @"\par");
                sumary.AppendLine(@"\b\f0Stregth: \b0  " + Strength + @"\par");
                sumary.AppendLine(@"\b\f0Form: \b0  " + Drug.FORM + @"\par");
                sumary.AppendLine(@"\b\f0Dose: \b0  " + Dose + @"\par");
                sumary.AppendLine(@"\b\f0Frequency: \b0  " + Frequency + @"\par");
                sumary.AppendLine(@"\b\f0Instruction: \b0  " + Instruction + @"\par");
                sumary.AppendLine(@"\b\f0PBS: \b0  " + Drug.PBS + @"\par");
                sumary.AppendLine(@"\b\f0Quantity: \b0  " + Quantity + @"\par");
                sumary.AppendLine(@"\b\f0Repeats: \b0  " + Repeat + @"\par");
                sumary.AppendLine(@"\b\f0Reg24: \b0  " + (Reg24 ? "Yes" : "No") + @"\par");
                sumary.AppendLine(@"\b\f0Authority No: \b0  " + AuthorityNo + @"\par");
                // Approval No appears only in this RTF text, not in the HTML summary.
                sumary.AppendLine(@"\b\f0Approval No: \b0  " + ApprovalNo + @"\par");
                sumary.AppendLine(@"\b\f0Authority Indication: \b0  " + AuthorityIndication + @"\par");
                sumary.AppendLine(@"\b\f0Reason: \b0  " + Reason + @"\par");
                sumary.AppendLine(@"}");
                return sumary.ToString();
            }
        }

        public System.Guid? DocID
        {
            // Always null, since a current drug has no linked document.
            get { return null; }
        }

        public string SelInfo
        {
            get { return DrugName;}
        }
        #endregion

        public static void SetScriptCode(bool isDVA, CurrentRx rx)
        {
            // The ifs run in sequence on the current code, so a later test sees any code an
            // earlier one produced. Example: "P" becomes "V", and no later test matches "V".
            if (isDVA)
            {
                // The RPBS flag is worked out only for a record whose RXGUID is still empty. It
                // becomes true when the drug's RPBS is "Y" and its PBS_TYPE starts with "$".
                if (rx.Rx.RXGUID == Guid.Empty && rx.Drug != null && rx.Drug.PBS_TYPE != null)
                {
                    rx.Rx.RPBS = rx.Drug.RPBS == "Y" && rx.Drug.PBS_TYPE.StartsWith("$");
                }
                if (rx.ScriptCode == "A") rx.ScriptCode = "X";
                if (rx.ScriptCode == "P") rx.ScriptCode = "V";
                // Once "$" turns into "V" here, the RPBS-type test below no longer matches, so an
                // RPBS-flagged record never becomes "X" or "D" through it.
                if (rx.ScriptCode == "$" && rx.Rx.RPBS) rx.ScriptCode = "V";
                if (rx.ScriptCode == "$" && rx.Drug != null && rx.Drug.PBS_TYPE != null && rx.Drug.PBS_TYPE.StartsWith("RPBS"))
                {
                    // Among PBS types starting with "RPBS", only the exact "RPBS AUTH" maps to
                    // "X", and every other one maps to "D".
                    if (rx.Drug.PBS_TYPE == "RPBS AUTH") rx.ScriptCode = "X";
                    else rx.ScriptCode = "D";
                }
                if (rx.ScriptCode == "R") rx.ScriptCode = "D";
            }
            else
            {
                // Largely reverses the DVA mapping. Example: "P" becomes "V" under DVA and returns
                // to "P" when the drug's PBS_TYPE is "PBS", and "R" becomes "D" and returns to "R"
                // for a non-RPBS drug.
                if (rx.ScriptCode == "X") rx.ScriptCode = "A";
                // A "V" whose drug is not plain "PBS", including when no drug type is known, falls
                // back to "$".
                if (rx.ScriptCode == "V" && rx.Drug != null && rx.Drug.PBS_TYPE == "PBS") rx.ScriptCode = "P";
                else if (rx.ScriptCode == "V") rx.ScriptCode = "$";
                if (rx.ScriptCode == "D")
                {
                    if (rx.Drug != null && rx.Drug.PBS_TYPE != null && rx.Drug.PBS_TYPE.StartsWith("RPBS"))
                    {
                        rx.ScriptCode = "$";
                    }
                    else rx.ScriptCode = "R";
                }
            }
        }

        public bool? NPDR
        {
            // The getter turns a stored null into false, so readers never see null even though the
            // type allows it. The setter can still store null.
            get { return Rx.NPDR.HasValue ? Rx.NPDR : false; }
            set { Rx.NPDR = value; }
        }

        public string GetShortSumary()
        {
            return FullName;
        }


        public DateTime? DeletedDate
        {
            get { return Rx.DeletedDate; }
            // Raising the change here also clears the cached HTML summary.
            set { Rx.DeletedDate = value; RaisePropertyChanged("DeletedDate"); }
        }

        public Guid? DeletedGUID
        {
            get { return Rx.DeletedGUID; }
            // Unlike DeletedDate, this setter raises no change event, so the cached summary is
            // left as it is.
            set { Rx.DeletedGUID = value; }
        }
    }
}
