// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.SearchTemplate
{
    public class templateMetadataTypeMetadata
    {
        public string name { get; set; }
        public string value { get; set; }
    }
}
