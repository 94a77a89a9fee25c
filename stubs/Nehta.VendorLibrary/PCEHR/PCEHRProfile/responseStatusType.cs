// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.PCEHRProfile
{
    public class responseStatusType
    {
        public string code { get; set; }
        public string description { get; set; }
        public string details { get; set; }
    }
}
