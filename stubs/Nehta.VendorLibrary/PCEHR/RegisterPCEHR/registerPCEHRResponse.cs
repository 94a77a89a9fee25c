// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using System;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR.RegisterPCEHR
{
    public class registerPCEHRResponse
    {
        public responseStatusType responseStatus { get; set; }
        public registerPCEHRResponseIvcDetails ivcDetails { get; set; }
    }

    // The identity verification code the individual uses to activate the record.
    public class registerPCEHRResponseIvcDetails
    {
        public string code { get; set; }
        public DateTime expiryDate { get; set; }
    }
}
