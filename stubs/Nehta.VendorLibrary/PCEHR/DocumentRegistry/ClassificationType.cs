// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.DocumentRegistry
{
    public class ClassificationType
    {
        public string classificationScheme { get; set; }
        public string nodeRepresentation { get; set; }
        public InternationalStringType Name { get; set; }
        public SlotType1[] Slot { get; set; }
    }

    public class InternationalStringType
    {
        public LocalizedStringType[] LocalizedString { get; set; }
    }

    public class LocalizedStringType
    {
        public string value { get; set; }
    }
}
