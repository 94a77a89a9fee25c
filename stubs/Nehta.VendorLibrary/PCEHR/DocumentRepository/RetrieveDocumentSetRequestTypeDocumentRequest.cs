// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.DocumentRepository
{
    public class RetrieveDocumentSetRequestTypeDocumentRequest
    {
        public string DocumentUniqueId { get; set; }
        public string RepositoryUniqueId { get; set; }
    }
}
