// Stand-in for the NEHTA vendor library's PCEHR clients, written from the module's callers: one call
// against the local record store (the folder the service address names) that stands in for the
// national record system. Fills SoapMessages, answers or faults, keeps each record's audit trail.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Nehta.VendorLibrary.PCEHR
{
    internal sealed class PcehrCall
    {
        internal const string Success = "PCEHR_SUCCESS";
        internal const string HiOid = "1.2.36.1.2001.1003.0.";
        static readonly string[] ServiceNames = { "doesPCEHRExist", "gainPCEHRAccess", "registerPCEHR", "getDocumentList", "getDocument",
                                                  "uploadDocument", "removeDocument", "getAuditView", "searchTemplate", "getTemplate" };
        static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";
        static readonly XNamespace ErrorNs = "urn:nehta-vendorlibrary-stub:pcehr:error";
        static readonly Dictionary<Type, XmlSerializer> Serializers = new Dictionary<Type, XmlSerializer>();

        readonly Uri address;
        readonly string action;
        readonly SoapMessages messages;
        readonly Func<string, string, FaultException> raise;
        internal readonly CommonPcehrHeader Header;
        internal readonly string Store;
        internal XDocument Record;
        string recordPath;

        internal PcehrCall(Uri address, string action, SoapMessages messages, CommonPcehrHeader header, object request, Func<string, string, FaultException> raise)
        {
            this.address = address;
            this.action = action;
            this.messages = messages;
            this.raise = raise;
            Header = header ?? new CommonPcehrHeader();
            messages.SoapRequestMessageId = "urn:uuid:" + Guid.NewGuid();
            messages.SoapRequest = Envelope(new XElement(Wsa + "MessageID", messages.SoapRequestMessageId), header, request);
            messages.SoapResponse = string.Empty;
            Store = FindStore(address);
        }

        internal static Func<string, string, FaultException> Faults<T>(Func<string, string, T> detail)
        {
            return (code, text) => new FaultException<T>(detail(code, text), new FaultReason(code + " " + text), new FaultCode("Receiver"));
        }

        // The store is the folder the address names, or its parent where the last segment names a service.
        static string FindStore(Uri address)
        {
            if (address == null || !address.IsFile)
                return null;
            string path = address.LocalPath.TrimEnd('/', '\\');
            if (Directory.Exists(path))
                return path;
            string last = Path.GetFileName(path);
            if (ServiceNames.Any(s => s.Equals(last, StringComparison.OrdinalIgnoreCase)))
            {
                string parent = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(parent) && Directory.Exists(parent))
                    return parent;
            }
            return null;
        }

        /// <summary>
        /// Any address that is not a file URI naming a store folder fails here as "no endpoint
        /// listening". That includes an https address, which the vendor library would call over the
        /// network through WCF.
        /// </summary>
        internal void RequireStore()
        {
            if (Store == null)
                throw new EndpointNotFoundException(string.Format("There was no endpoint listening at {0} (no record store folder there).", address));
        }

        internal T Answer<T>(T response)
        {
            messages.SoapResponse = Envelope(new XElement(Wsa + "RelatesTo", messages.SoapRequestMessageId), null, response);
            return response;
        }

        internal FaultException Fault(string code, string text)
        {
            XElement fault = new XElement(Soap + "Fault",
                new XElement(Soap + "Code", new XElement(Soap + "Value", "soap:Receiver")),
                new XElement(Soap + "Reason", new XElement(Soap + "Text", code + " " + text)),
                new XElement(Soap + "Detail",
                    new XElement(ErrorNs + "standardError", new XAttribute(XNamespace.Xmlns + "ns2", ErrorNs),
                        new XElement(ErrorNs + "errorCode", code),
                        new XElement(ErrorNs + "message", text))));
            messages.SoapResponse = Envelope(new XElement(Wsa + "RelatesTo", messages.SoapRequestMessageId), null, fault);
            return raise(code, text);
        }

        string Envelope(XElement addressing, object header, object body)
        {
            XElement head = new XElement(Soap + "Header", new XElement(Wsa + "Action", action), addressing,
                new XElement(Wsa + "To", address == null ? string.Empty : address.ToString()), ToXml(header));
            XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XAttribute(XNamespace.Xmlns + "wsa", Wsa),
                head, new XElement(Soap + "Body", body is XElement ? body : ToXml(body)));
            return envelope.ToString();
        }

        static XElement ToXml(object value)
        {
            if (value == null)
                return null;
            XmlSerializer serializer;
            lock (Serializers)
            {
                if (!Serializers.TryGetValue(value.GetType(), out serializer))
                    Serializers[value.GetType()] = serializer = new XmlSerializer(value.GetType());
            }
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                XmlSerializerNamespaces none = new XmlSerializerNamespaces();
                none.Add(string.Empty, string.Empty);
                serializer.Serialize(writer, value, none);
            }
            return XElement.Parse(xml.ToString());
        }

        #region Individual records

        internal static string Attr(XElement element, string name)
        {
            return element == null ? string.Empty : ((string)element.Attribute(name) ?? string.Empty).Trim();
        }

        internal string RecordPath(string ihi)
        {
            if (string.IsNullOrEmpty(ihi) || !ihi.All(char.IsDigit))
                throw Fault("PCEHR_ERROR_0007", "Invalid IHI.");
            return Path.Combine(Path.Combine(Store, "individuals"), ihi + ".xml");
        }

        // Loads the record of the IHI in the header; false where there is none.
        internal bool LoadRecord()
        {
            RequireStore();
            recordPath = RecordPath(Header.IhiNumber);
            if (!File.Exists(recordPath))
                return false;
            Record = XDocument.Load(recordPath);
            return true;
        }

        internal void CreateRecord(string ihi, XElement content)
        {
            recordPath = RecordPath(ihi);
            Directory.CreateDirectory(Path.GetDirectoryName(recordPath));
            Record = new XDocument(content);
        }

        internal void SaveRecord()
        {
            Record.Save(recordPath);
        }

        internal XElement AccessOf(string hpio)
        {
            return Record.Root.Elements("access").FirstOrDefault(a => !string.IsNullOrEmpty(hpio) && Attr(a, "hpio") == hpio);
        }

        // A guarded call: the calling organisation needs access to the record in the header.
        internal void Guard()
        {
            RequireStore();
            if (string.IsNullOrEmpty(Header.OrganisationId))
                throw Fault("PCEHR_ERROR_0502", "Accessing organisation element is missing.");
            if (!LoadRecord())
                throw Fault("PCEHR_ERROR_0007", "Invalid IHI.");
            if (AccessOf(Header.OrganisationId) == null)
            {
                Audit("Refused " + action, "PCEHR Record", Header.IhiNumber, "None", "Refused");
                SaveRecord();
                throw Fault("PCEHR_ERROR_0004", "Authorisation denied.");
            }
        }

        // conditions defaults to how the calling organisation gained access (General, AccessCode, EmergencyAccess).
        internal void Audit(string actionType, string subjectType, string subject, string permission, string level = "Granted", string conditions = null)
        {
            if (conditions == null)
                conditions = Attr(AccessOf(Header.OrganisationId), "type");
            Record.Root.Add(new XElement("audit",
                new XAttribute("date", DateTime.Now.ToString("s")),
                new XAttribute("action", actionType),
                new XAttribute("subjectType", subjectType),
                new XAttribute("subject", subject ?? string.Empty),
                new XAttribute("hpio", Header.OrganisationId ?? string.Empty),
                new XAttribute("organisation", Header.OrganisationName ?? string.Empty),
                new XAttribute("userId", Header.UserId ?? string.Empty),
                new XAttribute("userName", Header.UserName ?? string.Empty),
                new XAttribute("accessConditions", conditions.Length > 0 ? conditions : "General"),
                new XAttribute("accessLevel", level),
                new XAttribute("accessPermission", permission)));
        }

        #endregion Individual records
    }
}
