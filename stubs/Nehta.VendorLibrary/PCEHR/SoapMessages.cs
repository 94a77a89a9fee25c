// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR
{
    // The SOAP XML of a client's last call.
    public class SoapMessages
    {
        public SoapMessages()
        {
            SoapRequest = SoapResponse = SoapRequestMessageId = string.Empty;
        }

        public string SoapRequest { get; internal set; }
        public string SoapResponse { get; internal set; }
        public string SoapRequestMessageId { get; internal set; }
    }
}
