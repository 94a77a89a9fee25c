/*
 * Builds a CDA package from a root XML file plus queued attachments and writes it out as a zip.
 * The constructor loads the certificate and sets the approver from a staff member. Files queued
 * with AddAttacheFile are read only when BuildPackage runs, so they must exist at that point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Talmevik.Core.Dal;
using Nehta.VendorLibrary.CDAPackage;

namespace PCEHR.Adaptor
{
    public class DocumentPackageCreator
    {
        private System.Security.Cryptography.X509Certificates.X509Certificate2 _cert;
        private CDAPackage _package;
        private IList<string> _attachedFiles;

        public DocumentPackageCreator(string serialNumberCert, Staff staff)
        {
            this._cert = Helper.GetCertificate(serialNumberCert, false);

            // Appends the staff member's IHINumber to the HPI-I namespace, so a value of 123 gives
            // .../hpii/1.0/123.
            var HPIIDetailsUri = string.Format("http://ns.electronichealth.net.au/id/hi/hpii/1.0/{0}", staff.HI.IHINumber);
            var approver = new Approver()
            {
                PersonId = new Uri(HPIIDetailsUri),
                PersonFamilyName = staff.SurName,
                PersonGivenNames = new List<string> { staff.FirstName }
            };
            this._package = new CDAPackage(approver);
            this._attachedFiles = new List<string>();
        }

        public void AddAttacheFile(string filePath)
        {
            this._attachedFiles.Add(filePath);
        }

        public string BuildPackage(string xmlSourceFilePath, string zipDocFilePath)
        {
            try
            {
                this._package.CreateRootDocument(File.ReadAllBytes(xmlSourceFilePath));
                foreach (var file in this._attachedFiles)
                {
                    this._package.AddDocumentAttachment(file, File.ReadAllBytes(file));
                }
                CDAPackageUtility.CreateZip(this._package, zipDocFilePath, this._cert);
                return zipDocFilePath;
            }
            catch(Exception)
            {
                // Any failure, such as a missing source or attachment file, returns an empty
                // string instead of a path, so callers must check for it.
                return String.Empty;
            }
        }
    }
}
