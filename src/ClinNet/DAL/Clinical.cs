using System;

namespace ClinNet.DAL
{
    /// <summary>
    /// A medical history item. Coded items (HISTORY_CODE) are diagnoses or procedures by the code's
    /// second and third characters; uncoded ones are other history.
    /// </summary>
    public class History
    {
        public Guid HISTORYGUID { get; set; }

        public Guid PatientGUID { get; set; }

        public string CONDITION { get; set; }

        public string HISTORY_CODE { get; set; }

        /// <summary>"L", "R" or "B" (bilateral).</summary>
        public string SIDE { get; set; }

        public string COMMENT { get; set; }

        public bool ACTIVE { get; set; }

        public bool CONFIDENTIAL { get; set; }

        public bool SUMMARY { get; set; }

        /// <summary>When the condition began or the procedure took place.</summary>
        public DateTime? Date { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public DateTime? DeletedDate { get; set; }
    }

    /// <summary>
    /// An adverse reaction to a substance (ITEM) with its manifestation (TYPE).
    /// </summary>
    public class Reaction
    {
        public Guid REACTIONGUID { get; set; }

        public PatientClinical PatientClinical { get; set; }

        public string ITEM { get; set; }

        public string TYPE { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public DateTime? DeletedDate { get; set; }
    }

    /// <summary>
    /// The clinical record of a patient, to which reactions belong.
    /// </summary>
    public class PatientClinical
    {
        public Guid PatientGUID { get; set; }
    }

    public class Pathology
    {
        public Guid PATHOLOGYGUID { get; set; }

        public Guid PatientGUID { get; set; }

        public string TEST_NAME { get; set; }

        /// <summary>The report, as RTF.</summary>
        public string REPORT_TEXT { get; set; }

        public DateTime? COLLECTION_DATE { get; set; }

        /// <summary>Set when the doctor has checked the result.</summary>
        public bool CHECKED { get; set; }

        public string CompletedBy { get; set; }

        /// <summary>A stored result file (an archive in the document folder) and its type; such results are not sent.</summary>
        public string FileName { get; set; }

        public string FileType { get; set; }

        public Data Data { get; set; }

        public DateTime? Date
        {
            get { return COLLECTION_DATE; }
        }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public DateTime? DeletedDate { get; set; }
    }

    /// <summary>
    /// The data received with a pathology result (loaded with Include("Data"); the module reads
    /// none of its values).
    /// </summary>
    public class Data
    {
    }

    public class Immunisation
    {
        public Guid IMMUNISATIONGUID { get; set; }

        public Guid PatientGUID { get; set; }

        /// <summary>The vaccine, and its HIC code.</summary>
        public string TYPE { get; set; }

        public string HIC_CODE { get; set; }

        public short? SEQUENCE { get; set; }

        /// <summary>When it was given.</summary>
        public DateTime? Date { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public DateTime? DeletedDate { get; set; }
    }

    /// <summary>
    /// A progress note of a visit.
    /// </summary>
    public class Progress
    {
        public Guid PROGRESSGUID { get; set; }

        public Guid PatientGUID { get; set; }

        public Guid DoctorGUID { get; set; }

        public DateTime? VISIT_DATE { get; set; }

        /// <summary>The note as RTF.</summary>
        public string NOTES { get; set; }

        /// <summary>"\computer\user\session" of the session that has the note open.</summary>
        public string LockComputer { get; set; }

        public DateTime? DeletedDate { get; set; }
    }

    /// <summary>
    /// The stored (encrypted) text of a progress note.
    /// </summary>
    public class ProgressData
    {
        public Guid PROGRESSGUID { get; set; }

        /// <summary>The RTF note, encrypted (see EncryptedUtil.DecryptText).</summary>
        public string RAW_NOTES { get; set; }
    }
}
