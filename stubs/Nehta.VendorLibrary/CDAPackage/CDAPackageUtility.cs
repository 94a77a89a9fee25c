// Stand-in for the NEHTA vendor library's CDA package zip and signature utility, written from the
// module's callers. Zip layout: "CDA_ROOT.XML", each attachment by file name, "CDA_SIGN.XML" (an
// enveloped XML signature over the approver and the SHA-256 digests of the other entries).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Nehta.VendorLibrary.CDAPackage
{
    public static class CDAPackageUtility
    {
        public static void CreateZip(CDAPackage package, string path, X509Certificate2 certificate)
        {
            if (package == null || package.CDADocumentRoot == null)
                throw new ArgumentException("The package has no root document.");
            if (certificate == null || !certificate.HasPrivateKey)
                throw new ArgumentException("A certificate with a private key is needed to sign the package.");

            List<CDAPackageFile> files = new List<CDAPackageFile> { package.CDADocumentRoot };
            files.AddRange(package.CDADocumentAttachments);
            package.CDASignature = new CDAPackageFile(CDAPackage.SignatureFileName, Sign(files, package.Approver, certificate));
            files.Add(package.CDASignature);

            using (FileStream stream = new FileStream(path, FileMode.Create))
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                foreach (CDAPackageFile file in files)
                {
                    using (Stream entry = zip.CreateEntry(file.FileName).Open())
                    {
                        entry.Write(file.FileContent, 0, file.FileContent.Length);
                    }
                }
            }
        }

        public static CDAPackage Extract(string path, Action<X509Certificate2> verifyCertificate)
        {
            List<CDAPackageFile> files = new List<CDAPackageFile>();
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    using (Stream input = entry.Open())
                    using (MemoryStream content = new MemoryStream())
                    {
                        input.CopyTo(content);
                        files.Add(new CDAPackageFile(entry.FullName, content.ToArray()));
                    }
                }
            }
            CDAPackageFile signature = files.FirstOrDefault(f => f.FileName == CDAPackage.SignatureFileName);
            CDAPackageFile root = files.FirstOrDefault(f => f.FileName == CDAPackage.RootFileName);
            if (signature == null || root == null)
                throw new InvalidDataException("The package has no root document or no signature.");
            files.Remove(signature);

            XmlDocument doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.Load(new MemoryStream(signature.FileContent));
            X509Certificate2 certificate = CheckSignature(doc);

            List<string> listed = doc.DocumentElement.SelectNodes("File").Cast<XmlElement>()
                .Select(e => e.GetAttribute("Name") + "\n" + e.InnerText).ToList();
            foreach (CDAPackageFile file in files)
            {
                if (!listed.Remove(file.FileName + "\n" + Digest(file.FileContent)))
                    throw new CryptographicException(string.Format("The package file {0} does not match its signature.", file.FileName));
            }
            if (listed.Count > 0)
                throw new CryptographicException("A file named in the package signature is missing.");
            if (verifyCertificate != null)
                verifyCertificate(certificate);

            XmlNode approver = doc.DocumentElement.SelectSingleNode("Approver");
            string personId = approver.SelectSingleNode("PersonId")?.InnerText;
            CDAPackage package = new CDAPackage(new Approver
            {
                PersonId = string.IsNullOrEmpty(personId) ? null : new Uri(personId),
                PersonFamilyName = approver.SelectSingleNode("FamilyName")?.InnerText,
                PersonGivenNames = approver.SelectNodes("GivenName").Cast<XmlNode>().Select(n => n.InnerText).ToList()
            });
            package.CreateRootDocument(root.FileContent);
            foreach (CDAPackageFile file in files.Where(f => f != root))
                package.CDADocumentAttachments.Add(file);
            package.CDASignature = signature;
            return package;
        }

        private static byte[] Sign(List<CDAPackageFile> files, Approver approver, X509Certificate2 certificate)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            XmlElement top = doc.CreateElement("PackageSignature");
            doc.AppendChild(top);
            XmlElement person = Add(top, "Approver", null);
            if (approver != null)
            {
                Add(person, "PersonId", approver.PersonId == null ? string.Empty : approver.PersonId.ToString());
                Add(person, "FamilyName", approver.PersonFamilyName ?? string.Empty);
                foreach (string given in approver.PersonGivenNames ?? new List<string>())
                    Add(person, "GivenName", given);
            }
            Add(top, "SigningTime", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"));
            foreach (CDAPackageFile file in files)
                Add(top, "File", Digest(file.FileContent)).SetAttribute("Name", file.FileName);

            SignedXml signed = new SignedXml(doc) { SigningKey = certificate.GetRSAPrivateKey() };
            signed.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA256Url;
            Reference reference = new Reference(string.Empty) { DigestMethod = SignedXml.XmlDsigSHA256Url };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signed.AddReference(reference);
            signed.KeyInfo = new KeyInfo();
            signed.KeyInfo.AddClause(new KeyInfoX509Data(certificate));
            signed.ComputeSignature();
            top.AppendChild(doc.ImportNode(signed.GetXml(), true));

            using (MemoryStream output = new MemoryStream())
            {
                doc.Save(output);
                return output.ToArray();
            }
        }

        private static X509Certificate2 CheckSignature(XmlDocument doc)
        {
            XmlNodeList nodes = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (nodes.Count != 1)
                throw new CryptographicException("The package signature is missing.");
            SignedXml signed = new SignedXml(doc);
            signed.LoadXml((XmlElement)nodes[0]);
            X509Certificate2 certificate = signed.KeyInfo.OfType<KeyInfoX509Data>()
                .SelectMany(d => d.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
            if (certificate == null || signed.SignedInfo.References.Count != 1
                || ((Reference)signed.SignedInfo.References[0]).Uri != string.Empty || !signed.CheckSignature(certificate, true))
                throw new CryptographicException("The package signature is not valid.");
            return certificate;
        }

        private static XmlElement Add(XmlElement parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            if (text != null)
                element.InnerText = text;
            parent.AppendChild(element);
            return element;
        }

        private static string Digest(byte[] content)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(content));
            }
        }
    }
}
