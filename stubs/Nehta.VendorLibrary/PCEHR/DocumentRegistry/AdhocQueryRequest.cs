// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.DocumentRegistry
{
    // An ebXML registry stored query (FindDocuments) with its parameters as slots.
    public class AdhocQueryRequest
    {
        public AdhocQueryType AdhocQuery { get; set; }
    }

    public class AdhocQueryType
    {
        public string id { get; set; }
        public SlotType1[] Slot { get; set; }
    }
}
