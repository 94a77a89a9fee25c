// Stand-in for the NEHTA CDA library's diagnostic investigation items, written from the module's callers.
using System.Collections.Generic;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Common.Enums;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using Nehta.VendorLibrary.CDA.SCSModel.Common.Entities;

namespace Nehta.VendorLibrary.CDA.SCSModel.Common
{
    public interface IDiagnosticInvestigations
    {
        List<PathologyTestResult> PathologyTestResult { get; set; }

        List<IImagingExaminationResult> ImagingExaminationResult { get; set; }
    }

    internal class DiagnosticInvestigations : IDiagnosticInvestigations
    {
        public List<PathologyTestResult> PathologyTestResult { get; set; }

        public List<IImagingExaminationResult> ImagingExaminationResult { get; set; }
    }

    public class PathologyTestResult
    {
        /// <summary>Report text written as given (line by line) under the result.</summary>
        public string xPreNarrative { get; set; }

        public ICodableText TestResultName { get; set; }

        public ISO8601DateTime TestResultDateTime { get; set; }

        public ResultStatus? OverallTestResultStatus { get; set; }

        public List<SpecimenDetail> PathologyTestSpecimenDetail { get; set; }

        public string Comment { get; set; }

        public string Conclusion { get; set; }

        public List<ICodableText> PathologicalDiagnosis { get; set; }

        public string ClinicalInformationProvided { get; set; }

        public DiagnosticServiceSectionID? DiagnosticService { get; set; }

        public ExternalData TestResultRepresentation { get; set; }

        public List<ITestResultGroup> PathologyTestResultGroup { get; set; }
    }

    public class SpecimenDetail
    {
        public List<AnatomicalSite> AnatomicalSite { get; set; }

        public ISO8601DateTime CollectionDateTime { get; set; }

        public ICodableText CollectionProcedure { get; set; }

        public string CollectionSetting { get; set; }

        public Identifier ContainerIdentifier { get; set; }

        public Identifier ParentSpecimenIdentifier { get; set; }

        public string SpecimenDescription { get; set; }

        public List<PhysicalDetails> PhysicalDetails { get; set; }

        public ISO8601DateTime ReceivedDateTime { get; set; }

        public ICodableText SamplingPreconditions { get; set; }

        public Identifier SpecimenIdentifier { get; set; }

        public ICodableText SpecimenTissueType { get; set; }
    }

    public class AnatomicalSite
    {
        public string Description { get; set; }

        public AnatomicalLocation AnatomicalLocation { get; set; }

        public List<ExternalData> Images { get; set; }
    }

    public class AnatomicalLocation
    {
        public ICodableText NameOfLocation { get; set; }

        public ICodableText Side { get; set; }
    }

    public class PhysicalDetails
    {
        public Quantity Volume { get; set; }
    }

    public class ResultValue
    {
        public Quantity ValueAsQuantity { get; set; }

        public ICodableText ValueAsCodableText { get; set; }
    }

    public class ResultValueReferenceRangeDetail
    {
        public QuantityRange Range { get; set; }

        public ICodableText ResultValueReferenceRangeMeaning { get; set; }
    }

    public interface IImagingResult
    {
        List<string> Comments { get; set; }

        ICodableText ResultName { get; set; }

        ResultValue ResultValue { get; set; }

        HL7ObservationInterpretationNormality? ResultValueStatus { get; set; }

        List<ResultValueReferenceRangeDetail> ResultValueReferenceRangeDetails { get; set; }
    }

    public interface ITestResult
    {
        List<string> Comments { get; set; }

        ICodableText ResultName { get; set; }

        ResultValue ResultValue { get; set; }

        HL7ObservationInterpretationNormality? ResultValueStatus { get; set; }

        List<ResultValueReferenceRangeDetail> ResultValueReferenceRangeDetails { get; set; }

        string ReferenceRangeGuidance { get; set; }

        ResultStatus? ResultStatus { get; set; }
    }

    internal class Result : ITestResult, IImagingResult
    {
        public List<string> Comments { get; set; }

        public ICodableText ResultName { get; set; }

        public ResultValue ResultValue { get; set; }

