// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.DocumentRegistry
{
    // One document entry: ExternalIdentifier[0] is the patient id, [1] the document id.
    public class ExtrinsicObjectType
    {
        public string status { get; set; }
        public SlotType1[] Slot { get; set; }
        public ClassificationType[] Classification { get; set; }
        public ExternalIdentifierType[] ExternalIdentifier { get; set; }
    }

    public class ExternalIdentifierType
    {
        public string identificationScheme { get; set; }
        public string value { get; set; }
    }
}
