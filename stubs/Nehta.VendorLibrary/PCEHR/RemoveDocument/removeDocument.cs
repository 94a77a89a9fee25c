// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.RemoveDocument
{
    public class removeDocument
    {
        public string documentID { get; set; }
        public removeDocumentReasonForRemoval reasonForRemoval { get; set; }
    }

    public enum removeDocumentReasonForRemoval
    {
        IncorrectIdentity
    }
}
