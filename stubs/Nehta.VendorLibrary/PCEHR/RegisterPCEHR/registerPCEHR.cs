// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using System;

namespace Nehta.VendorLibrary.PCEHR.RegisterPCEHR
{
    // The registerPCEHR request: the individual (by the IHI in the header, or by demographics), the
    // assertions (consents, identity, IVC channel) and an authorised representative.
    public class registerPCEHR
    {
        public registerPCEHRAssertions assertions { get; set; }
        public registerPCEHRIndividual individual { get; set; }
        public registerPCEHRRepresentative representative { get; set; }
    }

    public class registerPCEHRAssertions
    {
        public bool acceptedTermsAndConditions { get; set; }
        public registerPCEHRAssertionsDocument[] documentConsent { get; set; }
        public registerPCEHRAssertionsIdentity identity { get; set; }
        public registerPCEHRAssertionsIvcCorrespondence ivcCorrespondence { get; set; }
        public bool representativeDeclaration { get; set; }
        public bool representativeDeclarationSpecified { get; set; }
    }

    public class registerPCEHRAssertionsDocument
    {
        public registerPCEHRAssertionsDocumentType type { get; set; }
        public registerPCEHRAssertionsDocumentStatus status { get; set; }
    }

    public enum registerPCEHRAssertionsDocumentType
    {
        MBS,
        MBSPastAssimilation,
        PBS,
        PBSPastAssimilation,
        AODR,
        ACIR,
        HealthcareProvidersOrganisationsAndLcaCodesDocument,
        MedicareCardswitchDocument,
        MedicareReflectsDocument,
        LegalAuthorityDocument,
        AdverseDocumentReactionDocument,
        AustralianClinicalInformationRepositoryDocument
    }

    public enum registerPCEHRAssertionsDocumentStatus
    {
        ConsentGiven,
        ConsentNotGiven,
        allowed,
        notAllowed
    }

    public class registerPCEHRAssertionsIdentity
    {
        public registerPCEHRAssertionsIdentityEvidenceOfIdentity evidenceOfIdentity { get; set; }
        public registerPCEHRAssertionsIdentityIndigenousStatus indigenousStatus { get; set; }
        public bool healthcareProviderParentalAssertion { get; set; }
        public bool healthcareProviderParentalAssertionSpecified { get; set; }
    }

    public class registerPCEHRAssertionsIdentityEvidenceOfIdentity
    {
        public registerPCEHRAssertionsIdentityEvidenceOfIdentityType type { get; set; }
    }

    public enum registerPCEHRAssertionsIdentityEvidenceOfIdentityType
    {
        OneOfMedicareCardMedicareNumberDVAFileNumberVeteransAffairsMemberCardNumberOrConcessionalEntitlementsCardCardNumber,
        DriverSLicence,
        PhotoIdCard,
        MarriageCertificateChangeOfNameCertificateOnlyIfEvidenceOf1AboveIsNotAvailableBecauseOfNameChange,
        ConsularDocumentFromDepartmentOfForeignAffairsAndTradeOnlyIfEvidenceOf1AboveIsNotAvailableBecauseOfNameChange,
        HealthcareProviderWhomTheApplicantKnowsOrConfirmsAnAdvocateForUnidentifiedPotentiallyUnidentifiedOrUnwellApplicantOrPatient,
        ReferenceToStaffFining,
        OtherInDetail,
        eRegistrationForIndividualTransaction,
        PassportBirthCertificate
    }

    public enum registerPCEHRAssertionsIdentityIndigenousStatus
    {
        Aboriginal,
        Islander,
        Both,
        NeitherAboriginalNorTorresStraitOrigin,
        NotStated
    }

    public class registerPCEHRAssertionsIvcCorrespondence
    {
        public registerPCEHRAssertionsIvcCorrespondenceChannel channel { get; set; }
        public contactDetailsType contactDetails { get; set; }
    }

    public enum registerPCEHRAssertionsIvcCorrespondenceChannel
    {
        PaperPreference,
        EmailAddress,
        SmsText,
        LandlinePhoneNumber,
        MobilePhoneNumber
    }

    public class registerPCEHRIndividual
    {
        public registerPCEHRIndividualDemographics demographics { get; set; }
    }

    public class registerPCEHRIndividualDemographics
    {
        public nameTypeSupp name { get; set; }
        public DateTime dateOfBirth { get; set; }
        public sex sex { get; set; }
        public string medicareCardNumber { get; set; }
    }

    public class registerPCEHRRepresentative
    {
        public string ihiNumber { get; set; }
        public registerPCEHRRepresentativeDemographics demographics { get; set; }
    }

    public class registerPCEHRRepresentativeDemographics
    {
        public nameTypeSupp name { get; set; }
        public DateTime dateOfBirth { get; set; }
        public sex sex { get; set; }
        public string medicareCardNumber { get; set; }
        public string dvaFileNumber { get; set; }
    }
}
