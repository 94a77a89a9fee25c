// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.DocumentRepository
{
    public class RetrieveDocumentSetResponseType
    {
        public RegistryResponseType RegistryResponse { get; set; }
        public RetrieveDocumentSetResponseTypeDocumentResponse[] DocumentResponse { get; set; }
    }

    public class RetrieveDocumentSetResponseTypeDocumentResponse
    {
        public byte[] Document { get; set; }
    }
}
