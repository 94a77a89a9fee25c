// Stand-in for the NEHTA vendor library's doesPCEHRExist client, written from the module's callers:
// answers from the local record store whether the individual in the header has a record and how the
// calling organisation (the HPI-O in the header) can reach it.
using System;
using System.Security.Cryptography.X509Certificates;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR
{
    public class DoesPCEHRExistClient
    {
        readonly Uri endpoint;

        public DoesPCEHRExistClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        // Where the store is not there the answer has NetWorkFailure set (no service response).
        public doesPCEHRExistResponse DoesPCEHRExist(CommonPcehrHeader header)
        {
            PcehrCall call = new PcehrCall(endpoint, "doesPCEHRExist", SoapMessages, header, null,
                PcehrCall.Faults((code, text) => new StandardErrorType { errorCode = code, message = text }));
            if (call.Store == null)
                return new doesPCEHRExistResponse { NetWorkFailure = true };
            doesPCEHRExistResponse response = new doesPCEHRExistResponse();
            if (call.LoadRecord())
            {
                response.PCEHRExists = true;
                if (call.AccessOf(call.Header.OrganisationId) != null)
                    response.accessCodeRequired = doesPCEHRExistResponseAccessCodeRequired.AccessGranted;
                else if (PcehrCall.Attr(call.Record.Root, "accessCode").Length > 0)
                    response.accessCodeRequired = doesPCEHRExistResponseAccessCodeRequired.WithCode;
                else
                    response.accessCodeRequired = doesPCEHRExistResponseAccessCodeRequired.WithoutCode;
            }
            return call.Answer(response);
        }
    }
}
