// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR
{
    // The header of every PCEHR call: the user, the calling organisation (HPI-O) and the individual (IHI).
    public class CommonPcehrHeader
    {
        public string UserId { get; set; }
        public CommonPcehrHeaderUserIDType UserIdType { get; set; }
        public string UserName { get; set; }
        public bool UserUseRoleForAudit { get; set; }
        public string OrganisationName { get; set; }
        public string OrganisationId { get; set; }
        public CommonPcehrHeaderClientSystemType ClientSystemType { get; set; }
        public string ProductPlatform { get; set; }
        public string ProductName { get; set; }
        public string ProductVersion { get; set; }
        public string ProductVendor { get; set; }
        public string IhiNumber { get; set; }
    }

    public enum CommonPcehrHeaderUserIDType
    {
        LocalSystemIdentifier
    }

    public enum CommonPcehrHeaderClientSystemType
    {
        CIS
    }
}
