/*
 * Runs Helper and frmSearchDocument against the stubbed vendor library, whose PCEHR clients keep a
 * local record store. RecordStore.Seed creates a patient record tied to the HPIO(s) given.
 * BuildEventSummary produces a signed package with Helper, and List wraps GetDocumentList.
 * Dialogs.Answer collects the message boxes shown inside its using block and answers them with the
 * result given. The form tests call private click handlers by reflection and pump the message loop
 * with WaitFor until the form has caught up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using ClinNet.DAL;
using Nehta.VendorLibrary.CDAPackage;
using Nehta.VendorLibrary.PCEHR;
using PCEHR.Adaptor.Tests.Support;
using Talmevik.Core.Dal;
using Talmevik.Core.Setting;
using Xunit;

namespace PCEHR.Adaptor.Tests
{
    /// <summary>Signed packages and the document jobs through Helper: upload, list, get, supersede, remove, view.</summary>
    public class DocumentServiceTests
    {
        /// <summary>
        /// Settings are a shared singleton. Tests that need other values override them with
        /// TestEnvironment.Setting inside a using block.
        /// </summary>
        private static RecallGlobalSetting Setting
        {
            get { return RecallGlobalSetting.Instance; }
        }

        public DocumentServiceTests()
        {
            // xUnit creates a new instance for each test, so Setup runs before every test.
            TestEnvironment.Setup();
        }

        /// <summary>A built (signed) Event Summary package of the patient: a synopsis and a diagnosis.</summary>
        internal static string BuildEventSummary(Patient patient, out string documentID, SendDocument previous = null)
        {
            // A minimal Event Summary: one active diagnosis and empty lists for everything else,
            // with the visit an hour ago.
            var document = new SendDocument
            {
                Patient = patient,
                HPIO = Setting.HIService_HPIO,
                VisitDate = DateTime.Now.AddHours(-1),
                ClinicalSynopsis = "Cough and fever for three days.",
                Reactions = new List<Reaction>(),
                Prescriptions = new List<Prescription>(),
                Pathologys = new List<Pathology>(),
                Immunisations = new List<Immunisation>(),
                Diagnosiss = new List<History> { new History { CONDITION = "Community acquired pneumonia", HISTORY_CODE = "D3500", ACTIVE = true, Date = DateTime.Today } },
                Procedure = new List<History>(),
                Histories = new List<History>(),
            };
            // For a supersede, the set id and version read from the earlier package are carried
            // over, so the new package continues the same document set. The last argument of the
            // build call tells Helper that this is a supersede.
            if (previous != null)
            {
                document.SetID = previous.SetID;
                document.PreviousVersionNumber = previous.PreviousVersionNumber;
                document.SupersedeStartTime = DateTime.Now.AddMinutes(-5);
            }
            // The Guid keeps package names unique across tests that share the environment.
            return new Helper().BuildEventSummaryDocument(TestEnvironment.Staff, patient, document, "EventSummary_" + Guid.NewGuid().ToString("N"), out documentID, previous != null);
        }

        private static IList<DocumentInfo> List(Patient patient, int documentType, params DocumentStatus[] statuses)
        {
            IList<DocumentInfo> found = null;
            // The last argument is true only when documentType is 0, the value the tests use when
            // they do not filter by type. Type 8 finds the uploaded Event Summary and 14 does not.
            new Helper().GetDocumentList(Setting.PCEHRCertSerialNumber, patient, TestEnvironment.Staff, Setting.HIService_OrgName, Setting.HIService_HPIO,
                Setting.PCEHRURI + "getDocumentList", statuses, ref found, true, true, false, documentType, true, documentType == 0);
            // found stays null when GetDocumentList lists nothing, so an empty list is returned
            // and Assert.Empty and Assert.Single can be used directly.
            return found ?? new List<DocumentInfo>();
        }

        [Fact]
        public void PackageExtractsToTheSameFiles()
        {
            var folder = TestEnvironment.NewFolder();
            var xml = Path.Combine(folder, "summary.xml");
            var attachment = Path.Combine(folder, "logo.png");
            File.WriteAllText(xml, "<ClinicalDocument xmlns=\"urn:hl7-org:v3\"><title>Test</title></ClinicalDocument>");
            File.WriteAllBytes(attachment, new byte[] { 137, 80, 78, 71, 1, 2, 3 });
            // Takes the certificate serial from TestEnvironment, so the builder can find a signing
            // certificate.
            var creator = new DocumentPackageCreator(TestEnvironment.CertSerial, TestEnvironment.Staff);
            creator.AddAttacheFile(attachment);
            var zip = Path.Combine(folder, "package.zip");
            var extracted = TestEnvironment.NewFolder();

            // BuildPackage returns the zip path on success. UnZip returns the path of the
            // extracted root document, which must hold the same bytes as the source XML.
            Assert.Equal(zip, creator.BuildPackage(xml, zip));
            var root = new Helper().UnZip(zip, extracted);

            Assert.Equal(File.ReadAllBytes(xml), File.ReadAllBytes(root));
            Assert.Equal(File.ReadAllBytes(attachment), File.ReadAllBytes(Path.Combine(extracted, "logo.png")));
            // The signature file is extracted beside the root document and the attachment.
            Assert.True(File.Exists(Path.Combine(extracted, "CDA_SIGN.XML")));
        }

        [Fact]
        public void PackageWithAChangedFileIsRefused()
        {
            var folder = TestEnvironment.NewFolder();
            var xml = Path.Combine(folder, "summary.xml");
            File.WriteAllText(xml, "<ClinicalDocument xmlns=\"urn:hl7-org:v3\"><title>Test</title></ClinicalDocument>");
            var zip = new DocumentPackageCreator(TestEnvironment.CertSerial, TestEnvironment.Staff).BuildPackage(xml, Path.Combine(folder, "package.zip"));
            var unpacked = Path.Combine(folder, "unpacked");
            ZipFile.ExtractToDirectory(zip, unpacked);
            // The root document is replaced after signing, so the signature no longer matches the
            // package content.
            File.WriteAllText(Path.Combine(unpacked, "CDA_ROOT.XML"), "<ClinicalDocument xmlns=\"urn:hl7-org:v3\"><title>Changed</title></ClinicalDocument>");
            var changed = Path.Combine(folder, "changed.zip");
            ZipFile.CreateFromDirectory(unpacked, changed);

            using (var d = Dialogs.Answer())
            {
                // A failed verification gives an empty path and exactly one message box, not an
                // exception.
                Assert.Equal(string.Empty, new Helper().UnZip(changed, TestEnvironment.NewFolder()));
                Assert.StartsWith("Verify Certificate for unzip fail - ", Assert.Single(d.Messages));
            }
        }

        [Fact]
        public void PackageSignedByAnUntrustedCertificateIsRefused()
        {
            var folder = TestEnvironment.NewFolder();
            // openssl creates a self-signed certificate that is not among the trusted ones. The
            // second command packs it as a PFX with password x for X509Certificate2 to load.
            TestEnvironment.Run(folder, "openssl", "req -x509 -newkey rsa:2048 -sha256 -days 30 -nodes -subj \"/CN=Untrusted\" -keyout k.key -out c.crt");
            TestEnvironment.Run(folder, "openssl", "pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -inkey k.key -in c.crt -out c.pfx -passout pass:x");
            var package = new CDAPackage(new Approver { PersonId = new Uri("http://ns.electronichealth.net.au/id/hi/hpii/1.0/8003610000000000"), PersonFamilyName = "Other", PersonGivenNames = new List<string> { "Ann" } });
            package.CreateRootDocument(System.Text.Encoding.UTF8.GetBytes("<ClinicalDocument xmlns=\"urn:hl7-org:v3\"><title>Test</title></ClinicalDocument>"));
            var zip = Path.Combine(folder, "package.zip");
            // Signs with the vendor library directly, bypassing DocumentPackageCreator, which
            // would look up the certificate by serial.
            CDAPackageUtility.CreateZip(package, zip, new System.Security.Cryptography.X509Certificates.X509Certificate2(Path.Combine(folder, "c.pfx"), "x"));

            using (var d = Dialogs.Answer())
            {
                Assert.Equal(string.Empty, new Helper().UnZip(zip, TestEnvironment.NewFolder()));
                Assert.StartsWith("Verify Certificate for unzip fail - ", Assert.Single(d.Messages));
            }
        }

        [Fact]
        public void PackageWithAnUnknownCertificateIsNotBuilt()
        {
            var folder = TestEnvironment.NewFolder();
            var xml = Path.Combine(folder, "summary.xml");
            File.WriteAllText(xml, "<ClinicalDocument/>");

            // A serial with no matching certificate makes BuildPackage return an empty string
            // instead of throwing.
            Assert.Equal(string.Empty, new DocumentPackageCreator("0123456789ABCDEF", TestEnvironment.Staff).BuildPackage(xml, Path.Combine(folder, "package.zip")));
        }

        [Fact]
        public void UploadedEventSummaryIsListedAndComesBackWhole()
        {
            var patient = RecordStore.Seed(RecordStore.NewPatient(), "", Setting.HIService_HPIO);
            string id, message;
            var zip = BuildEventSummary(patient, out id);

            // message is used as the failure text if the upload is refused.
            Assert.True(new Helper().UploadEventSumaryDocument(patient, TestEnvironment.Staff, zip, out message), message);
            var listed = Assert.Single(List(patient, 8, DocumentStatus.approved));
            // The same document listed under type 14 must not appear.
            Assert.Empty(List(patient, 14, DocumentStatus.approved));

            Assert.Equal(id, listed.DocumentID);
            Assert.Equal("Event Summary", listed.DocumentType);
            var local = Path.Combine(TestEnvironment.NewFolder(), "got.zip");
            var result = new Helper().GetDocument(Setting.PCEHRCertSerialNumber, patient, TestEnvironment.Staff, Setting.HIService_OrgName, Setting.HIService_HPIO,
                Setting.PCEHRURI, listed.DocumentID, listed.ReposistoryID, local);
            Assert.Contains("Success", result);
            // The listed hash is lowercase, so the computed one is lowered before comparing.
            Assert.Equal(listed.Hash, Helper.GetHashFile(local).ToLower());
            // The downloaded package must match the uploaded one byte for byte.
            Assert.Equal(File.ReadAllBytes(zip), File.ReadAllBytes(local));
        }

        [Fact]
        public void SupersededEventSummaryIsDeprecatedAndTheNewOneCanBeRemoved()
        {
            var patient = RecordStore.Seed(RecordStore.NewPatient(), "", Setting.HIService_HPIO);
            string id, newId, message;
            var helper = new Helper();
            var zip = BuildEventSummary(patient, out id);
            helper.UploadEventSumaryDocument(patient, TestEnvironment.Staff, zip, out message);
            // Reads the set id and version from the first package, as the search form does before
            // a supersede.
            var viewed = ViewedDocument(zip);
            var first = Assert.Single(List(patient, 0, DocumentStatus.approved));
            var replacement = BuildEventSummary(patient, out newId, viewed);

            // true with first.DocumentID asks for a replacement, so the upload client checks that
            // the old document is approved and marks it deprecated.
            var replaced = helper.UploadDocument(Setting.PCEHRCertSerialNumber, patient, TestEnvironment.Staff, Setting.HIService_OrgName, Setting.HIService_HPIO,
                Setting.PCEHRURI, replacement, "1.2.36.1.2001.1006.1.16473.10", true, first.DocumentID);
            Assert.Contains("Send status: Success", replaced);
            var replacing = ViewedDocument(replacement);
            Assert.Equal(viewed.SetID, replacing.SetID);
            // The first package has version 1 (see the viewing test below), and the replacement
            // package is read as version 2.
            Assert.Equal("2", replacing.PreviousVersionNumber);
            var all = List(patient, 0, DocumentStatus.approved, DocumentStatus.deprecated);
            // The deprecated original is reported as "Withdrawn or Removed", and the approved
            // replacement with an empty status.
            Assert.Equal("Withdrawn or Removed", all.Single(d => d.DocumentID == first.DocumentID).Status);
            Assert.Equal(string.Empty, all.Single(d => d.DocumentID == newId).Status);

            // Removing the replacement leaves nothing approved: the deprecated original is not
            // brought back.
            var removed = helper.RemoveDocument(Setting.PCEHRCertSerialNumber, patient, TestEnvironment.Staff, Setting.HIService_OrgName, Setting.HIService_HPIO, Setting.PCEHRURI, newId);
            Assert.Contains("PCEHR_SUCCESS", removed);
            Assert.Empty(List(patient, 0, DocumentStatus.approved));
        }

        [Fact]
        public void AnotherOrganisationsDocumentIsNotRemoved()
        {
            const string otherHpio = "8003629900000005";
            // The record is seeded with both organisations' HPIOs.
            var patient = RecordStore.Seed(RecordStore.NewPatient(), "", Setting.HIService_HPIO, otherHpio);
            string id, message;
            var helper = new Helper();
            // The upload is made as the other organisation, so the stored document's HPIO is
            // otherHpio.
            using (TestEnvironment.Setting("HIService_HPIO", otherHpio))
            {
                Assert.True(helper.UploadEventSumaryDocument(patient, TestEnvironment.Staff, BuildEventSummary(patient, out id), out message), message);
            }

            // Removing as this organisation makes the remove client refuse with PCEHR_ERROR_0004,
            // which Helper returns as text starting "Error code: Authorisation denied".
            var removed = helper.RemoveDocument(Setting.PCEHRCertSerialNumber, patient, TestEnvironment.Staff, Setting.HIService_OrgName, Setting.HIService_HPIO, Setting.PCEHRURI, id);

            Assert.DoesNotContain("PCEHR_SUCCESS", removed);
            Assert.StartsWith("Error code: Authorisation denied", removed);
            // The refused document stays approved and still belongs to the other organisation.
            Assert.EndsWith(otherHpio, Assert.Single(List(patient, 0, DocumentStatus.approved)).OrgId);
        }

        /// <summary>The set id and version ViewZipFile reads from a package, as frmSearchDocument keeps them for a supersede.</summary>
        private static SendDocument ViewedDocument(string zip)
        {
            string version, setId;
            // ViewZipFile renders into a WebBrowser. Yes answers the template question if one is
            // asked.
            using (var viewer = new WebBrowser())
            using (Dialogs.Answer(DialogResult.Yes))
            {
                new Helper().ViewZipFile(zip, viewer, out version, out setId, true);
            }
            return new SendDocument { SetID = setId, PreviousVersionNumber = version };
        }
            [Fact]
        public void ViewZipFileShowsTheSectionsAndReadsVersionAndSetId()
        {
            string id, version, setId;
            var zip = BuildEventSummary(TestEnvironment.Patient, out id);
            // The temp HTML files that exist now, so the one ViewZipFile writes can be singled out
            // afterwards.
            var before = Directory.GetFiles(Path.GetTempPath(), "*.html");

            using (var viewer = new WebBrowser())
            using (var d = Dialogs.Answer(DialogResult.No))
            {
                Assert.True(new Helper().ViewZipFile(zip, viewer, out version, out setId, true));
                // The stored stylesheet version matches the package, so no question is asked even
                // though No would refuse.
                Assert.Empty(d.Messages);
            }
            // Mono's WebBrowser shows nothing here (Url stays empty): the test reads the HTML file it was given.
            var html = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.GetTempPath(), "*.html").Except(before)));
            Assert.Contains("<h2>Event Details</h2>", html);
            Assert.Contains("Cough and fever for three days.", html);
            Assert.Contains("<td>Community acquired pneumonia</td>", html);
            Assert.Equal("1", version);
            // The set id read by ViewZipFile is the one in the root document's setId element.
            Assert.Contains("<setId root=\"" + setId + "\" />", File.ReadAllText(new Helper().UnZip(zip, TestEnvironment.NewFolder())));
        }

        [Theory]
        [InlineData(DialogResult.Yes, true)]
        [InlineData(DialogResult.No, false)]
        public void ViewZipFileAsksBeforeShowingAnotherTemplate(DialogResult answer, bool shown)
        {
            string id, version, setId;
            var zip = BuildEventSummary(TestEnvironment.Patient, out id);

            // A stylesheet version the package does not match makes ViewZipFile ask first. Yes
            // shows the document (true) and No returns false.
            using (TestEnvironment.Setting("PCEHRStySheetVersion", "1.2.36.1.2001.1001.101.100.99999"))
            using (var viewer = new WebBrowser())
            using (var d = Dialogs.Answer(answer))
            {
                Assert.Equal(shown, new Helper().ViewZipFile(zip, viewer, out version, out setId, true));
                Assert.Equal(" The clinical document is not compliant with the rendering specification version. Would you like to view it anyway?", Assert.Single(d.Messages));
            }
        }

        /// <summary>
        /// The same two lines as plain RTF, RTF after a heading line, RTF control words without
        /// braces, and HTML.
        /// </summary>
        [Theory]
        [InlineData(@"{\rtf1\ansi\f0 Haemoglobin 128 g/L\par White cell count 13.2\par}")]
        [InlineData("Report\r\n{\\rtf1\\ansi\\f0 Haemoglobin 128 g/L\\par White cell count 13.2\\par}")]
        [InlineData(@"Haemoglobin 128 g/L\par White cell count 13.2")]
        [InlineData("<HTML><body><p>Haemoglobin <STRONG>128 g/L</STRONG></p><p>White cell count 13.2</p></body></HTML>")]
        public void ConvertRtfToHtmGivesTheTextOfAReport(string report)
        {
            var text = new Helper().ConvertRtfToHtm(report);

            // Line ends are split, empty lines dropped and each line trimmed, so only the text
            // lines are compared, not their spacing.
            Assert.Equal(new[] { "Haemoglobin 128 g/L", "White cell count 13.2" }, text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));
        }

        [Fact]
        public void SearchDocumentListsViewsAndRemovesADocument()
        {
            var patient = RecordStore.Seed(RecordStore.NewPatient(), "", Setting.HIService_HPIO);
            string id, message;
            new Helper().UploadEventSumaryDocument(patient, TestEnvironment.Staff, BuildEventSummary(patient, out id), out message);

            // Yes answers the removal confirmation.
            using (var d = Dialogs.Answer(DialogResult.Yes))
            using (var form = new frmSearchDocument { Patient = patient, Staff = TestEnvironment.Staff })
            {
                form.Show();
                // Finds the grid by name, searching child controls too.
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)form.Controls.Find("grdDocumentlist", true)[0];
                // The grid fills after Show returns, so WaitFor pumps messages until the one
                // uploaded document is listed.
                WaitFor(() => grid.Rows.Count == 1);
                Click(form, "btnView_Click");
                WaitFor(() => form.CurrentVersionNumber == "1");
                Assert.Equal(id, form.DocViewing.DocumentID);
                Assert.True(File.Exists(form.DocZipPath));

                bool? removedOnUiThread = null;
                // Records whether OnRemovedClick was raised on the UI thread.
                form.OnRemovedClick += (s, e) => removedOnUiThread = !form.InvokeRequired;
                Click(form, "btnRemoveDoc_Click");
                WaitFor(() => d.Messages.Contains("Removed Successfully.") && grid.Rows.Count == 0);
                // Exactly the confirmation and the success message, in that order.
                Assert.Equal(new[] { "Are you sure to remove this document?", "Removed Successfully." }, d.Messages);
                Assert.True(removedOnUiThread);
            }
        }

        /// <summary>
        /// Both forms are open at once. Viewing in the second must leave the first's DocZipPath
        /// empty, so the viewed document is kept per form and not shared.
        /// </summary>
        [Fact]
        public void EachSearchWindowKeepsTheDocumentItViewed()
        {
            var first = RecordStore.Seed(RecordStore.NewPatient(), "", Setting.HIService_HPIO);
            var second = RecordStore.Seed(RecordStore.NewPatient(), "", Setting.HIService_HPIO);
            string id, message;
            new Helper().UploadEventSumaryDocument(second, TestEnvironment.Staff, BuildEventSummary(second, out id), out message);

            using (Dialogs.Answer(DialogResult.Yes))
            using (var firstForm = new frmSearchDocument { Patient = first, Staff = TestEnvironment.Staff })
            using (var secondForm = new frmSearchDocument { Patient = second, Staff = TestEnvironment.Staff })
            {
                firstForm.Show();
                secondForm.Show();
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)secondForm.Controls.Find("grdDocumentlist", true)[0];
                WaitFor(() => grid.Rows.Count == 1);
                Click(secondForm, "btnView_Click");
                WaitFor(() => secondForm.CurrentVersionNumber == "1");

                Assert.True(File.Exists(secondForm.DocZipPath));
                Assert.Equal(string.Empty, firstForm.DocZipPath);
            }
        }

        private static void Click(Form form, string handler)
        {
            // Calls the private handler with a null sender and empty arguments. A wrong handler
            // name makes GetMethod return null, and the test then fails with an exception.
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Waits at most 20 seconds. DoEvents handles pending UI messages and invoked callbacks
            // while waiting.
            var end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The final check turns a timeout into a test failure.
            Assert.True(condition());
        }
    }
}
