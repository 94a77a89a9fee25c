// Stand-in for the NEHTA vendor library's removeDocument client, written from the module's callers:
// withdraws a document of the record (local record store) that the calling organisation authored.
using System;
using System.Security.Cryptography.X509Certificates;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;
using Nehta.VendorLibrary.PCEHR.RemoveDocument;
using RemoveError = Nehta.VendorLibrary.PCEHR.RemoveDocument.StandardErrorType;

namespace Nehta.VendorLibrary.PCEHR
{
    /// <summary>
    /// The certificates are ignored here and the call is settled against a local record store; the
    /// vendor library's client signs the request with one certificate, uses the other for TLS, and
    /// sends the call to the PCEHR service at the endpoint.
    /// </summary>
    public class RemoveDocumentClient
    {
        readonly Uri endpoint;

        public RemoveDocumentClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        // Faults XDSDocumentUniqueIdError for an unknown document and PCEHR_ERROR_0004 for another's.
        public removeDocumentResponse RemoveDocument(CommonPcehrHeader header, removeDocument request)
        {
            PcehrCall call = new PcehrCall(endpoint, "removeDocument", SoapMessages, header, request,
                PcehrCall.Faults((code, text) => new RemoveError { errorCode = code, message = text }));
            call.Guard();
            DocumentEntry entry = DocumentEntry.Find(call.Store, request.documentID, call.Header.IhiNumber);
            if (entry == null)
                throw call.Fault("XDSDocumentUniqueIdError", string.Format("Document {0} is not in the record.", request.documentID));
            if (entry["hpio"] != call.Header.OrganisationId)
            {
                call.Audit("Remove refused", "Document", entry["id"], "Remove", "Refused");
                call.SaveRecord();
                throw call.Fault("PCEHR_ERROR_0004", "Authorisation denied: only the authoring organisation can remove the document.");
            }
            entry["status"] = "Withdrawn";
            entry["removalReason"] = request.reasonForRemoval.ToString();
            entry.Save(call.Store, null);
            call.Audit("Remove document", "Document", entry["id"], "Remove");
            call.SaveRecord();
            return call.Answer(new removeDocumentResponse { responseStatus = new responseStatusType { code = PcehrCall.Success, description = "SUCCESS" } });
        }
    }
}
