// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.GetTemplate
{
    public class getTemplate
    {
        public string serviceRequestorOption { get; set; }
        public string templateID { get; set; }
    }
}
