// Stand-in for the NEHTA vendor library's getTemplate client, written from the module's callers:
// answers a template's metadata and package from the local record store.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Nehta.VendorLibrary.PCEHR.GetTemplate;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;
using TemplateError = Nehta.VendorLibrary.PCEHR.GetTemplate.StandardErrorType;

namespace Nehta.VendorLibrary.PCEHR
{
    public class GetTemplateClient
    {
        readonly Uri endpoint;

        /// <summary>
        /// Both certificates are ignored here, unlike the vendor library, which signs requests with
        /// the first and uses the second for the TLS connection.
        /// </summary>
        public GetTemplateClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        // Faults TEMPLATE_NOT_FOUND for an id the store does not hold.
        public getTemplateResponse GetTemplate(CommonPcehrHeader header, getTemplate request)
        {
            PcehrCall call = new PcehrCall(endpoint, "getTemplate", SoapMessages, header, request,
                PcehrCall.Faults((code, text) => new TemplateError { errorCode = code, message = text }));
            call.RequireStore();
            StoredTemplate template = StoredTemplate.All(call.Store).FirstOrDefault(t => t.Id == request.templateID);
            if (template == null)
                throw call.Fault("TEMPLATE_NOT_FOUND", string.Format("Template {0} is not in the store.", request.templateID));
            return call.Answer(new getTemplateResponse
            {
                responseStatus = new responseStatusType { code = PcehrCall.Success, description = "SUCCESS" },
                template = new getTemplateResponseTemplate
                {
                    templateMetadata = template.Metadata.Select(m => new templateMetadataTypeMetadata { name = m.Key, value = m.Value }).ToArray(),
                    package = File.Exists(template.PackagePath) ? File.ReadAllBytes(template.PackagePath) : null
                }
            });
        }
    }
}
