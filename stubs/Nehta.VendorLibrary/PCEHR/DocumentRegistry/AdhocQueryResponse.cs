// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.DocumentRegistry
{
    public class AdhocQueryResponse
    {
        public string status { get; set; }
        public RegistryObjectListType RegistryObjectList { get; set; }
        public RegistryErrorList RegistryErrorList { get; set; }
    }

    public class RegistryObjectListType
    {
        public ExtrinsicObjectType[] ExtrinsicObject { get; set; }
    }
}
