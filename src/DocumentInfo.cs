/*
 * Holds the metadata for one document as plain settable properties with no behaviour; every date
 * is nullable, so an unknown date stays null.
 */
using System;

namespace PCEHR.Adaptor
{
    public class DocumentInfo
    {
        public string DocumentType { get; set; }
        public string DocumentName { get; set; }
        public string Description { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? ServiceDate { get; set; }
        /// <summary>
        /// A second nullable date that is set separately from ServiceDate; nothing here keeps the
        /// two in step.
        /// </summary>
        public DateTime? ServiceDateDisplay { get; set; }
        public string Status { get; set; }
        public string DocumentID { get; set; }
        public string ReposistoryID { get; set; }
        public string LanguageCode { get; set; }
        public string FormatcodeName { get; set; }
        public string Org { get; set; }
        public string OrgId { get; set; }
        public string OrgType { get; set; }
        public string Doctor { get; set; }
        public string Hash { get; set; }
        public string ActionStatus { get; set; }
        public string NewDocumentID { get; set; }
        /// <summary>
        /// Being an int, it reads 0 until set and cannot exceed int.MaxValue.
        /// </summary>
        public int Size { get; set; }
    }
}
