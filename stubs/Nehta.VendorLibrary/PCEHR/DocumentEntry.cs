// Stand-in for the NEHTA vendor library's document clients, written from the module's callers: one
// document in the local record store, documents/{name}.xml (metadata attributes) beside {name}.zip
// (the package). Metadata of an upload is read from the package's CDA root document (CDA_ROOT.XML).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Nehta.VendorLibrary.PCEHR.DocumentRegistry;

namespace Nehta.VendorLibrary.PCEHR
{
    internal sealed class DocumentEntry
    {
        internal const string RepositoryId = "1.2.36.1.2001.1007.10.1";
        internal const string StatusUrn = "urn:oasis:names:tc:ebxml-regrep:StatusType:";
        static readonly XNamespace V3 = "urn:hl7-org:v3";

        internal readonly XElement Xml;
        internal string FilePath;

        internal DocumentEntry(XElement xml)
        {
            Xml = xml;
        }

        internal string this[string name]
        {
            get { return PcehrCall.Attr(Xml, name); }
            set { Xml.SetAttributeValue(name, value ?? string.Empty); }
        }

        internal string Status
        {
            get { return this["status"].Length == 0 ? "Approved" : this["status"]; }
        }

        internal string PackagePath
        {
            get { return Path.ChangeExtension(FilePath, ".zip"); }
        }

        #region Store

        internal static List<DocumentEntry> All(string store)
        {
            List<DocumentEntry> result = new List<DocumentEntry>();
            string folder = Path.Combine(store, "documents");
            if (!Directory.Exists(folder))
                return result;
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                DocumentEntry entry = new DocumentEntry(XDocument.Load(file).Root) { FilePath = file };
                if (entry["hash"].Length == 0 && File.Exists(entry.PackagePath))
                    entry.SetPackage(File.ReadAllBytes(entry.PackagePath));
                result.Add(entry);
            }
            return result;
        }

        internal static DocumentEntry Find(string store, string id, string ihi)
        {
            return All(store).FirstOrDefault(d => d["id"] == id && d["ihi"] == ihi && d.Status != "Withdrawn");
        }

        internal void Save(string store, byte[] package)
        {
            if (FilePath == null)
            {
                string folder = Path.Combine(store, "documents");
                Directory.CreateDirectory(folder);
                FilePath = Path.Combine(folder, Regex.Replace(this["id"], "[^A-Za-z0-9.-]", "_") + ".xml");
            }
            if (package != null)
                File.WriteAllBytes(PackagePath, package);
            new XDocument(Xml).Save(FilePath);
        }

        void SetPackage(byte[] package)
        {
            using (SHA1 sha1 = SHA1.Create())
                this["hash"] = string.Concat(sha1.ComputeHash(package).Select(b => b.ToString("x2")));
            this["size"] = package.Length.ToString(CultureInfo.InvariantCulture);
        }

        #endregion Store

        #region CDA root document

        internal static DocumentEntry FromPackage(byte[] package, string formatCode, string fileName, string facilityType, string practiceSetting)
        {
            DocumentEntry d = new DocumentEntry(new XElement("document"));
            XElement cda = ReadRoot(package);
            XElement id = E(cda, "id");
            XElement code = E(cda, "code");
            XElement author = E(cda, "author", "assignedAuthor");
            XElement name = E(author, "assignedPerson", "name");
            XElement organisation = E(author, "representedOrganization");
            XElement service = E(cda, "documentationOf", "serviceEvent", "effectiveTime");
            d["id"] = A(id, "extension").Length == 0 ? A(id, "root") : A(id, "root") + "^" + A(id, "extension");
            d["setId"] = A(E(cda, "setId"), "root");
            d["version"] = A(E(cda, "versionNumber"), "value");
            d["ihi"] = HiId(E(cda, "recordTarget", "patientRole"));
            d["status"] = "Approved";
            d["typeCode"] = A(code, "code");
            string known = AdhocQueryBuilder.TypeName(A(code, "code"));
            d["typeName"] = known.Length > 0 ? known : A(code, "displayName");
            d["formatCode"] = formatCode;
            d["facilityType"] = facilityType;
            d["practiceSetting"] = practiceSetting;
            d["creationTime"] = ToUtc(A(E(cda, "effectiveTime"), "value"));
            d["serviceStartTime"] = ToUtc(A(E(service, "low"), "value").Length > 0 ? A(E(service, "low"), "value") : A(service, "value"));
            d["serviceStopTime"] = ToUtc(A(E(service, "high"), "value").Length > 0 ? A(E(service, "high"), "value") : A(service, "value"));
            d["authorHpii"] = HiId(author);
            d["authorPrefix"] = Text(E(name, "prefix"));
            d["authorGiven"] = Text(E(name, "given"));
            d["authorFamily"] = E(name, "family") != null ? Text(E(name, "family")) : (name != null && !name.HasElements ? name.Value.Trim() : string.Empty);
            d["specialty"] = A(E(author, "code"), "displayName");
            d["hpio"] = HiId(organisation);
            d["organisation"] = Text(E(organisation, "name"));
            d["languageCode"] = A(E(cda, "languageCode"), "code");
            d["repositoryId"] = RepositoryId;
            d["fileName"] = fileName;
            d.SetPackage(package);
            return d;
        }

