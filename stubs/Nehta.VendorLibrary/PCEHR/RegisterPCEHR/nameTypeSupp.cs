// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.RegisterPCEHR
{
    public class nameTypeSupp
    {
        public string[] givenName { get; set; }
        public string familyName { get; set; }
    }
}
