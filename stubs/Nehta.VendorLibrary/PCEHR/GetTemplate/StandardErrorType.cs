// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.GetTemplate
{
    // The detail of a service fault: the PCEHR error code and its message.
    public class StandardErrorType
    {
        public string errorCode { get; set; }
        public string message { get; set; }
    }
}
