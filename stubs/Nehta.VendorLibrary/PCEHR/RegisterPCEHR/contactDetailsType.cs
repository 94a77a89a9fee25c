// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.RegisterPCEHR
{
    public class contactDetailsType
    {
        public string emailAddress { get; set; }
        public string mobilePhoneNumber { get; set; }
    }
}
