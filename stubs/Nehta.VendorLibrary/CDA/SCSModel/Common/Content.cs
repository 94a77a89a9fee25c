// Stand-in for the NEHTA CDA library's clinical content items, written from the module's callers.
using System.Collections.Generic;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Generator.Enums;

namespace Nehta.VendorLibrary.CDA.SCSModel.Common
{
    public class EventDetails
    {
        /// <summary>The clinical synopsis; its OriginalText is the text written.</summary>
        public ICodableText ClinicalSynopsisDescription { get; set; }
    }

    public interface IAdverseReactionsWithoutExclusions
    {
        List<Reaction> AdverseSubstanceReaction { get; set; }
    }

    public interface IAdverseReactions : IAdverseReactionsWithoutExclusions
    {
        Statement ExclusionStatement { get; set; }
    }

    internal class AdverseReactions : IAdverseReactions
    {
        public List<Reaction> AdverseSubstanceReaction { get; set; }

        public Statement ExclusionStatement { get; set; }
    }

    public class Reaction
    {
        public ICodableText SubstanceOrAgent { get; set; }

        public ReactionEvent ReactionEvent { get; set; }
    }

    public class ReactionEvent
    {
        public List<ICodableText> Manifestations { get; set; }
    }

    public interface IMedication
    {
        ICodableText Medicine { get; set; }

        string Directions { get; set; }

        string ClinicalIndication { get; set; }
    }

    public interface IMedicationItem : IMedication
    {
        NullFlavour? DirectionsNullFlavour { get; set; }

        NullFlavour? RecommendationOrChangeNullFlavour { get; set; }

        NullFlavour? ChangeTypeNullFlavour { get; set; }
    }

    internal class MedicationItem : IMedicationItem
    {
        public ICodableText Medicine { get; set; }

        public string Directions { get; set; }

        public string ClinicalIndication { get; set; }

        public NullFlavour? DirectionsNullFlavour { get; set; }

        public NullFlavour? RecommendationOrChangeNullFlavour { get; set; }

        public NullFlavour? ChangeTypeNullFlavour { get; set; }
    }

    public interface IMedications
    {
        List<IMedication> Medications { get; set; }

        Statement ExclusionStatement { get; set; }
    }

    internal class MedicationList : IMedications
    {
        public List<IMedication> Medications { get; set; }

        public Statement ExclusionStatement { get; set; }
    }

    public class DiagnosesIntervention
    {
        public List<Procedure> Procedures { get; set; }

        public List<IMedicalHistoryItem> MedicalHistoryItem { get; set; }

        public List<IProblemDiagnosis> ProblemDiagnosis { get; set; }
    }

    public interface IMedicalHistory
    {
        List<Procedure> Procedures { get; set; }

        List<IMedicalHistoryItem> MedicalHistoryItems { get; set; }

        List<IProblemDiagnosis> ProblemDiagnosis { get; set; }

        Statement ProceduresExclusionStatement { get; set; }

        Statement ProblemDiagnosisExclusionStatement { get; set; }
    }

    internal class MedicalHistory : IMedicalHistory
    {
        public List<Procedure> Procedures { get; set; }

        public List<IMedicalHistoryItem> MedicalHistoryItems { get; set; }

        public List<IProblemDiagnosis> ProblemDiagnosis { get; set; }

        public Statement ProceduresExclusionStatement { get; set; }

        public Statement ProblemDiagnosisExclusionStatement { get; set; }
    }

    public interface IMedicalHistoryItem
    {
        CdaInterval DateTimeInterval { get; set; }

        string ItemDescription { get; set; }

        string ItemComment { get; set; }

        string HistoryCode { get; set; }
    }

    internal class MedicalHistoryItem : IMedicalHistoryItem
    {
        public CdaInterval DateTimeInterval { get; set; }

        public string ItemDescription { get; set; }

        public string ItemComment { get; set; }

        public string HistoryCode { get; set; }
    }

    public interface IProblemDiagnosis
    {
        string Comment { get; set; }

        ICodableText ProblemDiagnosisIdentification { get; set; }

        ISO8601DateTime DateOfOnset { get; set; }
    }

    internal class ProblemDiagnosis : IProblemDiagnosis
    {
        public string Comment { get; set; }

        public ICodableText ProblemDiagnosisIdentification { get; set; }

        public ISO8601DateTime DateOfOnset { get; set; }
    }

    public class Procedure
    {
        public string Comment { get; set; }

        public ICodableText ProcedureName { get; set; }

        public ISO8601DateTime Start { get; set; }
    }

    public interface IImmunisation
    {
        ISO8601DateTime DateTime { get; set; }

        int? SequenceNumber { get; set; }

        ICodableText Medicine { get; set; }
    }

    internal class ImmunisationItem : IImmunisation
    {
        public ISO8601DateTime DateTime { get; set; }

        public int? SequenceNumber { get; set; }

        public ICodableText Medicine { get; set; }
    }

    public class Immunisations
    {
        public List<IImmunisation> AdministeredImmunisation { get; set; }

        public Statement ExclusionStatement { get; set; }
    }
}
