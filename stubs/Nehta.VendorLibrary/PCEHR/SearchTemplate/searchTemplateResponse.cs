// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR.SearchTemplate
{
    public class searchTemplateResponse
    {
        public responseStatusType responseStatus { get; set; }
        public searchTemplateResponseTemplate[] template { get; set; }
    }

    public class searchTemplateResponseTemplate
    {
        public templateMetadataTypeMetadata[] templateMetadata { get; set; }
    }
}
