// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.SearchTemplate
{
    // A template search by id, or (without one) by metadata name/value pairs.
    public class searchTemplate
    {
        public string templateID { get; set; }
        public templateMetadataTypeMetadata[] templateMetadata { get; set; }
    }
}
