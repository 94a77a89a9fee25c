// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.DocumentRegistry
{
    public class RegistryErrorList
    {
        public RegistryError[] RegistryError { get; set; }
    }

    public class RegistryError
    {
        public string errorCode { get; set; }
        public string codeContext { get; set; }
    }
}
