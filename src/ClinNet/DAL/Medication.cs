using System;

namespace ClinNet.DAL
{
    /// <summary>
    /// A medication on the patient's current list.
    /// </summary>
    public class Rx
    {
        public Guid RXGUID { get; set; }

        public Guid PatientGUID { get; set; }

        public int DRUG_NO { get; set; }

        /// <summary>The item text; empty means the drug's trade name.</summary>
        public string Item { get; set; }

        public string DOSE { get; set; }

        public string FREQUENCY { get; set; }

        public string INSTRUCTIONS { get; set; }

        public string ROUTE_CODE { get; set; }

        public string QUANTITY { get; set; }

        public short? REPEATS { get; set; }

        /// <summary>Days a script lasts.</summary>
        public short? DURATION { get; set; }

        /// <summary>"P" PBS, "R" restricted, "A" authority, "$" private; for veterans "V", "D", "X".</summary>
        public string SCRIPT_CODE { get; set; }

        /// <summary>"A" advised, "S" supplied, "H" hand-written, "E" prescribed elsewhere.</summary>
        public string SOURCE_CODE { get; set; }

        /// <summary>Generic substitution allowed.</summary>
        public bool? GENERIC { get; set; }

        public bool RPBS { get; set; }

        public bool LIMITED { get; set; }

        public bool PREVIOUS_AUTHORITY { get; set; }

        public bool? NPDR { get; set; }

        public string REASON { get; set; }

        public string REASON_AUTHORITY { get; set; }

        public string Notes { get; set; }

        public DateTime? FIRST_DATE { get; set; }

        public DateTime? LAST_DATE { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public DateTime? DeletedDate { get; set; }

        public Guid? DeletedGUID { get; set; }
    }

    /// <summary>
    /// A medication as it is offered for a summary (built from an Rx).
    /// </summary>
    public class Prescription
    {
        public Guid PRESCRIPTIONGUID { get; set; }

        public Guid PatientGUID { get; set; }

        public int DRUG_NO { get; set; }

        public string ITEM { get; set; }

        public string Generic { get; set; }

        public string STRENGTH { get; set; }

        public string DOSE { get; set; }

        public string FREQUENCY { get; set; }

        public string FrequencyDescription { get; set; }

        public string INSTRUCTIONS { get; set; }

        public string InstructionDescription { get; set; }

        public string ROUTE_CODE { get; set; }

        public string QUANTITY { get; set; }

        public short? REPEATS { get; set; }

        public short? DURATION { get; set; }

        public string SCRIPT_CODE { get; set; }

        public DateTime? SCRIPT_DATE { get; set; }

        public string AUTHORITY_NO { get; set; }

        public string APPROVAL_NO { get; set; }

        public bool? GENERIC_SUBSTITUTION { get; set; }

        public bool Regulation_24 { get; set; }

        public bool? NPDR { get; set; }

        public string OTHER_INFO { get; set; }

        public string REASON { get; set; }

        public string REASON_AUTHORITY { get; set; }

        public DateTime? Date
        {
            get { return SCRIPT_DATE; }
        }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }
    }

    /// <summary>
    /// A medication model (marker of the clinic's medication classes).
    /// </summary>
    public interface IMedication
    {
    }

    /// <summary>
    /// A clinical item as the clinic's lists show it.
    /// </summary>
    public interface IClinicalInfo
    {
        string TypeName { get; }

        DateTime? Date { get; }

        /// <summary>The item's details as HTML, and as RTF.</summary>
        string Sumary { get; }

        string RtfSumary { get; }

        Guid? DocID { get; }

        string SelInfo { get; }
    }
}
