// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.DocumentRegistry
{
    public class SlotType1
    {
        public string name { get; set; }
        public ValueListType ValueList { get; set; }
    }

    public class ValueListType
    {
        public string[] Value { get; set; }
    }
}
