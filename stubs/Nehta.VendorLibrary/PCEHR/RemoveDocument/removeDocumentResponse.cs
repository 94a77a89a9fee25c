// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR.RemoveDocument
{
    public class removeDocumentResponse
    {
        public responseStatusType responseStatus { get; set; }
    }
}
