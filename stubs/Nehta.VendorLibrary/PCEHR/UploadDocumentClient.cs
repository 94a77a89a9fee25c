// Stand-in for the NEHTA vendor library's uploadDocument client, written from the module's callers:
// stores a document package in the record (local record store) with metadata read from its CDA root
// document; a replacement marks the replaced document deprecated.
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Nehta.VendorLibrary.PCEHR.DocumentRegistry;
using Nehta.VendorLibrary.PCEHR.DocumentRepository;
using Nehta.VendorLibrary.PCEHR.Enums;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR
{
    public class UploadDocumentClient
    {
        readonly Uri endpoint;

        /// <summary>
        /// Both certificates are ignored in this stub, unlike the vendor library's client, which
        /// uses them to sign the request and for TLS.
        /// </summary>
        public UploadDocumentClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        public ProvideAndRegisterDocumentSetRequestType CreateRequestForNewDocument(byte[] package, string formatCode, string fileName,
            HealthcareFacilityTypeCodes facilityType, PracticeSettingTypes practiceSetting)
        {
            return CreateRequestForReplacement(package, formatCode, fileName, facilityType, practiceSetting, null);
        }

        public ProvideAndRegisterDocumentSetRequestType CreateRequestForReplacement(byte[] package, string formatCode, string fileName,
            HealthcareFacilityTypeCodes facilityType, PracticeSettingTypes practiceSetting, string replacedDocumentId)
        {
            // The stub reads the metadata from the package's CDA root document itself and attaches
            // the entry to the request as Entry, an extra member the library's request type does
            // not have.
            DocumentEntry entry = DocumentEntry.FromPackage(package, formatCode, fileName, facilityType.ToString(), practiceSetting.ToString());
            entry["replaces"] = replacedDocumentId;
            return new ProvideAndRegisterDocumentSetRequestType
            {
                ExtrinsicObject = entry.ToExtrinsicObject(),
                ReplacedDocumentId = replacedDocumentId,
                Document = package,
                Entry = entry
            };
        }

        // Answers the ebXML Success status, or Failure with a RegistryErrorList.
        public RegistryResponseType UploadDocument(CommonPcehrHeader header, ProvideAndRegisterDocumentSetRequestType request)
        {
            PcehrCall call = new PcehrCall(endpoint, "uploadDocument", SoapMessages, header, request,
                PcehrCall.Faults((code, text) => new StandardErrorType { errorCode = code, message = text }));
            call.Guard();
            // The checks below are made here against the local record store and the header. In the
            // library they are made by the PCEHR registry, which answers over the network.
            DocumentEntry entry = request.Entry ?? DocumentEntry.FromPackage(request.Document ?? new byte[0], string.Empty, string.Empty, string.Empty, string.Empty);
            string ihi = call.Header.IhiNumber;
            List<DocumentEntry> all = DocumentEntry.All(call.Store);
            DocumentEntry replaced = null;
            string error = null;
            if (entry["id"].Length == 0)
                error = "The package has no CDA_ROOT.XML with a document id.";
            else if (entry["ihi"].Length > 0 && entry["ihi"] != ihi)
                error = string.Format("The document is about IHI {0}, not {1}.", entry["ihi"], ihi);
            else if (all.Exists(d => d["id"] == entry["id"]))
                error = string.Format("Document {0} is already in the registry.", entry["id"]);
            else if (!string.IsNullOrEmpty(request.ReplacedDocumentId)
                     && ((replaced = all.Find(d => d["id"] == request.ReplacedDocumentId && d["ihi"] == ihi)) == null || replaced.Status != "Approved"))
                error = string.Format("Document {0} is not an approved document of the record.", request.ReplacedDocumentId);
            if (error != null)
            {
                call.Audit("Upload refused", "Document", entry["id"], "Write", "Refused");
                call.SaveRecord();
                return call.Answer(new RegistryResponseType
                {
                    status = "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Failure",
                    RegistryErrorList = new RegistryErrorList
                    {
                        RegistryError = new[] { new RegistryError { errorCode = "XDSRegistryMetadataError", codeContext = error } }
                    }
                });
            }

            entry["ihi"] = ihi;
            if (entry["hpio"].Length == 0)
                entry["hpio"] = call.Header.OrganisationId;
            if (entry["organisation"].Length == 0)
                entry["organisation"] = call.Header.OrganisationName;
            entry["status"] = "Approved";
            entry["uploaded"] = DateTime.Now.ToString("s");
            entry.Save(call.Store, request.Document);
            if (replaced != null)
            {
                replaced["status"] = "Deprecated";
                replaced["replacedBy"] = entry["id"];
                replaced.Save(call.Store, null);
            }
            call.Audit(replaced == null ? "Upload document" : "Supersede document", "Document", entry["id"], "Write");
            call.SaveRecord();
            return call.Answer(new RegistryResponseType { status = "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Success" });
        }
    }
}
