// Stand-in for the NEHTA vendor library's CDA package (root document, attachments, signature),
// written from the module's callers.
using System.Collections.Generic;
using System.IO;

namespace Nehta.VendorLibrary.CDAPackage
{
    public class CDAPackageFile
    {
        internal CDAPackageFile(string fileName, byte[] fileContent)
        {
            FileName = fileName;
            FileContent = fileContent;
        }

        public string FileName { get; private set; }
        public byte[] FileContent { get; private set; }
    }

    public class CDAPackage
    {
        internal const string RootFileName = "CDA_ROOT.XML";
        internal const string SignatureFileName = "CDA_SIGN.XML";

        public CDAPackage(Approver approver)
        {
            Approver = approver;
            CDADocumentAttachments = new List<CDAPackageFile>();
        }

        internal Approver Approver { get; private set; }
        public CDAPackageFile CDADocumentRoot { get; private set; }
        public CDAPackageFile CDASignature { get; internal set; }
        public List<CDAPackageFile> CDADocumentAttachments { get; private set; }

        public void CreateRootDocument(byte[] content)
        {
            CDADocumentRoot = new CDAPackageFile(RootFileName, content);
        }

        public void AddDocumentAttachment(string fileName, byte[] content)
        {
            CDADocumentAttachments.Add(new CDAPackageFile(Path.GetFileName(fileName), content));
        }
    }
}
