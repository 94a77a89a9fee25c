// Stand-in for the NEHTA CDA library's document generator, written from the module's callers.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using Nehta.VendorLibrary.CDA.Common;

namespace Nehta.VendorLibrary.CDA.Generator
{
    /// <summary>
    /// Writes a document model as a CDA R2 ClinicalDocument (urn:hl7-org:v3): the header from the
    /// CDA and SCS contexts, and a section with narrative (and a coded entry per item) for each
    /// filled part of the content. Missing mandatory items throw one ValidationException that
    /// lists them all.
    /// </summary>
    public static class CDAGenerator
    {
        internal static readonly XNamespace HL7Namespace = "urn:hl7-org:v3";

        internal static readonly DocumentType EventSummaryType = new DocumentType("1.2.36.1.2001.1001.101.100.1002.136", "34133-9", "Event Summary");
        internal static readonly DocumentType SharedHealthSummaryType = new DocumentType("1.2.36.1.2001.1001.101.100.1002.16", "60591-5", "Shared Health Summary");
        internal static readonly DocumentType SpecialistLetterType = new DocumentType("1.2.36.1.2001.1001.101.100.1002.132", "51852-2", "Specialist Letter");

        /// <summary>Builds the narrative blocks; a CDANarrativeGenerator when not set.</summary>
        public static INarrativeGenerator NarrativeGenerator { get; set; }

        /// <summary>mandatorySectionsOnly writes the header and no optional section (all Event Summary sections are optional).</summary>
        public static XmlDocument GenerateEventSummary(EventSummary eventSummary, bool mandatorySectionsOnly = false)
        {
            return Generate(EventSummaryType, eventSummary, eventSummary.CDAContext, eventSummary.SCSContext, eventSummary.SCSContent, mandatorySectionsOnly, null, false);
        }

        /// <summary>
        /// boldRanges are (start, length) pairs in the clinical synopsis text that are written in
        /// bold; isReplacement marks the document as replacing the previous version of its set.
        /// </summary>
        public static XmlDocument GenerateEventSummary(EventSummary eventSummary, List<Tuple<int, int>> boldRanges, bool isReplacement)
        {
            return Generate(EventSummaryType, eventSummary, eventSummary.CDAContext, eventSummary.SCSContext, eventSummary.SCSContent, false, boldRanges, isReplacement);
        }

        public static XmlDocument GenerateSpecialistLetter(SpecialistLetter specialistLetter, bool mandatorySectionsOnly = false)
        {
            return Generate(SpecialistLetterType, specialistLetter, specialistLetter.CDAContext, specialistLetter.SCSContext, specialistLetter.SCSContent, mandatorySectionsOnly, null, false);
        }

        public static XmlDocument GenerateSharedHealthSummary(SharedHealthSummary sharedHealthSummary)
        {
            var writer = new CDADocumentWriter(SharedHealthSummaryType, sharedHealthSummary, sharedHealthSummary.CDAContext, sharedHealthSummary.SCSContext, NarrativeGenerator);
            var content = sharedHealthSummary.SCSContent;
            writer.Require(content != null, "SCSContent", "The document content is missing");
            if (content != null && (content.StructuredBodyFiles == null || content.StructuredBodyFiles.Count == 0))
            {
                writer.Require(content.AdverseReactions != null, "SCSContent.AdverseReactions", "The adverse reactions section is missing");
                writer.Require(content.Medications != null, "SCSContent.Medications", "The medications section is missing");
                writer.Require(content.MedicalHistory != null, "SCSContent.MedicalHistory", "The medical history section is missing");
                writer.Require(content.Imunisations != null, "SCSContent.Imunisations", "The immunisations section is missing");
            }
            writer.ThrowIfInvalid();
            writer.AddContent(content);
            return writer.ToXmlDocument(false);
        }

        private static XmlDocument Generate(DocumentType type, BaseCDAModel model, CDAModel.ICDAContext cdaContext, SCSModel.SCSContext scsContext, SCSModel.SCSContent content, bool mandatorySectionsOnly, List<Tuple<int, int>> boldRanges, bool isReplacement)
        {
            var writer = new CDADocumentWriter(type, model, cdaContext, scsContext, NarrativeGenerator);
            writer.RequireLegalAuthenticator();
            writer.RequireEncounter();
            writer.Require(content != null, "SCSContent", "The document content is missing");
            writer.ThrowIfInvalid();
            if (!mandatorySectionsOnly)
                writer.AddContent(content, boldRanges);
            return writer.ToXmlDocument(isReplacement);
        }
    }

    internal sealed class DocumentType
    {
        public DocumentType(string templateId, string code, string displayName)
        {
            TemplateId = templateId;
            Code = code;
            DisplayName = displayName;
        }

        public string TemplateId { get; private set; }

        public string TemplateVersion
        {
            get { return "1.0"; }
        }

        /// <summary>LOINC document type code.</summary>
        public string Code { get; private set; }

        public string DisplayName { get; private set; }
    }
}
