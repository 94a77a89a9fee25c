// Stand-in for the NEHTA CDA library's model base and factories, written from the module's callers.
using System;
using System.Collections.Generic;
using Nehta.VendorLibrary.CDA.Common.Enums;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using Nehta.VendorLibrary.CDA.SCSModel;
using Nehta.VendorLibrary.CDA.SCSModel.Common;
using Nehta.VendorLibrary.CDA.SCSModel.Common.Entities;

namespace Nehta.VendorLibrary.CDA.Common
{
    /// <summary>
    /// Base of the document models. Its static factories create the model parts; they are called
    /// through the document classes (EventSummary.CreateMedicine, SharedHealthSummary.CreateReaction, ...).
    /// </summary>
    public abstract class BaseCDAModel
    {
        private const string HealthIdentifierRoot = "1.2.36.1.2001.1003.0.";
        private const string MedicareCardRoot = "1.2.36.1.5001.1.0.7.1";

        protected BaseCDAModel(DocumentStatus documentStatus)
        {
            DocumentStatus = documentStatus;
        }

        public DocumentStatus DocumentStatus { get; set; }

        public ISO8601DateTime DocumentCreationTime { get; set; }

        /// <summary>When true the body starts with the practice logo, logo.png beside the document.</summary>
        public bool IncludeLogo { get; set; }

        #region Identifiers
        public static string CreateGuid()
        {
            return Guid.NewGuid().ToString().ToUpperInvariant();
        }

        /// <summary>An existing GUID in the form CreateGuid writes (any other text is kept as it is).</summary>
        public static string CreateGuid(string value)
        {
            Guid guid;
            return Guid.TryParse(value, out guid) ? guid.ToString().ToUpperInvariant() : value;
        }

        public static Identifier CreateIdentifier(string root, string extension = null)
        {
            return new Identifier { Root = root, Extension = extension };
        }

        public static Identifier CreateInstanceIdentifier(string root, string extension)
        {
            return new Identifier { Root = root, Extension = extension };
        }

        /// <summary>An IHI, HPI-I or HPI-O as the OID 1.2.36.1.2001.1003.0.{number}; Root stays null without a number.</summary>
        public static Identifier CreateHealthIdentifier(HealthIdentifierType type, string number)
        {
            return new Identifier { HealthIdentifierType = type, Root = string.IsNullOrWhiteSpace(number) ? null : HealthIdentifierRoot + number.Trim() };
        }

        public static Identifier CreateMedicalRecordNumber(string number, string root, string assigningAuthorityName)
        {
            return new Identifier { Root = root, Extension = number, AssigningAuthorityName = assigningAuthorityName };
        }

        public static Identifier CreateMedicareNumber(MedicareNumberType type, string number)
        {
            return new Identifier { Root = MedicareCardRoot, Extension = number, AssigningAuthorityName = "Medicare Card Number" };
        }
        #endregion

        #region Participations
        public static IParticipationSubjectOfCare CreateSubjectOfCare()
        {
            return new SubjectOfCareParticipation();
        }

        public static IParticipationDocumentAuthor CreateAuthor()
        {
            return new AuthorParticipation();
        }

        public static IParticipationLegalAuthenticator CreateAuthenticator()
        {
            return new LegalAuthenticatorParticipation();
        }

        public static IParticipationLegalAuthenticator CreateLegalAuthenticator()
        {
            return new LegalAuthenticatorParticipation();
        }

        public static IParticipationCustodian CreateCustodian()
        {
            return new CustodianParticipation();
        }

        public static IParticipationInformationRecipient CreateInformationRecipient()
        {
            return new InformationRecipientParticipation();
        }

        public static SubjectOfCare CreateParticipantForSubjectOfCare()
        {
            return new SubjectOfCare();
        }

        public static Author CreateParticipantForAuthor()
        {
            return new Author();
        }

        public static LegalAuthenticator CreateParticipantForLegalAuthenticator()
        {
            return new LegalAuthenticator();
        }

        public static Custodian CreateParticipantCustodian()
        {
            return new Custodian();
        }

        public static InformationRecipient CreateParticipantForInformationRecipient()
        {
            return new InformationRecipient();
        }

        public static SubjectOfCarePerson CreatePersonForSubjectOfCare()
        {
            return new SubjectOfCarePerson();
        }

        public static PersonWithOrganisation CreatePersonWithOrganisation()
        {
            return new PersonWithOrganisation();
        }

        public static Person CreatePerson()
        {
            return new Person();
        }

        public static IPersonName CreatePersonName()
        {
            return new PersonName();
        }

        public static Organisation CreateEmploymentOrganisation()
        {
            return new Organisation();
        }

        public static Organisation CreateOrganisationName()
        {
            return new Organisation();
        }

        public static IAddress CreateAddress()
        {
            return new Address();
        }

        public static AustralianAddress CreateAustralianAddress()
        {
            return new AustralianAddress();
        }

        public static Entitlement CreateEntitlement()
        {
            return new Entitlement();
        }

        public static ElectronicCommunicationDetail CreateElectronicCommunicationDetail(string address, ElectronicCommunicationMedium medium, ElectronicCommunicationUsage usage)
        {
            return new ElectronicCommunicationDetail { Address = address, Medium = medium, Usage = usage };
        }

