// Stand-in for the NEHTA vendor library's template clients, written from the module's callers: the
// templates in the local record store, templates/{name}.xml (metadata) beside its package {name}.zip.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Nehta.VendorLibrary.PCEHR
{
    internal sealed class StoredTemplate
    {
        internal string Id;
        internal string PackagePath;
        internal List<KeyValuePair<string, string>> Metadata;

        // Every template file; the id is the id attribute (default: the file name), TemplateID comes first.
        internal static List<StoredTemplate> All(string store)
        {
            List<StoredTemplate> result = new List<StoredTemplate>();
            string folder = Path.Combine(store, "templates");
            if (!Directory.Exists(folder))
                return result;
            foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f))
            {
                XElement root = XDocument.Load(file).Root;
                string id = PcehrCall.Attr(root, "id");
                if (id.Length == 0)
                    id = Path.GetFileNameWithoutExtension(file);
                string package = PcehrCall.Attr(root, "package");
                StoredTemplate template = new StoredTemplate
                {
                    Id = id,
                    PackagePath = Path.Combine(folder, package.Length > 0 ? package : Path.GetFileNameWithoutExtension(file) + ".zip"),
                    Metadata = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("TemplateID", id) }
                };
                template.Metadata.AddRange(root.Elements("metadata")
                    .Select(m => new KeyValuePair<string, string>(PcehrCall.Attr(m, "name"), PcehrCall.Attr(m, "value")))
                    .Where(m => m.Key != "TemplateID"));
                result.Add(template);
            }
            return result;
        }

        // A metadata pair matches where the template has no item of that name or has that value.
        internal bool Matches(string name, string value)
        {
            return !Metadata.Any(m => m.Key == name) || Metadata.Any(m => m.Key == name && m.Value == value);
        }
    }
}
