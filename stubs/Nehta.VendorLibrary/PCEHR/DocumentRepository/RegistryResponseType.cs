// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using Nehta.VendorLibrary.PCEHR.DocumentRegistry;

namespace Nehta.VendorLibrary.PCEHR.DocumentRepository
{
    public class RegistryResponseType
    {
        public string status { get; set; }
        public RegistryErrorList RegistryErrorList { get; set; }
    }
}