        public static ICodableText CreateRole(Occupation occupation)
        {
            var name = occupation.GetNameAttribute();
            return CreateCodableText(name.Code, CodingSystem.ANZSCO, name.Name, null);
        }

        public static ICodableText CreateRole(string code, CodingSystem? codeSystem, string displayName, string originalText)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText);
        }
        #endregion

        #region Data types
        public static ICodableText CreateCodableText(string code, CodingSystem? codeSystem, string displayName, string originalText, List<ICodableText> translations = null)
        {
            return new CodableText { Code = code, CodeSystem = codeSystem, DisplayName = displayName, OriginalText = originalText, Translations = translations };
        }

        public static ICodableText CreateResultGroupName(NullFlavour nullFlavour)
        {
            return new CodableText { NullFlavour = nullFlavour };
        }

        public static CdaInterval CreateInterval(ISO8601DateTime low, ISO8601DateTime high = null)
        {
            return new CdaInterval { Low = low, High = high };
        }

        public static EncapsulatedData CreateEncapsulatedData()
        {
            return new EncapsulatedData();
        }

        public static ExternalData CreateExternalData()
        {
            return new ExternalData();
        }

        public static ExternalData CreateStructuredBodyFile()
        {
            return new ExternalData();
        }

        public static Quantity CreateQuantity()
        {
            return new Quantity();
        }

        public static QuantityRange CreateQuantityRange()
        {
            return new QuantityRange();
        }

        #endregion

        #region Content
        public static EventDetails CreateEventDetails()
        {
            return new EventDetails();
        }

        public static IAdverseReactionsWithoutExclusions CreateAdverseReactions()
        {
            return new AdverseReactions();
        }

        public static Reaction CreateReaction()
        {
            return new Reaction();
        }

        public static ReactionEvent CreateReactionEvent()
        {
            return new ReactionEvent();
        }

        public static IMedicationItem CreateMedication()
        {
            return new MedicationItem();
        }

        public static DiagnosesIntervention CreateDiagnosesInterventions()
        {
            return new DiagnosesIntervention();
        }

        public static Procedure CreateProcedure()
        {
            return new Procedure();
        }

        public static IProblemDiagnosis CreateProblemDiagnosis()
        {
            return new ProblemDiagnosis();
        }

        public static IMedicalHistoryItem CreateMedicalHistoryItem()
        {
            return new MedicalHistoryItem();
        }

        public static IImmunisation CreateImmunisation()
        {
            return new ImmunisationItem();
        }

        public static IDiagnosticInvestigations CreateDiagnosticInvestigations()
        {
            return new DiagnosticInvestigations();
        }

        public static PathologyTestResult CreatePathologyTestResult()
        {
            return new PathologyTestResult();
        }

        public static SpecimenDetail CreateSpecimenDetail()
        {
            return new SpecimenDetail();
        }

        public static AnatomicalSite CreateAnatomicalSite()
        {
            return new AnatomicalSite();
        }

        public static AnatomicalLocation CreateAnatomicalLocation()
        {
            return new AnatomicalLocation();
        }

        public static PhysicalDetails CreatePhysicalDetails()
        {
            return new PhysicalDetails();
        }

        public static ITestResult CreateTestResult()
        {
            return new Result();
        }

        public static ResultValue CreateResultValue()
        {
            return new ResultValue();
        }

        public static ResultValueReferenceRangeDetail CreateResultValueReferenceRangeDetail()
        {
            return new ResultValueReferenceRangeDetail();
        }

        public static ITestRequest CreateTestRequest()
        {
            return new TestRequest();
        }

        public static ITestResultGroup CreateTestResultGroup()
        {
            return new TestResultGroup();
        }

        public static ImagingExaminationResult CreateImagingExaminationResult()
        {
            return new ImagingExaminationResult();
        }

        public static IImagingResult CreateImagingResult()
        {
            return new Result();
        }

        public static IImagingResultGroup CreateImagingResultGroup()
        {
            return new ImagingResultGroup();
        }

        public static IImageDetails CreateImageDetails()
        {
            return new ImageDetails();
        }

        public static IImagingExaminationRequest CreateImagingExaminationRequest()
        {
            return new ImagingExaminationRequest();
        }

        public static OtherTestResult CreateOtherTestResult()
        {
            return new OtherTestResult();
        }

        public static ICodableText CreateReasonForEncounterDescription(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateSubstanceOrAgent(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateManifestation(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateMedicine(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateProcedureName(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateProblemDiagnosisIdentification(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateAnatomicLocationName(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateAnatomicLocationSide(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateCollectionProcedure(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateSamplingPreconditions(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateSpecimenTissueType(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreatePathologicalDiagnois(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateResultName(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateResultValueReferenceRangeMeaning(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateTestRequestName(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateResultGroupName(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateImageViewName(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateExaminationResultName(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }

        public static ICodableText CreateModality(string code, CodingSystem? codeSystem, string displayName, string originalText = null, List<ICodableText> translations = null)
        {
            return CreateCodableText(code, codeSystem, displayName, originalText, translations);
        }
        #endregion
    }
}
