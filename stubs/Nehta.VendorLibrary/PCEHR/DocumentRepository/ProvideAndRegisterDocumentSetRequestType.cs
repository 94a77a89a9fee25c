// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using Nehta.VendorLibrary.PCEHR.DocumentRegistry;

namespace Nehta.VendorLibrary.PCEHR.DocumentRepository
{
    // An upload: the document entry's metadata (read from the package's CDA root document), the
    // document it replaces (if any) and the package itself.
    public class ProvideAndRegisterDocumentSetRequestType
    {
        public ExtrinsicObjectType ExtrinsicObject { get; set; }
        public string ReplacedDocumentId { get; set; }
        public byte[] Document { get; set; }

        internal DocumentEntry Entry;
    }
}
