/*
 * Runs Helper's record-service jobs against the local file store TestEnvironment prepares. The
 * jobs are: installing the certificate, checking for a record, registering adults and children,
 * gaining access with or without a code, reading the audit view, and finding and downloading
 * templates. Settings come from RecallGlobalSetting.Instance, and TestEnvironment.Setting changes
 * one for a using block. RecordStore makes patients and seeds records whose files the tests read
 * back. Dialogs answers and records the message boxes and forms Helper opens, so tests check both
 * results and what was shown. The last theories check how GetResponseError turns SOAP error text
 * into messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nehta.VendorLibrary.PCEHR.RegisterPCEHR;
using PCEHR.Adaptor.Tests.Support;
using Talmevik.Core.Dal;
using Talmevik.Core.Setting;
using Xunit;

namespace PCEHR.Adaptor.Tests
{
    /// <summary>The record-service jobs through Helper: certificate, register, exists, access, audit, templates.</summary>
    public class ServiceTests
    {
        private static RecallGlobalSetting Setting
        {
            get { return RecallGlobalSetting.Instance; }
        }

        public ServiceTests()
        {
            TestEnvironment.Setup();
        }

        [Fact]
        public void InstallCertGivesTheSerialOfTheInstalledCertificate()
        {
            // The serial returned by InstallCert is the key GetCertificate looks the certificate
            // up by, and it must come back with its private key.
            var serial = new Helper().InstallCert(TestEnvironment.CertPfx, TestEnvironment.CertPassword);

            Assert.Equal(TestEnvironment.CertSerial, serial);
            Assert.True(Helper.GetCertificate(serial).HasPrivateKey);
        }

        [Fact]
        public void RegisteredPatientHasARecordAndCannotRegisterAgain()
        {
            var patient = RecordStore.NewPatient();
            string message;
            // A new patient has no record yet.
            Assert.Equal(PcehrServiceResult.NotExist, Helper.DoesExistPCEHR(patient, TestEnvironment.Staff, out message, false));
            // IndigenousStatus "1" is stored in the record as indigenousStatus="Aboriginal", as
            // checked below.
            var info = new PcehrRegistrationInfo
            {
                Patient = patient,
                Staff = TestEnvironment.Staff,
                HPIO = Setting.HIService_HPIO,
                OrganizationName = Setting.HIService_OrgName,
                MBSStatus = new registerPCEHRAssertionsDocument { type = registerPCEHRAssertionsDocumentType.MBS, status = registerPCEHRAssertionsDocumentStatus.ConsentGiven },
                IndigenousStatus = "1",
                ResponseType = "1",
                ResponseMethod = "1",
                Email = "alex@example.com",
            };
            // PCEHRURI ends with a slash, so the service name appends as a path.
            var uri = Setting.PCEHRURI + "registerPCEHR";

            string first, second;
            // Other forms are closed with OK. The first registration opens one frmRegisterResult;
            // the second opens no form, only a message box with the 9008 error.
            using (var d = Dialogs.Answer(DialogResult.OK, f => { f.DialogResult = DialogResult.OK; return true; }))
            {
                first = new Helper().RegisterPCEHR(Setting.PCEHRCertSerialNumber, uri, info);
                Assert.IsType<frmRegisterResult>(Assert.Single(d.Forms));
                second = new Helper().RegisterPCEHR(Setting.PCEHRCertSerialNumber, uri, info);
                Assert.Contains("PCEHR_ERROR_9008 - Individual PCEHR already exists.", Assert.Single(d.Messages));
            }

            Assert.Contains("PCEHR_SUCCESS", first);
            Assert.Contains("IVC code:", first);
            Assert.Contains("indigenousStatus=\"Aboriginal\"", File.ReadAllText(RecordStore.RecordPath(patient)));
            Assert.Contains("PCEHR_ERROR_9008", second);
            // After registering, the record exists and has no access code.
            Assert.Equal(PcehrServiceResult.ExistWithoutCode, Helper.DoesExistPCEHR(patient, TestEnvironment.Staff, out message, false));
        }

        /// <summary>
        /// The child's HI is emptied and its birth date set six years back, and an HI-less parent
        /// with no veteran card acts as representative. The stored record must name the parent and
        /// carry the parental declaration.
        /// </summary>
        [Fact]
        public void ChildIsRegisteredFromDemographicsWithARepresentative()
        {
            var child = RecordStore.NewPatient();
            child.HI = new HI();
            child.Dob = DateTime.Today.AddYears(-6);
            var parent = RecordStore.NewPatient();
            parent.HI = new HI();
            parent.VeteranCard = null;
            var info = new PcehrRegistrationInfo
            {
                Patient = child,
                AuthorisedRepresentative = parent,
                IsParentalDeclaration = true,
                Staff = TestEnvironment.Staff,
                HPIO = Setting.HIService_HPIO,
                OrganizationName = Setting.HIService_OrgName,
                IndigenousStatus = "4",
                ResponseType = "0",
                ResponseMethod = "1",
            };

            string result;
            using (Dialogs.Answer(DialogResult.OK, f => { f.DialogResult = DialogResult.OK; return true; }))
            {
                result = new Helper().RegisterPCEHR(Setting.PCEHRCertSerialNumber, Setting.PCEHRURI + "registerPCEHR", info);
            }

            Assert.Contains("PCEHR_SUCCESS", result);
            // Of the stored individual files, exactly one must contain the child's surname.
            var record = Directory.GetFiles(Path.Combine(TestEnvironment.StoreFolder, "individuals")).Select(File.ReadAllText).Single(r => r.Contains(child.SurName));
            Assert.Contains("<representative familyName=\"" + parent.SurName + "\"", record);
            Assert.Contains("declaration=\"true\"", record);
        }

        /// <summary>
        /// A sixteen-digit number the check rejects gives "Invalid IHI number", while eight digits
        /// or null give "IHI is incorrect format". Each is followed by the general failure message.
        /// </summary>
        [Theory]
        [InlineData("8003608833357362", "Invalid IHI number")]
        [InlineData("80036088", "IHI is incorrect format")]
        [InlineData(null, "IHI is incorrect format")]
        public void InvalidIhiIsNotLookedUp(string ihi, string said)
        {
            var patient = RecordStore.NewPatient();
            patient.HI.IHINumber = ihi;
            string message;

            using (var d = Dialogs.Answer())
            {
                Assert.Equal(PcehrServiceResult.Error, Helper.DoesExistPCEHR(patient, TestEnvironment.Staff, out message));
                Assert.Equal(new[] { said, "PCEHR checking is  fail." }, d.Messages);
            }
        }

        [Fact]
        public void AccessToARecordWithoutCodeIsGrantedAtOnce()
        {
            // Seeding with an access code of "" gives a record with no code, so access is granted
            // without opening a form. The record then reports Success.
            var patient = RecordStore.Seed(RecordStore.NewPatient(), "");
            string message;

            using (var d = Dialogs.Answer())
            {
                Assert.Equal(PcehrServiceResult.Success, Helper.GainAccessDocument(patient, TestEnvironment.Staff));
                Assert.Empty(d.Forms);
            }
            Assert.Equal(PcehrServiceResult.Success, Helper.DoesExistPCEHR(patient, TestEnvironment.Staff, out message, false));
        }

        /// <summary>
        /// For a coded record, frmAccessCode opens once. The right code, or an emergency request
        /// with an empty code, grants access; a wrong code gives AccessCodeFail. Only a grant moves
        /// the record from ExistWithCode to Success.
        /// </summary>
        [Theory]
        [InlineData("1234", false, PcehrServiceResult.Success, " Access Granted.")]
        [InlineData("9999", false, PcehrServiceResult.AccessCodeFail, "ACCESSCODEFAULT")]
        [InlineData("", true, PcehrServiceResult.Success, " Access Granted.")]
        public void AccessToARecordWithCodeAsksForIt(string code, bool emergency, PcehrServiceResult expected, string said)
        {
            var patient = RecordStore.Seed(RecordStore.NewPatient(), "1234");
            string message;
            Assert.Equal(PcehrServiceResult.ExistWithCode, Helper.DoesExistPCEHR(patient, TestEnvironment.Staff, out message, false));

            using (var d = RecordStore.AnswerAccessCode(code, emergency))
            {
                Assert.Equal(expected, Helper.GainAccessDocument(patient, TestEnvironment.Staff));
                Assert.IsType<frmAccessCode>(Assert.Single(d.Forms));
                Assert.Equal(said, Assert.Single(d.Messages));
            }
            var granted = expected == PcehrServiceResult.Success ? PcehrServiceResult.Success : PcehrServiceResult.ExistWithCode;
            Assert.Equal(granted, Helper.DoesExistPCEHR(patient, TestEnvironment.Staff, out message, false));
        }

        [Fact]
        public void AnAddressWithNoStoreIsANetworkFailure()
        {
            var patient = RecordStore.Seed(RecordStore.NewPatient(), "");
            // A PCEHRURI folder that does not exist yields NetworkFail and the NETWORKFAILURE
            // message.
            using (TestEnvironment.Setting("PCEHRURI", new Uri(Path.Combine(TestEnvironment.StoreFolder, "missing") + "/").AbsoluteUri))
            using (var d = Dialogs.Answer())
            {
                Assert.Equal(PcehrServiceResult.NetworkFail, Helper.GainAccessDocument(patient, TestEnvironment.Staff));
                Assert.Equal(new[] { "NETWORKFAILURE" }, d.Messages);
            }
        }

        [Fact]
        public void AnOrganisationAddressInAnotherFormStillLetsTheRecordBeChecked()
        {
            var patient = RecordStore.Seed(RecordStore.NewPatient(), "");
            string message;
            // The organisation address in one line still lets the check report ExistWithoutCode.
            using (TestEnvironment.Setting("HIService_Addr", "12 Harbour Street Sydney NSW 2000"))
            {
                Assert.Equal(PcehrServiceResult.ExistWithoutCode, Helper.DoesExistPCEHR(patient, TestEnvironment.Staff, out message, false));
            }
        }

        [Fact]
        public void AuditViewReadsTheRecordsTrail()
        {
            // Seeded with the configured HPI-O, and access is gained before the audit view is
            // read.
            var patient = RecordStore.Seed(RecordStore.NewPatient(), "", Setting.HIService_HPIO);
            var doctor = (Doctor)TestEnvironment.Staff;
            using (var d = Dialogs.Answer())
            {
                Helper.GainAccessDocument(patient, doctor);
                // A Func, so the same call over yesterday to today can be made twice.
                Func<string> view = () => new Helper().GetAuditView(Setting.PCEHRCertSerialNumber, patient, doctor, Setting.HIService_OrgName, Setting.HIService_HPIO,
                    Setting.PCEHRURI + "getAuditView", DateTime.Today.AddDays(-1), DateTime.Today);
                // The first call returns an empty string. The second returns a trail naming "View
                // audit" and the IHI, and the record file holds that entry afterwards.
                Assert.Equal(string.Empty, view());
                var result = view();
                Assert.Contains("View audit", result);
                Assert.Contains(patient.HI.IHINumber, result);
                Assert.Empty(d.Messages);
            }
            Assert.Contains("View audit", File.ReadAllText(RecordStore.RecordPath(patient)));
        }

        [Fact]
        public void TemplatesAreFoundAndDownloaded()
        {
            var templates = Path.Combine(TestEnvironment.StoreFolder, "templates");
            // SearchTemplate reads the template's id and TemplateDescription and returns them as
            // tab-separated lines.
            File.WriteAllText(Path.Combine(templates, "careplan.xml"), "<template id=\"1.2.36.1.2001.1006.1.999.1\"><metadata name=\"TemplateDescription\" value=\"Care Plan\"/></template>");
            File.WriteAllBytes(Path.Combine(templates, "careplan.zip"), new byte[] { 80, 75, 5, 6 });
            var doctor = (Doctor)TestEnvironment.Staff;
            var helper = new Helper();

            var found = helper.SearchTemplate(Setting.PCEHRCertSerialNumber, doctor, Setting.HIService_OrgName, Setting.HIService_HPIO, "", Setting.PCEHRURI + "searchTemplate");
            Assert.Contains("\tTemplateID\t1.2.36.1.2001.1006.1.999.1\n\tTemplateDescription\tCare Plan\n", found);

            var folder = TestEnvironment.NewFolder();
            string got;
            // GetTemplate opens a folder browser; SelectFolder answers it with the new folder. The
            // zip is saved there as TemplateDescription plus ".zip", byte for byte.
            using (Dialogs.Answer(DialogResult.OK, form => SelectFolder(form, folder)))
            {
                got = helper.GetTemplate(Setting.PCEHRCertSerialNumber, doctor, Setting.HIService_OrgName, Setting.HIService_HPIO, "1.2.36.1.2001.1006.1.999.1", Setting.PCEHRURI + "getTemplate");
            }
            Assert.Contains("PCEHR_SUCCESS", got);
            Assert.Equal(new byte[] { 80, 75, 5, 6 }, File.ReadAllBytes(Path.Combine(folder, "Care Plan.zip")));
        }

        /// <summary>Answers Mono's FolderBrowserDialog form with the folder.</summary>
        internal static bool SelectFolder(Form form, string folder)
        {
            // Mono's folder browser form keeps its FolderBrowserDialog in the non-public owner
            // field. Any other form gives null here, so Dialogs tries it again later.
            var owner = form.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form) as FolderBrowserDialog;
            if (owner == null)
            {
                return false;
            }
            owner.SelectedPath = folder;
            form.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// For each listed code, the default mode gives "code - text " with a trailing space, and
        /// false gives the text alone.
        /// </summary>
        [Theory]
        [InlineData("PCEHR_ERROR_0001", "Message ID element is missing.")]
        [InlineData("PCEHR_ERROR_0004", "Authorisation denied.")]
        [InlineData("PCEHR_ERROR_0005", "Back end system temporary unavailable.")]
        [InlineData("PCEHR_ERROR_0007", "Invalid IHI.")]
        [InlineData("PCEHR_ERROR_0008", "Invalid HPI - I.")]
        [InlineData("PCEHR_ERROR_0009", "Invalid HPI - O.")]
        [InlineData("PCEHR_ERROR_0010", "The request did not contain the expected message format.")]
        [InlineData("PCEHR_ERROR_0011", "Unexpected service exception error.")]
        [InlineData("PCEHR_ERROR_0012", "Unexpected back end exception error.")]
        [InlineData("PCEHR_ERROR_0013", "Invalid back end response.")]
        [InlineData("PCEHR_ERROR_0014", "Unknown back end error code.")]
        [InlineData("PCEHR_ERROR_0501", "Accessing organisation element is not required.")]
        [InlineData("PCEHR_ERROR_0502", "Accessing organisation element is missing.")]
        [InlineData("PCEHR_ERROR_0503", "User name for audit element is missing.")]
        [InlineData("PCEHR_ERROR_0504", "User role for audit element is missing.")]
        [InlineData("PCEHR_ERROR_0505", "Invalid HPI - O.")]
        [InlineData("PCEHR_ERROR_0519", "System authorisation denied.")]
        [InlineData("PCEHR_ERROR_9008", "Individual PCEHR already exists.")]
        public void GetResponseErrorNamesEachKnownCode(string code, string text)
        {
            // Builds a minimal response holding the code both in soap:Text and in errorCode.
            var response = "<soap:Text>" + code + " x</soap:Text><ns2:errorCode>" + code + "</ns2:errorCode><ns2:message>x</ns2:message>";
            var helper = new Helper();

            Assert.Equal(code + " - " + text + " ", helper.GetResponseError(response));
            Assert.Equal(text, helper.GetResponseError(response, false));
        }

        /// <summary>
        /// For a code not listed, the message element's text is returned; a response with no error
        /// gives "".
        /// </summary>
        [Theory]
        [InlineData("<ns2:errorCode>PCEHR_ERROR_5103</ns2:errorCode><ns2:message>The access code is incorrect.</ns2:message>", "The access code is incorrect.")]
        [InlineData("<soap:Body><doesPCEHRExistResponse/></soap:Body>", "")]
        public void GetResponseErrorReadsTheMessageOfOtherResponses(string response, string expected)
        {
            Assert.Equal(expected, new Helper().GetResponseError(response));
        }
    }
}
