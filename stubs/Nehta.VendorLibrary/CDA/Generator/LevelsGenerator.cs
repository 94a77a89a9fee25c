// Stand-in for the NEHTA CDA library's document level converter, written from the module's callers.
using System.Linq;
using System.Xml;

namespace Nehta.VendorLibrary.CDA.Generator
{
    public static class LevelsGenerator
    {
        /// <summary>
        /// Writes the level 1B form of a CDA document: the same header and narrative, without the
        /// coded entries (an entry that carries an image the narrative shows is kept).
        /// </summary>
        public static void Generate1B(string sourcePath, string destinationPath)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.Load(sourcePath);
            var namespaces = new XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("v", CDAGenerator.HL7Namespace.NamespaceName);
            foreach (var entry in document.SelectNodes("//v:section/v:entry[not(v:observationMedia)]", namespaces).Cast<XmlNode>().ToList())
            {
                entry.ParentNode.RemoveChild(entry);
            }
            using (var writer = XmlWriter.Create(destinationPath, new XmlWriterSettings { Indent = true }))
            {
                document.Save(writer);
            }
        }
    }
}
