// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using System.Xml.Serialization;

namespace Nehta.VendorLibrary.PCEHR.PCEHRProfile
{
    public class doesPCEHRExistResponse
    {
        public bool PCEHRExists { get; set; }
        public doesPCEHRExistResponseAccessCodeRequired accessCodeRequired { get; set; }

        // Set by the client (not the service) where the record store could not be reached.
        [XmlIgnore]
        public bool NetWorkFailure { get; set; }
    }

    public enum doesPCEHRExistResponseAccessCodeRequired
    {
        AccessGranted,
        WithCode,
        WithoutCode
    }
}
