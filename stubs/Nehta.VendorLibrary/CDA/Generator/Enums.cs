// Stand-in for the NEHTA CDA library's generator enums, written from the module's callers.
using Nehta.VendorLibrary.CDA.Common;

namespace Nehta.VendorLibrary.CDA.Generator.Enums
{
    public enum DocumentStatus
    {
        Final
    }

    /// <summary>Code is the code system OID, Name its name.</summary>
    public enum CodingSystem
    {
        Undefined,
        [Name(Code = "2.16.840.1.113883.6.96", Name = "SNOMED CT")] SnomedCT,
        [Name(Code = "2.16.840.1.113883.6.96", Name = "SNOMED CT")] SNOMED_CT,
        [Name(Code = "2.16.840.1.113883.6.96", Name = "SNOMED CT-AU")] SnomedCTAU,
        [Name(Code = "2.16.840.1.113883.6.1", Name = "LOINC")] LOINC,
        [Name(Code = "2.16.840.1.113883.6.128", Name = "PBS Schedule")] PBSSchedule,
        [Name(Code = "1.2.36.1.2001.1005.26", Name = "Australian Immunisation Register Vaccine")] AustralianImmunisationRegister,
        [Name(Code = "1.2.36.1.2001.1005.26", Name = "Australian Immunisation Register Vaccine")] AustralianImmunisationRegisterVaccineCodes,
        [Name(Code = "1.2.36.1.2001.1005.17", Name = "Australian Vaccine Product Codes")] AustralianVaccineProductCodes,
        [Name(Code = "2.16.840.1.113883.13.62", Name = "1220.0 - ANZSCO - Australian and New Zealand Standard Classification of Occupations, First Edition, 2006")] ANZSCO
    }

    public enum HL7ObservationInterpretationNormality
    {
        [Name(Code = "A", Name = "Abnormal")] Abnormal
    }

    /// <summary>Code is the HL7 null flavour.</summary>
    public enum NullFlavour
    {
        [Name(Code = "UNK", Name = "Unknown")] Unknown,
        [Name(Code = "UNK", Name = "Unknown")] UnknownMedicareCode,
        [Name(Code = "NI", Name = "No information")] Undefined
    }

    /// <summary>Code is the MIME type.</summary>
    public enum MediaType
    {
        [Name(Code = "application/pdf", Name = "PDF")] PDF,
        [Name(Code = "application/pdf", Name = "PDF")] Pdf,
        [Name(Code = "image/jpeg", Name = "JPEG")] Jpeg
    }

    /// <summary>Exclusion statements of a section without items; the notes the module parses are member names.</summary>
    public enum NCTISGlobalStatementValues
    {
        [Name(Name = "Not recorded")] NotRecorded,
        [Name(Name = "None known")] NoneKnown,
        [Name(Name = "None supplied")] NoneSupplied,
        [Name(Name = "Undetermined")] Undertermined
    }
}
