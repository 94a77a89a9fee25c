// Stand-in for the NEHTA vendor library's getDocumentList client, written from the module's callers:
// answers the documents of the record in the header (local record store) that match a FindDocuments
// query (status, type code and creation time slots).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Nehta.VendorLibrary.PCEHR.DocumentRegistry;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR
{
    public class GetDocumentListClient
    {
        readonly Uri endpoint;

        /// <summary>
        /// Both certificates are ignored in this stub, so nothing is signed and no TLS connection
        /// is made. The vendor library uses them to sign each request and to authenticate the TLS
        /// connection.
        /// </summary>
        public GetDocumentListClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        public AdhocQueryResponse GetDocumentList(CommonPcehrHeader header, AdhocQueryRequest request)
        {
            PcehrCall call = new PcehrCall(endpoint, "getDocumentList", SoapMessages, header, request,
                PcehrCall.Faults((code, text) => new StandardErrorType { errorCode = code, message = text }));
            call.Guard();
            Dictionary<string, List<string>> query = new Dictionary<string, List<string>>();
            if (request != null && request.AdhocQuery != null && request.AdhocQuery.Slot != null)
            {
                foreach (SlotType1 slot in request.AdhocQuery.Slot.Where(s => s != null && s.ValueList != null && s.ValueList.Value != null))
                    query[slot.name] = slot.ValueList.Value.SelectMany(Values).ToList();
            }
            ExtrinsicObjectType[] found = DocumentEntry.All(call.Store)
                .Where(d => d["ihi"] == call.Header.IhiNumber && Matches(d, query))
                .OrderByDescending(d => d["creationTime"])
                .Select(d => d.ToExtrinsicObject())
                .ToArray();
            call.Audit("View document list", "Document List", string.Empty, "Read");
            call.SaveRecord();
            return call.Answer(new AdhocQueryResponse
            {
                status = "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Success",
                RegistryObjectList = new RegistryObjectListType { ExtrinsicObject = found }
            });
        }

        // "('a','b')" -> a, b
        static IEnumerable<string> Values(string value)
        {
            return (value ?? string.Empty).Trim().TrimStart('(').TrimEnd(')').Split(',')
                .Select(v => v.Trim().Trim('\'')).Where(v => v.Length > 0);
        }

        /// <summary>
        /// Only the status, type code and creation-time-from slots narrow the list here. Any other
        /// XDS FindDocuments slot, such as the creation-time-to bound, is read but never applied.
        /// </summary>
        static bool Matches(DocumentEntry d, Dictionary<string, List<string>> query)
        {
            List<string> values;
            if (query.TryGetValue("$XDSDocumentEntryStatus", out values)
                && !values.Any(s => string.Equals(s, DocumentEntry.StatusUrn + d.Status, StringComparison.OrdinalIgnoreCase)))
                return false;
            if (query.TryGetValue("$XDSDocumentEntryTypeCode", out values) && !values.Any(t => TypeMatches(t, d)))
                return false;
            if (query.TryGetValue("$XDSDocumentEntryCreationTimeFrom", out values) && values.Count > 0
                && string.CompareOrdinal(d["creationTime"].PadRight(14, '0'), values[0].PadRight(14, '0')) < 0)
                return false;
            return true;
        }

        // A type value "code^name" matches by code or by name.
        static bool TypeMatches(string value, DocumentEntry d)
        {
            string[] parts = value.Split('^');
            return (parts[0].Length > 0 && parts[0] == d["typeCode"])
                || (parts.Length > 1 && parts[1].Length > 0 && string.Equals(parts[1], d["typeName"], StringComparison.OrdinalIgnoreCase));
        }
    }
}
