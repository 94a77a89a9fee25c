// Stand-in for the NEHTA CDA library's structured content context and content, written from the module's callers.
using System.Collections.Generic;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using Nehta.VendorLibrary.CDA.SCSModel.Common;
using Nehta.VendorLibrary.CDA.SCSModel.Common.Entities;

namespace Nehta.VendorLibrary.CDA.SCSModel
{
    /// <summary>Author, subject of care and (Event Summary, Specialist Letter) the encounter of a document.</summary>
    public class SCSContext
    {
        public IParticipationDocumentAuthor Author { get; set; }

        public IParticipationSubjectOfCare SubjectOfCare { get; set; }

        public CdaInterval EncounterPeriod { get; set; }

        public NullFlavour? EncounterPeriodNullFlavor { get; set; }
    }

    /// <summary>Content of an Event Summary or a Specialist Letter; each filled part becomes a section.</summary>
    public class SCSContent
    {
        public EventDetails EventDetails { get; set; }

        public IAdverseReactionsWithoutExclusions AdverseReactions { get; set; }

        public List<IMedicationItem> Medications { get; set; }

        public DiagnosesIntervention DiagnosesIntervention { get; set; }

        public List<IImmunisation> Immunisations { get; set; }

        public IDiagnosticInvestigations DiagnosticInvestigations { get; set; }
    }

    /// <summary>Content of a Shared Health Summary; StructuredBodyFiles replaces the sections with an attached file (level 1A).</summary>
    public class SharedHealthSummaryContent
    {
        public IAdverseReactions AdverseReactions { get; set; }

        public IMedications Medications { get; set; }

        public IMedicalHistory MedicalHistory { get; set; }

        public Immunisations Imunisations { get; set; }

        public List<ExternalData> StructuredBodyFiles { get; set; }
    }
}
