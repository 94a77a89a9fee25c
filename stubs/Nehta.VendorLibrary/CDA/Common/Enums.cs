// Stand-in for the NEHTA CDA library's common enums, written from the module's callers.
namespace Nehta.VendorLibrary.CDA.Common.Enums
{
    public enum AustralianState
    {
        ACT,
        NSW,
        NT,
        QLD,
        SA,
        TAS,
        VIC,
        WA
    }

    public enum Gender
    {
        [Name(Code = "M", Name = "Male")] Male,
        [Name(Code = "F", Name = "Female")] Female
    }

    /// <summary>Values 1 to 4 are the ATSI codes of the clinic's records.</summary>
    public enum IndigenousStatus
    {
        [Name(Code = "1", Name = "Aboriginal but not Torres Strait Islander origin")] AboriginalButNotTorresStraitIslanderOrigin = 1,
        [Name(Code = "2", Name = "Torres Strait Islander but not Aboriginal origin")] TorresStraitIslanderButNotAboriginalOrigin = 2,
        [Name(Code = "3", Name = "Both Aboriginal and Torres Strait Islander origin")] BothAboriginalAndTorresStraitIslanderOrigin = 3,
        [Name(Code = "4", Name = "Neither Aboriginal nor Torres Strait Islander origin")] NeitherAboriginalNorTorresStraitIslanderOrigin = 4,
        [Name(Code = "9", Name = "Not stated/inadequately described")] NotStated = 9
    }

    public enum AddressPurpose
    {
        [Name(Code = "H", Name = "Home")] PhysicalHome,
        [Name(Code = "PST", Name = "Postal")] Postal,
        [Name(Code = "WP", Name = "Business")] Business
    }

    public enum AddressAbsentIndicator
    {
        AddAbsent
    }

    public enum NameUsage
    {
        [Name(Code = "L", Name = "Legal")] Legal
    }

    public enum ElectronicCommunicationMedium
    {
        [Name(Code = "tel:", Name = "Telephone")] Telephone,
        [Name(Code = "tel:", Name = "Mobile")] Mobile,
        [Name(Code = "mailto:", Name = "Email")] EmailAddress
    }

    public enum ElectronicCommunicationUsage
    {
        [Name(Code = "WP", Name = "Work")] Work,
        [Name(Code = "H", Name = "Home")] Home,
        [Name(Code = "", Name = "After hours")] AfterHours
    }

    public enum HealthIdentifierType
    {
        IHI,
        HPII,
        HPIO
    }

    public enum SourceOfDeathNotification
    {
        Recorded
    }

    public enum AgeUnitOfMeasure
    {
        Year
    }

    public enum MedicareNumberType
    {
        Medicare
    }

    public enum EntitlementType
    {
        Medicare
    }

    public enum OrganisationNameUsage
    {
        Working
    }

    public enum RecipientType
    {
        [Name(Code = "PRCP", Name = "Primary recipient")] PrimaryRecipient
    }

    public enum ResultStatus
    {
        [Name(Code = "final", Name = "Final")] CompleteReport,
        [Name(Code = "preliminary", Name = "Sufficient for report")] SufficientOfReport
    }

    public enum DiagnosticServiceSectionID
    {
        [Name(Code = "PAT", Name = "Pathology")] Pathology
    }

    /// <summary>
    /// The author's role. Code is the provider type code (ANZSCO occupation) kept in the health
    /// identifier record; no member has the value 0, which callers read as "not found".
    /// </summary>
    public enum Occupation
    {
        [Name(Code = "253111", Name = "General Medical Practitioner")] GeneralMedicalPractitioner = 1,
        [Name(Code = "253112", Name = "Resident Medical Officer")] ResidentMedicalOfficer,
        [Name(Code = "253211", Name = "Anaesthetist")] Anaesthetist,
        [Name(Code = "253311", Name = "Specialist Physician (General Medicine)")] SpecialistPhysicianGeneralMedicine,
        [Name(Code = "253312", Name = "Cardiologist")] Cardiologist,
        [Name(Code = "253321", Name = "Paediatrician")] Paediatrician,
        [Name(Code = "253411", Name = "Psychiatrist")] Psychiatrist,
        [Name(Code = "253511", Name = "Surgeon (General)")] SurgeonGeneral,
        [Name(Code = "253911", Name = "Dermatologist")] Dermatologist,
        [Name(Code = "253912", Name = "Emergency Medicine Specialist")] EmergencyMedicineSpecialist,
        [Name(Code = "253913", Name = "Obstetrician and Gynaecologist")] ObstetricianAndGynaecologist,
        [Name(Code = "253914", Name = "Ophthalmologist")] Ophthalmologist,
        [Name(Code = "253917", Name = "Diagnostic and Interventional Radiologist")] DiagnosticAndInterventionalRadiologist,
        [Name(Code = "253999", Name = "Medical Practitioners nec")] MedicalPractitionersNec,
        [Name(Code = "254411", Name = "Nurse Practitioner")] NursePractitioner,
        [Name(Code = "254499", Name = "Registered Nurses nec")] RegisteredNursesNec,
        [Name(Code = "411411", Name = "Enrolled Nurse")] EnrolledNurse,
        [Name(Code = "411511", Name = "Aboriginal and Torres Strait Islander Health Worker")] AboriginalAndTorresStraitIslanderHealthWorker,
        [Name(Code = "251511", Name = "Hospital Pharmacist")] HospitalPharmacist,
        [Name(Code = "251513", Name = "Retail Pharmacist")] RetailPharmacist,
        [Name(Code = "252312", Name = "Dentist")] Dentist,
        [Name(Code = "251411", Name = "Optometrist")] Optometrist,
        [Name(Code = "252511", Name = "Physiotherapist")] Physiotherapist,
        [Name(Code = "252411", Name = "Occupational Therapist")] OccupationalTherapist,
        [Name(Code = "252611", Name = "Podiatrist")] Podiatrist,
        [Name(Code = "251111", Name = "Dietitian")] Dietitian,
        [Name(Code = "272311", Name = "Clinical Psychologist")] ClinicalPsychologist
    }
}
