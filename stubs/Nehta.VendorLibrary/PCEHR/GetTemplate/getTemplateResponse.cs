// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR.GetTemplate
{
    public class getTemplateResponse
    {
        public responseStatusType responseStatus { get; set; }
        public getTemplateResponseTemplate template { get; set; }
    }

    public class getTemplateResponseTemplate
    {
        public templateMetadataTypeMetadata[] templateMetadata { get; set; }
        public byte[] package { get; set; }
    }
}
