// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.PCEHRProfile
{
    public class gainPCEHRAccessPCEHRRecord
    {
        public gainPCEHRAccessPCEHRRecordAuthorisationDetails authorisationDetails { get; set; }
    }

    public class gainPCEHRAccessPCEHRRecordAuthorisationDetails
    {
        public string accessCode { get; set; }
        public gainPCEHRAccessPCEHRRecordAuthorisationDetailsAccessType accessType { get; set; }
    }

    public enum gainPCEHRAccessPCEHRRecordAuthorisationDetailsAccessType
    {
        AccessCode,
        EmergencyAccess
    }
}