        public HL7ObservationInterpretationNormality? ResultValueStatus { get; set; }

        public List<ResultValueReferenceRangeDetail> ResultValueReferenceRangeDetails { get; set; }

        public string ReferenceRangeGuidance { get; set; }

        public ResultStatus? ResultStatus { get; set; }
    }

    public interface ITestRequest
    {
        Identifier LaboratoryTestResultIdentifier { get; set; }

        List<ICodableText> TestsRequested { get; set; }
    }

    internal class TestRequest : ITestRequest
    {
        public Identifier LaboratoryTestResultIdentifier { get; set; }

        public List<ICodableText> TestsRequested { get; set; }
    }

    public interface ITestResultGroup
    {
        List<ITestResult> Results { get; set; }

        SpecimenDetail ResultGroupSpecimenDetail { get; set; }

        ICodableText ResultGroupName { get; set; }
    }

    internal class TestResultGroup : ITestResultGroup
    {
        public List<ITestResult> Results { get; set; }

        public SpecimenDetail ResultGroupSpecimenDetail { get; set; }

        public ICodableText ResultGroupName { get; set; }
    }

    public interface IImagingResultGroup
    {
        List<IImagingResult> Results { get; set; }

        AnatomicalSite AnatomicalSite { get; set; }

        ICodableText ResultGroupName { get; set; }
    }

    internal class ImagingResultGroup : IImagingResultGroup
    {
        public List<IImagingResult> Results { get; set; }

        public AnatomicalSite AnatomicalSite { get; set; }

        public ICodableText ResultGroupName { get; set; }
    }

    public interface IImageDetails
    {
        ICodableText ImageViewName { get; set; }

        ExternalData Image { get; set; }

        ISO8601DateTime DateTime { get; set; }

        string SubjectPosition { get; set; }

        Identifier SeriesIdentifier { get; set; }
    }

    internal class ImageDetails : IImageDetails
    {
        public ICodableText ImageViewName { get; set; }

        public ExternalData Image { get; set; }

        public ISO8601DateTime DateTime { get; set; }

        public string SubjectPosition { get; set; }

        public Identifier SeriesIdentifier { get; set; }
    }

    public interface IImagingExaminationRequest
    {
        List<string> ExaminationRequestedName { get; set; }

        Identifier ReportIdentifier { get; set; }

        List<IImageDetails> ImageDetails { get; set; }

        Identifier StudyIdentifier { get; set; }
    }

    internal class ImagingExaminationRequest : IImagingExaminationRequest
    {
        public List<string> ExaminationRequestedName { get; set; }

        public Identifier ReportIdentifier { get; set; }

        public List<IImageDetails> ImageDetails { get; set; }

        public Identifier StudyIdentifier { get; set; }
    }

    public interface IImagingExaminationResult
    {
        ICodableText ExaminationResultName { get; set; }

        ISO8601DateTime ResultDateTime { get; set; }

        ResultStatus? ExaminationResultStatus { get; set; }

        string Findings { get; set; }

        string ClinicalInformationProvided { get; set; }

        ICodableText Modality { get; set; }

        string ExaminationResultRepresentation { get; set; }

        List<IImagingExaminationRequest> ExaminationRequestDetails { get; set; }

        List<IImagingResultGroup> ResultGroup { get; set; }
    }

    public class ImagingExaminationResult : IImagingExaminationResult
    {
        public ICodableText ExaminationResultName { get; set; }

        public ISO8601DateTime ResultDateTime { get; set; }

        public ResultStatus? ExaminationResultStatus { get; set; }

        public string Findings { get; set; }

        public string ClinicalInformationProvided { get; set; }

        public ICodableText Modality { get; set; }

        public string ExaminationResultRepresentation { get; set; }

        public List<IImagingExaminationRequest> ExaminationRequestDetails { get; set; }

        public List<IImagingResultGroup> ResultGroup { get; set; }
    }

    public class OtherTestResult
    {
        public ICodableText ReportName { get; set; }

        public ResultStatus? ReportStatus { get; set; }

        public EncapsulatedData ReportContent { get; set; }

        public ISO8601DateTime ReportDate { get; set; }
    }
}