        static XElement ReadRoot(byte[] package)
        {
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(package), ZipArchiveMode.Read))
                {
                    ZipArchiveEntry root = zip.Entries.FirstOrDefault(e => string.Equals(e.Name, "CDA_ROOT.XML", StringComparison.OrdinalIgnoreCase));
                    if (root == null)
                        return null;
                    using (Stream stream = root.Open())
                        return XDocument.Load(stream).Root;
                }
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is System.Xml.XmlException)
            {
                return null;
            }
        }

        static XElement E(XElement element, params string[] path)
        {
            foreach (string step in path)
            {
                if (element == null)
                    return null;
                element = element.Element(V3 + step);
            }
            return element;
        }

        static string A(XElement element, string name)
        {
            return PcehrCall.Attr(element, name);
        }

        static string Text(XElement element)
        {
            return element == null ? string.Empty : element.Value.Trim();
        }

        // The health identifier (IHI, HPI-I, HPI-O) among the element's ids, without its OID prefix.
        static string HiId(XElement element)
        {
            if (element == null)
                return string.Empty;
            XElement id = element.Elements(V3 + "id").FirstOrDefault(i => A(i, "root").StartsWith(PcehrCall.HiOid, StringComparison.Ordinal));
            return id == null ? string.Empty : A(id, "root").Substring(PcehrCall.HiOid.Length);
        }

        // An HL7 time (yyyyMMddHHmmss[.f][+zzzz]) as UTC yyyyMMddHHmmss; without a zone it is local time.
        internal static string ToUtc(string value)
        {
            Match m = Regex.Match(value ?? string.Empty, @"^(\d{8,14})(?:\.\d+)?(?:([+-])(\d{2})(\d{2}))?$");
            DateTime time;
            if (!m.Success || !DateTime.TryParseExact(m.Groups[1].Value.PadRight(14, '0'), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                return string.Empty;
            if (m.Groups[2].Success)
                time = time.AddMinutes((m.Groups[2].Value == "-" ? 1 : -1) * (int.Parse(m.Groups[3].Value) * 60 + int.Parse(m.Groups[4].Value)));
            else
                time = DateTime.SpecifyKind(time, DateTimeKind.Local).ToUniversalTime();
            return time.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        #endregion CDA root document

        #region ebXML form

        internal ExtrinsicObjectType ToExtrinsicObject()
        {
            string person = "^" + this["authorFamily"] + "^" + this["authorGiven"] + "^^^" + this["authorPrefix"] + "^^^"
                            + (this["authorHpii"].Length > 0 ? "&" + PcehrCall.HiOid + this["authorHpii"] + "&ISO" : string.Empty);
            return new ExtrinsicObjectType
            {
                status = StatusUrn + Status,
                ExternalIdentifier = new[]
                {
                    new ExternalIdentifierType { identificationScheme = "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427", value = this["ihi"] + "^^^&1.2.36.1.2001.1003.0&ISO" },
                    new ExternalIdentifierType { identificationScheme = "urn:uuid:2e82c1f6-a085-4c72-9da3-8640a32e42ab", value = this["id"] }
                },
                Classification = new[]
                {
                    Classification("urn:uuid:93606bcf-9494-43ec-9b4e-a7748d1a838d", string.Empty, null,
                        Slot("authorInstitution", this["organisation"] + "^^^^^^^^^" + PcehrCall.HiOid + this["hpio"]),
                        Slot("authorPerson", person),
                        Slot("authorSpecialty", this["specialty"])),
                    Classification("urn:uuid:f0306f51-975f-434e-a61c-c59651d33983", this["typeCode"], this["typeName"]),
                    Classification("urn:uuid:f33fb8ac-18af-42cc-ae0e-ed0b0bdb91e1", this["facilityType"], Words(this["facilityType"])),
                    Classification("urn:uuid:cccf5598-8b07-4b77-a05e-ae952c785ead", this["practiceSetting"], Words(this["practiceSetting"])),
                    Classification("urn:uuid:a09d5840-386c-46f2-b5ad-9c3699a4309d", this["formatCode"], this["formatCode"])
                },
                Slot = new[]
                {
                    Slot("creationTime", this["creationTime"]),
                    Slot("serviceStartTime", this["serviceStartTime"]),
                    Slot("serviceStopTime", this["serviceStopTime"]),
                    Slot("repositoryUniqueId", this["repositoryId"]),
                    Slot("languageCode", this["languageCode"]),
                    Slot("hash", this["hash"]),
                    Slot("size", this["size"])
                }.Where(s => s.ValueList.Value.Length > 0).ToArray()
            };
        }

        static ClassificationType Classification(string scheme, string code, string name, params SlotType1[] slots)
        {
            return new ClassificationType
            {
                classificationScheme = scheme,
                nodeRepresentation = code,
                Name = name == null ? null : new InternationalStringType { LocalizedString = new[] { new LocalizedStringType { value = name } } },
                Slot = slots.Length == 0 ? null : slots
            };
        }

        static SlotType1 Slot(string name, string value)
        {
            return new SlotType1 { name = name, ValueList = new ValueListType { Value = string.IsNullOrEmpty(value) ? new string[0] : new[] { value } } };
        }

        // "GeneralPractice" -> "General Practice"
        static string Words(string name)
        {
            return Regex.Replace(name, @"(\B[A-Z])", " $1");
        }

        #endregion ebXML form
    }
}
