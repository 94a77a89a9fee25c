// Stand-in for the NEHTA vendor library's searchTemplate client, written from the module's callers:
// finds templates in the local record store by id or metadata.
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;
using Nehta.VendorLibrary.PCEHR.SearchTemplate;
using TemplateError = Nehta.VendorLibrary.PCEHR.SearchTemplate.StandardErrorType;

namespace Nehta.VendorLibrary.PCEHR
{
    public class SearchTemplateClient
    {
        readonly Uri endpoint;

        /// <summary>
        /// Both certificates are ignored in this stub, unlike the vendor library's client, which
        /// signs the SOAP request and sets up TLS with them.
        /// </summary>
        public SearchTemplateClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        public searchTemplateResponse SearchTemplate(CommonPcehrHeader header, searchTemplate request)
        {
            PcehrCall call = new PcehrCall(endpoint, "searchTemplate", SoapMessages, header, request,
                PcehrCall.Faults((code, text) => new TemplateError { errorCode = code, message = text }));
            // Templates are read from the local record store here instead of being asked of the
            // PCEHR service.
            call.RequireStore();
            searchTemplateResponseTemplate[] found = StoredTemplate.All(call.Store)
                .Where(t => string.IsNullOrEmpty(request.templateID) || t.Id == request.templateID)
                .Where(t => request.templateMetadata == null || request.templateMetadata.All(m => m == null || t.Matches(m.name, m.value)))
                .Select(t => new searchTemplateResponseTemplate
                {
                    templateMetadata = t.Metadata.Select(m => new templateMetadataTypeMetadata { name = m.Key, value = m.Value }).ToArray()
                })
                .ToArray();
            return call.Answer(new searchTemplateResponse
            {
                responseStatus = new responseStatusType { code = PcehrCall.Success, description = "SUCCESS" },
                template = found
            });
        }
    }
}
