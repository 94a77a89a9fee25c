// Stand-in for the NEHTA vendor library's getDocument client, written from the module's callers:
// answers the package of a document of the record from the local record store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Nehta.VendorLibrary.PCEHR.DocumentRegistry;
using Nehta.VendorLibrary.PCEHR.DocumentRepository;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR
{
    public class GetDocumentClient
    {
        readonly Uri endpoint;

        /// <summary>
        /// This stub ignores both certificates, while the vendor library signs each request with
        /// the signing certificate and presents the TLS certificate as its client certificate when
        /// it connects to the endpoint.
        /// </summary>
        public GetDocumentClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        // An unknown (or removed) document id gives a RegistryErrorList instead of a DocumentResponse.
        public RetrieveDocumentSetResponseType GetDocument(CommonPcehrHeader header, RetrieveDocumentSetRequestTypeDocumentRequest[] request)
        {
            PcehrCall call = new PcehrCall(endpoint, "getDocument", SoapMessages, header, request,
                PcehrCall.Faults((code, text) => new StandardErrorType { errorCode = code, message = text }));
            call.Guard();
            List<RetrieveDocumentSetResponseTypeDocumentResponse> documents = new List<RetrieveDocumentSetResponseTypeDocumentResponse>();
            List<RegistryError> errors = new List<RegistryError>();
            foreach (RetrieveDocumentSetRequestTypeDocumentRequest item in request ?? new RetrieveDocumentSetRequestTypeDocumentRequest[0])
            {
                DocumentEntry entry = DocumentEntry.Find(call.Store, item.DocumentUniqueId, call.Header.IhiNumber);
                if (entry == null || !File.Exists(entry.PackagePath))
                {
                    errors.Add(new RegistryError
                    {
                        errorCode = "XDSDocumentUniqueIdError",
                        codeContext = string.Format("Document {0} is not in the record.", item.DocumentUniqueId)
                    });
                    continue;
                }
                documents.Add(new RetrieveDocumentSetResponseTypeDocumentResponse { Document = File.ReadAllBytes(entry.PackagePath) });
                call.Audit("View document", "Document", entry["id"], "Read");
            }
            call.SaveRecord();
            string status = errors.Count == 0 ? "Success" : documents.Count == 0 ? "Failure" : "PartialSuccess";
            return call.Answer(new RetrieveDocumentSetResponseType
            {
                RegistryResponse = new RegistryResponseType
                {
                    status = "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:" + status,
                    RegistryErrorList = errors.Count == 0 ? null : new RegistryErrorList { RegistryError = errors.ToArray() }
                },
                DocumentResponse = documents.Count == 0 ? null : documents.ToArray()
            });
        }
    }
}
