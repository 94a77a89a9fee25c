// Stand-in for the NEHTA vendor library's gainPCEHRAccess client, written from the module's callers:
// grants the calling organisation access to a record in the local record store, without a code where
// the record has none, with the right access code, or as emergency access.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR
{
    public class GainPCEHRAccessClient
    {
        readonly Uri endpoint;

        /// <summary>
        /// The signing and TLS certificates are ignored in this stub, whereas the vendor library
        /// signs each SOAP request with the first and presents the second as the client certificate
        /// on the TLS connection to the endpoint.
        /// </summary>
        public GainPCEHRAccessClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        // Answers PCEHR_SUCCESS, PCEHR_ERROR_5102 (a code is needed and none was given) or
        // PCEHR_ERROR_5103 (wrong code).
        public responseStatusType GainPCEHRAccess(CommonPcehrHeader header, gainPCEHRAccessPCEHRRecord request, out gainPCEHRAccessResponseIndividual individual)
        {
            individual = null;
            PcehrCall call = new PcehrCall(endpoint, "gainPCEHRAccess", SoapMessages, header, request,
                PcehrCall.Faults((code, text) => new StandardErrorType { errorCode = code, message = text }));
            if (!call.LoadRecord())
                throw call.Fault("PCEHR_ERROR_0007", "Invalid IHI.");
            if (string.IsNullOrEmpty(call.Header.OrganisationId))
                throw call.Fault("PCEHR_ERROR_0502", "Accessing organisation element is missing.");

            string recordCode = PcehrCall.Attr(call.Record.Root, "accessCode");
            gainPCEHRAccessPCEHRRecordAuthorisationDetails details = request == null ? null : request.authorisationDetails;
            string type = "General";
            responseStatusType status = new responseStatusType { code = PcehrCall.Success, description = "SUCCESS" };
            if (details != null && details.accessType == gainPCEHRAccessPCEHRRecordAuthorisationDetailsAccessType.EmergencyAccess)
            {
                type = "EmergencyAccess";
            }
            else if (details != null && !string.IsNullOrEmpty(details.accessCode))
            {
                type = "AccessCode";
                if (recordCode.Length > 0 && recordCode != details.accessCode.Trim())
                    status = new responseStatusType { code = "PCEHR_ERROR_5103", description = "The access code is incorrect." };
            }
            else if (recordCode.Length > 0 && call.AccessOf(call.Header.OrganisationId) == null)
            {
                status = new responseStatusType { code = "PCEHR_ERROR_5102", description = "An access code is required to access this PCEHR." };
            }

            if (status.code == PcehrCall.Success)
            {
                XElement access = call.AccessOf(call.Header.OrganisationId);
                if (access == null)
                    call.Record.Root.Add(access = new XElement("access"));
                access.SetAttributeValue("hpio", call.Header.OrganisationId);
                access.SetAttributeValue("organisation", call.Header.OrganisationName ?? string.Empty);
                access.SetAttributeValue("type", type);
                access.SetAttributeValue("date", DateTime.Now.ToString("s"));
                individual = new gainPCEHRAccessResponseIndividual();
            }
            call.Audit("Gain access", "PCEHR Record", call.Header.IhiNumber, "Access", status.code == PcehrCall.Success ? "Granted" : "Refused", type);
            call.SaveRecord();
            return call.Answer(status);
        }
    }
}
