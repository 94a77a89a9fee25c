/*
 * Wraps the PCEHR web service clients of the vendor library for a Windows Forms client. It finds
 * the client certificate by serial number, checks patient, staff and organisation data, builds the
 * common SOAP header, and calls the exists, gain-access, register, document list, get, remove,
 * upload, template and audit services. Static wrappers read the certificate serial, HPIO and base
 * URI from the global settings singleton, and most service methods write the SOAP request and
 * response to XML files named after the message id. The usual order is an existence check, then
 * gaining access (which may prompt for an access code and runs the existence check itself), then a
 * document operation. Document building fills CDA XML through creator classes that share a static
 * output folder, packages it as a zip, previews it through an XSLT transform and uploads it, with
 * message boxes and modal forms shown along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Nehta.VendorLibrary.Common;
using Nehta.VendorLibrary.PCEHR;
using System.ServiceModel;
using System.IO;
using Nehta.VendorLibrary.CDA.Common.Enums;
using System.Xml.Xsl;
using System.Xml;
using System.Windows.Forms;
using Nehta.VendorLibrary.CDAPackage;
using Nehta.VendorLibrary.PCEHR.RegisterPCEHR;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;
using Nehta.VendorLibrary.PCEHR.SearchTemplate;
using Nehta.VendorLibrary.PCEHR.GetTemplate;
using Nehta.VendorLibrary.PCEHR.Enums;
using Nehta.VendorLibrary.PCEHR.DocumentRepository;
using Nehta.VendorLibrary.PCEHR.DocumentRegistry;
using Nehta.VendorLibrary.CDA.Generator;
using TXTextControl;
using WebBrowser = System.Windows.Forms.WebBrowser;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using Nehta.VendorLibrary.PCEHR.GetAuditView;
using Talmevik.Core.Dal;
using Talmevik.Core.Setting;
using PCEHRProfile = Nehta.VendorLibrary.PCEHR.PCEHRProfile;
using DocumentRepository = Nehta.VendorLibrary.PCEHR.DocumentRepository;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// Mixes static helpers with instance methods. The static wrappers such as DoesExistPCEHR and
    /// GainAccessDocument create a fresh Helper for each call, so instance state like VisitDate is
    /// only seen by code that runs on the same instance that set it.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// Age thresholds in whole years, in the same units GetYearOlds returns. RegisterPCEHR
        /// compares the patient's age with AdultAge: a patient aged 17 (below 18) gets
        /// representativeDeclarationSpecified set to true, while a patient aged 18 gets it set to
        /// false. Both fields are public and mutable, so changing them changes that decision.
        /// </summary>
        public static int ChildAge = 14;
        public static int AdultAge = 18;

        /// <summary>
        /// Sentinel strings returned by GainPCEHRAccess next to free-text results.
        /// GainAccessDocument matches them exactly. REQUEST_SUCCESS is also the status code the
        /// gain-access service returns on success, and GainPCEHRAccess compares the response code
        /// with it.
        /// </summary>
        private const string REQUEST_SUCCESS = "PCEHR_SUCCESS";
        private const string ACCESSCODEFAULT = "ACCESSCODEFAULT";
        private const string NETWORKFAILURE = "NETWORKFAILURE";
        private const string EXISTPCEHR = "EXISTPCEHR";
        private const string EXISTPCEHRWIDTHCODE = "EXISTPCEHRWITHCODE";
        private const string NOTEXISTPCEHR = "NOTEXISTPCEHR";


        #region Properties
        public object MainForm { get; set; }
        /// <summary>
        /// Copied into the SendDocument built by the interactive CreateEventDocument3A_Max. Set it
        /// on the same instance before calling CreateEventDocument3A or
        /// BuildEventSummaryDocument(patient, staff, ...), otherwise the event summary gets the
        /// default DateTime.
        /// </summary>
        public DateTime VisitDate { get; set; }
        #endregion Properties

        #region Install Certificate File
        /// <summary>
        /// Imports a PFX file and adds its certificates to the current user's personal store,
        /// leaving out the two certificate-authority certificates named below. Returns the serial
        /// number of the last certificate added, or an empty string when none was added or the
        /// import failed. Callers cannot tell those two empty cases apart.
        /// </summary>
        public string InstallCert(string fullPath, string password)
        {
            // A certificate is skipped when its subject contains either name as a substring, so
            // only the remaining certificates in the file reach the store.
            string MedicareRootAuthoryName = "Medicare Australia Root Certification Authority";
            string MedicareOrgAuthoryName = "Medicare Australia Organisation Certification Authority";
            try
            {
                string serialNumber = string.Empty;
                X509Certificate2Collection certcol = new X509Certificate2Collection();
                // PersistKeySet keeps the private key after the collection is released, and
                // MachineKeySet places the key in the machine key store. The certificate itself
                // still goes into the CurrentUser store below.
                certcol.Import(fullPath, password, X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.MachineKeySet);
                // serialNumber is overwritten on each added certificate. With several
                // non-authority certificates in one file, only the last serial is returned.
                for (int i = 0; i < certcol.Count; i++)
                {
                    if (!certcol[i].Subject.Contains(MedicareRootAuthoryName) && !certcol[i].Subject.Contains(MedicareOrgAuthoryName))
                    {
                        // The store is opened and closed once per certificate. Adding a
                        // certificate that is already present does not fail here.
                        X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                        store.Open(OpenFlags.ReadWrite);
                        store.Add(certcol[i]);
                        store.Close();
                        serialNumber = certcol[i].SerialNumber;
                    }
                }
                return serialNumber;
            }
            catch (Exception ex)
            {
                // A wrong password, a missing file or a store error all end here. The exception
                // message and inner exception are shown, and an empty serial is returned instead
                // of throwing.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.InnerException);
                return string.Empty;
            }
        }
        /// <summary>
        /// Looks up a certificate by serial number in the personal store: the LocalMachine store
        /// when local is true, otherwise the CurrentUser store. A null or empty serial, or any
        /// exception from the lookup, yields null. The service methods pass the result straight to
        /// client constructors without a null check.
        /// </summary>
        public static X509Certificate2 GetCertificate(string serialNumber, bool local = false)
        {
            try
            {
                if (!string.IsNullOrEmpty(serialNumber))
                {
                    X509Certificate2 certChosen = null;
                    if (local)
                    {
                        certChosen = Nehta.VendorLibrary.Common.X509CertificateUtil.GetCertificate(serialNumber, X509FindType.FindBySerialNumber, StoreName.My, StoreLocation.LocalMachine, true);
                    }
                    else
                        certChosen = Nehta.VendorLibrary.Common.X509CertificateUtil.GetCertificate(serialNumber, X509FindType.FindBySerialNumber, StoreName.My, StoreLocation.CurrentUser, true);
                    return certChosen;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion Install Certificate File
        #region Log Data file
        /// <summary>
        /// Writes content to a file and overwrites any existing file of the same name. Without a
        /// path, the file goes to the PCEHRLogs folder beside the executable. The service methods
        /// use this to keep each SOAP request and response, and to log client construction
        /// failures.
        /// </summary>
        public static void SaveData(string content, string fileName, string path = "")
        {
            if (string.IsNullOrEmpty(path))
            {
                // Only this default folder is created on demand. A caller-supplied path must
                // already exist, or the StreamWriter throws.
                path = AppDomain.CurrentDomain.BaseDirectory + "\\PCEHRLogs";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            // The file name passes through RemoveCharsRequestID, so a raw "urn:uuid:" message id
            // can be used in it. WriteLine adds a trailing newline after the content.
            StreamWriter file = new StreamWriter(path + "\\" + RemoveCharsRequestID(fileName));
            file.WriteLine(content);
            file.Close();
        }
        #endregion Log Data file
        #region Hash File
        /// <summary>
        /// Returns the SHA-1 hash of a file's bytes as 40 uppercase hex characters. FileMode.Open
        /// throws when the file does not exist, and nothing here catches that.
        /// </summary>
        public static string GetHashFile(string filePath)
        {
            string strHashData = string.Empty;
            using (FileStream fs = new FileStream(filePath, FileMode.Open))
            using (BufferedStream bs = new BufferedStream(fs))
            {
                using (System.Security.Cryptography.SHA1Managed sha1 = new System.Security.Cryptography.SHA1Managed())
                {
                    byte[] hash = sha1.ComputeHash(bs);
                    StringBuilder formatted = new StringBuilder(2 * hash.Length);
                    foreach (byte b in hash)
                    {
                        // X2 gives two uppercase hex digits per byte, for example byte 10 becomes
                        // "0A", so the 20-byte hash becomes 40 characters.
                        formatted.AppendFormat("{0:X2}", b);
                    }
                    strHashData = formatted.ToString();
                }
            }
            return strHashData;
        }
        #endregion Hash File

        #region The PCEHR Soap Header


        /// <summary>
        /// Builds the common PCEHR SOAP header for the acting user. The user id is the staff
        /// ContactGUID marked as a local system identifier, the user name is "Surname FirstName",
        /// the organisation name and HPIO come from the caller, and the client-system and product
        /// fields are constants. Callers set IhiNumber afterwards for patient-specific calls, or
        /// leave it null for template calls.
        /// </summary>
        private static CommonPcehrHeader CreatePCEHRHeader(Talmevik.Core.Dal.Staff staff, string OrganisationName, string HPIO)
        {
            return new CommonPcehrHeader
            {
                UserId = staff.ContactGUID.ToString(),
                UserIdType = CommonPcehrHeaderUserIDType.LocalSystemIdentifier,
                UserName = String.Format("{0} {1}", staff.SurName, staff.FirstName),
                UserUseRoleForAudit = false,
                OrganisationName = OrganisationName,
                OrganisationId = HPIO,
                ClientSystemType = CommonPcehrHeaderClientSystemType.CIS,
                ProductPlatform = "Windows",
                ProductName = "Practice 2000",
                ProductVersion = "3.02.02",
                ProductVendor = "Northwind Clinical Pty",
            };
        }


        #endregion The PCEHR Soap Header
        #region Validation

        public static bool ValidateEmail(string email)
        {
            Regex rxpattern = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
            if (rxpattern.Match(email).Success)
                return true;
            return false;
        }
        /// <summary>
        /// Returns false for null or empty input instead of passing it to the library check, so
        /// ValidateHINumber never hands the library an empty string.
        /// </summary>
        private bool IsLuhnCheckDigitValid(string str)
        {
            if (string.IsNullOrEmpty(str))
                return false;
            return Validation.ValidateLuhnCheckDigit(str);
        }

        /// <summary>
        /// Returns an empty string when value is a 16-character number that passes the Luhn check,
        /// and otherwise returns a warning text built from name. The same text is also shown in a
        /// message box unless showErrorMessage is false. Callers test the result against
        /// string.Empty, not a bool.
        /// </summary>
        private string ValidateHINumber(string name, string value, bool showErrorMessage = true)
        {
            string IHI = value;
            // The length is checked before the Luhn digit, so a 15-digit value reports "incorrect
            // format" and never reaches the check-digit message.
            if (string.IsNullOrEmpty(IHI) || IHI.Length != 16)
            {
                string message = string.Format("{0} is incorrect format", name);
                if (showErrorMessage)
                    MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return message;
            }
            else if (!IsLuhnCheckDigitValid(IHI))
            {
                string message = string.Format("Invalid {0} number", name);
                if (showErrorMessage)
                    MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return message;

            }
            return string.Empty;
        }


        /// <summary>
        /// Thin bool wrapper used as the gate before every patient-specific service call. With the
        /// default arguments, a bad IHI also produces a warning box, so callers only return quietly
        /// afterwards.
        /// </summary>
        public bool ValidateHI(string IHI)
        {
            if (ValidateHINumber("IHI", IHI) != string.Empty)
                return false;
            return true;

        }

        private bool ValidateHPIOHPII(string HPIO, string HPII)
        {
            return true;
        }

        #endregion Validation

        #region Common Method

        /// <summary>
        /// Maps a state abbreviation to AustralianState. Null or empty falls back to NSW.
        /// Enum.Parse is case-sensitive here and throws ArgumentException for an unknown or
        /// lower-case value such as "nsw".
        /// </summary>
        public static AustralianState ConvertAddressState(string state)
        {
            if (string.IsNullOrEmpty(state))
                return AustralianState.NSW;
            return (AustralianState)Enum.Parse(typeof(AustralianState), state);
        }

        /// <summary>
        /// Extracts a CDA package into dest and returns the full path of the root CDA XML file, or
        /// an empty string on failure. VerifyCertificate is handed to the extraction. Any exception
        /// from the extraction, the certificate check, GetExtractPath or the file writes is
        /// reported in one warning box.
        /// </summary>
        public string UnZip(string source, string dest)
        {
            try
            {
                CDAPackage cdapackage = CDAPackageUtility.Extract(source, VerifyCertificate);
                if (cdapackage == null)
                    return string.Empty;
                // Each file name in the package is checked by GetExtractPath before writing. Files
                // already present in dest with the same names are overwritten.
                string fileCDARoot = GetExtractPath(dest, cdapackage.CDADocumentRoot.FileName);
                File.WriteAllBytes(fileCDARoot, cdapackage.CDADocumentRoot.FileContent);
                File.WriteAllBytes(GetExtractPath(dest, cdapackage.CDASignature.FileName), cdapackage.CDASignature.FileContent);

                // Attachments are optional in a package. A null collection is skipped, while the
                // root document and signature are written unconditionally.
                if (cdapackage.CDADocumentAttachments != null)
                {
                    foreach (var e in cdapackage.CDADocumentAttachments)
                    {
                        File.WriteAllBytes(GetExtractPath(dest, e.FileName), e.FileContent);
                    }
                }
                return fileCDARoot;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Verify Certificate for unzip fail - {0}.", ex.Message), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return string.Empty;
            }

        }

        /// <summary>
        /// Joins dest and fileName, then resolves both to full paths. It throws
        /// InvalidDataException unless the result lies strictly inside dest. With dest "C:\t", a
        /// name "..\x.xml" resolves to "C:\x.xml" and throws, and an empty name resolves to dest
        /// itself and fails the length test. The returned string is the unresolved joined path.
        /// </summary>
        private static string GetExtractPath(string dest, string fileName)
        {
            string filePath = string.Format("{0}\\{1}", dest, fileName);
            string basePath = Path.GetFullPath(dest + "\\");
            string fullPath = Path.GetFullPath(filePath);
            // basePath ends with a separator, so a sibling folder such as "C:\tx" does not pass
            // the prefix test for dest "C:\t". The comparison ignores case, as Windows paths do.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || fullPath.Length <= basePath.Length)
                throw new InvalidDataException(string.Format("Invalid file name in package: {0}", fileName));
            return filePath;
        }
        /// <summary>
        /// Returns the stored state, or derives one from postcode and suburb through CoreCommon
        /// when the state is blank. The result can still be blank if the lookup finds nothing.
        /// </summary>
        public static string GetState(Address address)
        {
            if (address.State.IsNullOrEmptyWhitespace())
                return CoreCommon.Instance.GetState(address.Postcode, address.Suburb);
            return address.State;
        }

        /// <summary>
        /// Same derivation as GetState, for an organisation's business address.
        /// </summary>
        public static string GetOrgState(BusinessAddress address)
        {
            if (address.State.IsNullOrEmptyWhitespace())
                return CoreCommon.Instance.GetState(address.Postcode, address.Suburb);
            return address.State;
        }

        /// <summary>
        /// Requires Address1, Address2, Postcode, State and Suburb to be non-blank. Because State
        /// is already required, the GetState call below only returns the stored value here.
        /// </summary>
        public static bool ValidationPatientAddress(Address address)
        {
            if (address == null ||
                address.Address1.IsNullOrEmptyWhitespace() ||
                address.Address2.IsNullOrEmptyWhitespace() ||
                address.Postcode.IsNullOrEmptyWhitespace() ||
                address.State.IsNullOrEmptyWhitespace() ||
                address.Suburb.IsNullOrEmptyWhitespace()
                )
                return false;
            if (GetState(address).IsNullOrEmptyWhitespace())
                return false;
            return true;
        }

        /// <summary>
        /// Unlike ValidationPatientAddress, this only requires StreetAddress, Postcode and Suburb.
        /// A blank State is accepted when GetState can derive one from postcode and suburb.
        /// </summary>
        public static bool ValidationAddress(Address address)
        {
            if (address == null ||
                address.StreetAddress.IsNullOrEmptyWhitespace() ||
                address.Postcode.IsNullOrEmptyWhitespace() ||
                address.Suburb.IsNullOrEmptyWhitespace()
                )
                return false;
            if (GetState(address).IsNullOrEmptyWhitespace())
                return false;
            return true;
        }
        /// <summary>
        /// Collects every missing staff field into one comma-separated warning instead of stopping
        /// at the first. Surname and first name are always checked. Address, HPI-I, a contact
        /// channel and email format are checked only when PCEHR is enabled globally and
        /// CheckFullNamOnly is false. A null staff returns false with no message.
        /// </summary>
        public static bool ValidateStaff(Talmevik.Core.Dal.Staff staff, bool showErrorMessage = true, bool CheckFullNamOnly = false)
        {
            
            if (staff == null)
                return false;
              string message = string.Empty;
            if (string.IsNullOrEmpty(staff.SurName))
                message += "Surname, ";
            if (string.IsNullOrEmpty(staff.FirstName))
                message += "FirstName, ";

            // A work phone or an email is enough on its own. An email that is present must also
            // pass ValidateEmail.
            if (Talmevik.Core.Dal.GlobalInfo.IsAllowPCEHR && !CheckFullNamOnly)
            {
                if (!ValidationAddress(staff.ResidentAddress))
                    message += "Address, ";
                if (staff.HI == null || string.IsNullOrEmpty(staff.HI.IHINumber))
                    message += "HPI-I, ";
                if (string.IsNullOrEmpty(staff.WorkPhone) && string.IsNullOrEmpty(staff.Email))
                    message += "Work phone number or Email, ";
                if (!string.IsNullOrEmpty(staff.Email) && !Helper.ValidateEmail(staff.Email))
                    message += "Email (Wrong format), ";
            }
            if (string.IsNullOrEmpty(message))
                return true;
            // The "EndMess" marker lets one Replace drop the trailing separator. For "Surname,
            // Address, ", the text becomes "Surname, Address, EndMess" and then "Surname,
            // Address".
            message = message + "EndMess";
            if (showErrorMessage)
                MessageBox.Show(string.Format("The current user is missing {0}.", message.Replace(", EndMess", "")), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return false;
        }

        /// <summary>
        /// Fails when surname, first name, gender or date of birth is missing, or when the patient
        /// has no IHI and neither a Medicare nor a veteran card code. The message text only flags
        /// failure; the user always sees the same generic demographics prompt. patient and
        /// patient.HI must be non-null.
        /// </summary>
        public static bool ValidatePatient(Patient patient, bool showErrorMessage = true)
        {
            string message = string.Empty;
            if (patient.SurName.IsNullOrEmptyWhitespace() ||
                patient.FirstName.IsNullOrEmptyWhitespace() ||
                patient.Gender.IsNullOrEmptyWhitespace() ||
                !patient.Dob.HasValue)
                message = "Does not have Pcehr";
            // The nested ifs mean a single identifier is enough: an IHI, else a Medicare code,
            // else a veteran code.
            if (patient.HI.IHINumber.IsNullOrEmptyWhitespace())
                if (patient.MedicareCard == null || string.IsNullOrEmpty(patient.MedicareCard.Code))
                    if (patient.VeteranCard == null || string.IsNullOrEmpty(patient.VeteranCard.Code))
                        message = "Does not have Pcehr";
            if (string.IsNullOrEmpty(message))
                return true;
            message = message + "EndMess";
            if (showErrorMessage)
                MessageBox.Show("Please fill full Patient's  demographic."
                                , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return false;
        }

        /// <summary>
        /// Checks that the practice location has a business address with name, street, suburb,
        /// state (stored or derived) and postcode, and that an HPIO is set. A null location or
        /// address gets its own warning naming the HPIO. Any other missing field gives one fixed
        /// warning that does not list the fields.
        /// </summary>
        public static bool ValidateOrganisation(Location location, string HPIO, bool showErrorMessage = true)
        {
            string message = string.Empty;
            if (location == null || location.BusinessAddress == null)
            {
                if (showErrorMessage)
                    MessageBox.Show(string.Format("HPI-O({0}) is invalid. Please validate HPIO.", HPIO), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (location.BusinessAddress.Branch.IsNullOrEmptyWhitespace())
                message += "Organisation name, ";
            if (location.BusinessAddress.StreetAddress.IsNullOrEmptyWhitespace())
                message += "Street Address, ";
            if (location.BusinessAddress.Suburb.IsNullOrEmptyWhitespace())
                message += "Suburb, ";
            // The state may be blank in settings as long as GetOrgState can derive it from
            // postcode and suburb.
            if (GetOrgState(location.BusinessAddress).IsNullOrEmptyWhitespace())
                message += "State, ";
            if (location.BusinessAddress.Postcode.IsNullOrEmptyWhitespace())
                message += "Postcode, ";
            if (HPIO.IsNullOrEmptyWhitespace())
                message += "HPI-O, ";
            if (!string.IsNullOrEmpty(message))
            {
                if (showErrorMessage)
                    MessageBox.Show(String.Format("Access to the My Health Reord system requires the Prectice HPI-O({0}) number. Please ensure you have configured Medinet with this information."
                                                  , HPIO), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the patient, staff and organisation checks in that order and stops at the first
        /// failure, so at most one warning box appears per call.
        /// </summary>
        public static bool Validate(Patient patient, Talmevik.Core.Dal.Staff staff, Location orgInfo, string HPIO, bool showErrorMessage = true)
        {
            if (!ValidatePatient(patient, showErrorMessage)) return false;
            if (!ValidateStaff(staff, showErrorMessage)) return false;
            if (!ValidateOrganisation(orgInfo, HPIO, showErrorMessage)) return false;
            return true;
        }
        /// <summary>
        /// Builds a regex character class from the platform's invalid file name characters and
        /// rejects any name containing one of them. An empty name passes.
        /// </summary>
        public static bool IsValidFilename(string fileName)
        {
            string invalidFilenameChars = new string(Path.GetInvalidFileNameChars());
            Regex containsABadCharacter = new Regex("[" + Regex.Escape(invalidFilenameChars) + "]");
            if (containsABadCharacter.IsMatch(fileName)) { return false; }
            return true;
        }

        /// <summary>
        /// Builds a Location from the global settings: Branch comes from the HI service
        /// organisation name, and the address string is split on ", " into street, suburb, state
        /// and postcode. Anything other than exactly four parts leaves those four fields null.
        /// </summary>
        public static Location GetOrgInformation()
        {
            Location org = new Location();
            org.BusinessAddress = new BusinessAddress();
            RecallGlobalSetting info = RecallGlobalSetting.Instance;
            // "street, suburb, state, postcode" gives four parts. A street that itself contains ",
            // " gives five parts, leaves the address empty, and later fails ValidateOrganisation.
            string[] parts = info.HIService_Addr.Split(new string[]{", "}, StringSplitOptions.None);
            org.BusinessAddress.Branch = info.HIService_OrgName;
            if (parts.Length != 4)
                return org;
            org.BusinessAddress.StreetAddress = parts[0];
            org.BusinessAddress.Suburb = parts[1];
            org.BusinessAddress.State = parts[2];
            org.BusinessAddress.Postcode = parts[3];
            return org;
        }
        /// <summary>
        /// Unpacks a CDA zip into the temp folder, renders the root XML with the bundled stylesheet
        /// into a temp HTML file and navigates the browser to it. versionNumber defaults to "1" and
        /// setID to empty. They are only read from the XML when checkVersion is true.
        /// </summary>
        public bool ViewZipFile(string zipFile, System.Windows.Forms.WebBrowser viewer, out string versionNumber, out string setID, bool checkVersion = false)
        {
            versionNumber = "1";
            setID = string.Empty;
            if (!File.Exists(zipFile))
            {
                MessageBox.Show("Can not unzip this document", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            Helper helper = new Helper();
            // The shared temp folder is the extraction target, so earlier extractions with the
            // same file names are overwritten by UnZip.
            string extractDir = System.IO.Path.GetTempPath();
            string path = helper.UnZip(zipFile, extractDir);
            string styleVersion = Talmevik.Core.Setting.RecallGlobalSetting.Instance.PCEHRStySheetVersion;
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    // The stylesheet is loaded from IncludeFiles beside the executable. A missing
                    // file throws into the catch below, which reports the error and returns false.
                    string xsltpath = string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, @"IncludeFiles\NEHTA_Generic_CDA_Stylesheet-1.2.7.xsl");
                    // GetTempFileName creates an empty .tmp file. Only its name is reused with
                    // ".html", and the transform writes the HTML to that new path.
                    string outPath = System.IO.Path.GetTempFileName().Replace(".tmp", ".html");
                    XslCompiledTransform myXslTrans = new XslCompiledTransform();
                    myXslTrans.Load(xsltpath);

                    if (checkVersion)
                    {
                        XmlDocument xmlResultsDoc = new XmlDocument();
                        // A null XmlResolver stops the load from fetching external DTDs or
                        // entities referenced by the document.
                        xmlResultsDoc.XmlResolver = null;
                        xmlResultsDoc.Load(path);
                        bool isStyleVersionFound = false;
                        System.Xml.XmlElement root = xmlResultsDoc.DocumentElement;
                        XmlNodeList templatesId = root.GetElementsByTagName("templateId");

                        // Every element with these tag names is visited and the first attribute of
                        // each is assigned, so the values from the last matching element in
                        // document order are returned.
                        XmlNodeList versionNumberlist = root.GetElementsByTagName("versionNumber");
                        XmlNodeList setIDlist = root.GetElementsByTagName("setId");
                        if (versionNumberlist != null)
                        {
                            foreach (XmlNode node in versionNumberlist)
                            {
                                versionNumber = node.Attributes[0].Value;
                            }
                        }

                        if (setIDlist != null)
                        {
                            foreach (XmlNode node in setIDlist)
                            {
                                setID = node.Attributes[0].Value;
                            }
                        }
                        if (templatesId != null)
                        {
                            // The document counts as matching the rendering version when any
                            // attribute of any templateId element equals the configured style
                            // version. Nested templateIds are included, not only the root one.
                            foreach (XmlNode node in templatesId) // root templateId
                            {
                                if (node.Attributes != null && node.Attributes.Count > 0)
                                {
                                    for (int i = 0; i < node.Attributes.Count; i++)
                                    {
                                        if (node.Attributes[i].Value == styleVersion)
                                            isStyleVersionFound = true;
                                    }
                                }
                            }
                        }
                        // A mismatch is not fatal: the user can choose to view anyway, and
                        // answering No returns false before any transform.
                        if (!isStyleVersionFound)
                        {
                            if (MessageBox.Show(" The clinical document is not compliant with the rendering specification version. Would you like to view it anyway?",
                                                    "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                return false;
                        }
                    }
                    myXslTrans.Transform(path, outPath);
                    viewer.Navigate(outPath);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Can not view this document. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            // Reached on success and also when UnZip returned an empty path, in which case UnZip
            // has already shown its own warning and nothing is rendered.
            return true;
        }

        /// <summary>
        /// Loads report text into a TextControl as RTF, HTML or plain text. RTF is assumed when the
        /// text starts with "{\rtf1" or contains "\par". HTML is assumed when the trimmed text
        /// starts with "&lt;HTML&gt;" in any case. Everything else is appended as plain text.
        /// </summary>
        private static void ShowResult(string reportText, TXTextControl.TextControl rtfEditBox)
        {
            //protocol text is in RTF format
            if (reportText.StartsWith(@"{\rtf1") || reportText.Contains(@"\par"))
            {
                // Text that contains RTF markers but does not start with "{\rtf1" either has a
                // header later in the string or is bare RTF body text, and each case is handled
                // below.
                if (!reportText.StartsWith(@"{\rtf1"))
                {
                    if (reportText.Contains(@"{\rtf1"))
                    {
                        // Leading text before the header is dropped, and an extra closing brace is
                        // appended after the kept part.
                        int i = reportText.IndexOf(@"{\rtf1");
                        if (i > 0 && i < reportText.Length)
                        {
                            rtfEditBox.Append(reportText.Substring(i) + "}", StringStreamType.RichTextFormat, AppendSettings.None);
                        }
                        else
                        {
                            // Bare RTF body text is wrapped in a minimal document with a Lucida
                            // Console font table and a colour table. \fs18 is in half-points, so 9
                            // points, matching the control font set after loading.
                            String rtf = "{\\rtf1{\\fonttbl\r\n" +
                                "{\\f0\\fmodern\\fcharset0\\fprq1 Lucida Console;}\r\n" +
                                "} " +
                                "{\\colortbl;" +
                                "\\red255\\green0\\blue0; " +
                                "\\red0\\green0\\blue255;" +
                                "\\red0\\green255\\blue0;" +
                                "\\red255\\green0\\blue0;" +
                                "}" +
                                "\\f0\\fs18 " + reportText + "}";
                            rtfEditBox.Append(rtf, StringStreamType.RichTextFormat, AppendSettings.None);

                        }
                    }
                    else
                    {
                        String rtf = "{\\rtf1{\\fonttbl\r\n" +
                                "{\\f0\\fmodern\\fcharset0\\fprq1 Lucida Console;}\r\n" +
                                "} " +
                                "{\\colortbl;" +
                                "\\red255\\green0\\blue0; " +
                                "\\red0\\green0\\blue255;" +
                                "\\red0\\green255\\blue0;" +
                                "\\red255\\green0\\blue0;" +
                                "}" +
                                "\\f0\\fs18 " + reportText + "}";
                        rtfEditBox.Append(rtf, StringStreamType.RichTextFormat, AppendSettings.None);
                    }
                }
                else
                    rtfEditBox.Append(reportText, StringStreamType.RichTextFormat, AppendSettings.None);
                // After loading, the selection font is reset and the caret is moved to offset 0,
                // so the view opens at the top.
                rtfEditBox.Selection.FontName = "Lucida Console";
                rtfEditBox.Selection.FontSize = 18 * 10;
                //Move the focus to offset 0
                rtfEditBox.Selection = new TXTextControl.Selection(0, 0);
                rtfEditBox.Font = new System.Drawing.Font("Lucida Console", 9);
            }
            else//protocol text is in HTML format
            {
                // ToUpper makes the "<HTML>" test case-insensitive, but leading text before the
                // tag sends the report down the plain-text branch.
                if (reportText.TrimStart().ToUpper().StartsWith("<HTML>"))
                {
                    // Only the exact spellings "<STRONG>" and "<Strong>" are turned red. Other
                    // casings such as "<strong>" stay unchanged.
                    reportText = reportText.Replace("<STRONG>", "<STRONG style = \"color:Red\">").Replace("<Strong>", "<STRONG style = \"color:Red\">");
                    rtfEditBox.Append(reportText, StringStreamType.HTMLFormat, AppendSettings.None);

                }
                else//protocol text is in plain text format
                {
                    rtfEditBox.Append(reportText, StringStreamType.PlainText, AppendSettings.None);
                }
            }
        }

        public static Uri GetUri(string orgUri)
        {

            int port = 0;
            string[] data = orgUri.Split(new string[] { ":" }, StringSplitOptions.None);
            if (data.Length == 3)
            {
                string strPort = data[2];
                strPort = strPort.Substring(0, strPort.IndexOf('/'));
                int.TryParse(strPort, out port);
            }
            // An address without a port splits into two parts, leaves port at 0, and the Uri is
            // returned unchanged.
            Uri result = new Uri(orgUri);
            if (port > 0)
                result.SetPort(port);
            return result;

        }

        /// <summary>
        /// Loads the text into an off-screen TextControl through ShowResult, then saves the content
        /// back as plain text. That plain text is the value returned.
        /// </summary>
        public string ConvertRtfToHtm(string rtfString)
        {
            TXTextControl.TextControl rtfEditBox = new TXTextControl.TextControl();
            // CreateControl is called before any content is appended, because the control is never
            // added to a form here.
            rtfEditBox.CreateControl();
            rtfEditBox.ViewMode = TXTextControl.ViewMode.Draft;
            rtfEditBox.Font = new System.Drawing.Font("Lucida Console", 9, System.Drawing.FontStyle.Regular);
            rtfEditBox.Selection.Bold = false;
            rtfEditBox.Selection.Italic = false;
            rtfEditBox.Selection.FontName = "Lucida Console";
            rtfEditBox.Selection.Underline = FontUnderlineStyle.None;
            rtfEditBox.Selection.FontSize = 18 * 10;
            ShowResult(rtfString, rtfEditBox);
            string result = string.Empty;
            rtfEditBox.Save(out result, StringStreamType.PlainText);
            return result;
        }
        #endregion Common Method
        #region Service Factory

        /// <summary>
        /// Static entry point for the existence check. It reads the certificate serial, HPIO and
        /// base URI from global settings, calls CheckPCEHRExist and converts the int result to
        /// PcehrServiceResult. ErrorMessage receives the parsed service error text, if any.
        /// </summary>
        public static PcehrServiceResult DoesExistPCEHR(Patient patient, Talmevik.Core.Dal.Staff staff, out string ErrorMessage, bool showMsg = true)
        {
            Helper helper = new Helper();
            RecallGlobalSetting info = RecallGlobalSetting.Instance;

            Location orgInformation = Helper.GetOrgInformation();
            string HPIO = info.HIService_HPIO;
            string OrganisationName = orgInformation.BusinessAddress.Branch;

            // The endpoint name is appended directly, so the configured PCEHRURI is expected to
            // end with a separator.
            string _PCEHRURI = string.Format("{0}doesPCEHRExist", info.PCEHRURI);

            int serviceResult = helper.CheckPCEHRExist(info.PCEHRCertSerialNumber, patient, staff, OrganisationName, HPIO, _PCEHRURI, out ErrorMessage);
            // None, NetworkFail and ServiceFail all give the same generic warning when showMsg is
            // true. The detail is only in ErrorMessage.
            if (serviceResult == (int)ServiceResult.None || serviceResult == (int)ServiceResult.NetworkFail || serviceResult == (int)ServiceResult.ServiceFail)
            {
                if (showMsg)
                    MessageBox.Show("PCEHR checking is  fail.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            #region Convert Result to enum
            // None and ServiceFail become Error, ExistWithoutCode becomes Success, ExistWithCode
            // stays ExistWithCode, the ACCESSCODEFAULT result becomes ExistWithoutCode, and
            // NotExist and NetworkFail keep their names. Any other value is Error.
            switch (serviceResult)
            {

                case (int)ServiceResult.None:
                    return PcehrServiceResult.Error;
                case (int)ServiceResult.ExistWithoutCode:
                    return PcehrServiceResult.Success;
                case (int)ServiceResult.ExistWithCode:
                    return PcehrServiceResult.ExistWithCode;
                case (int)ServiceResult.ACCESSCODEFAULT:
                    return PcehrServiceResult.ExistWithoutCode;
                case (int)ServiceResult.NotExist:
                    return PcehrServiceResult.NotExist;
                case (int)ServiceResult.NetworkFail:
                    return PcehrServiceResult.NetworkFail;
                case (int)ServiceResult.ServiceFail:
                    return PcehrServiceResult.Error;
            }

            return PcehrServiceResult.Error;
            #endregion
        }
        /// <summary>
        /// Static entry point for gaining access to a patient's record. It calls GainPCEHRAccess
        /// with the base URI (that method appends the endpoint names) and turns its sentinel
        /// strings into PcehrServiceResult. again forces an access-code prompt even when access is
        /// already granted.
        /// </summary>
        public static PcehrServiceResult GainAccessDocument(Patient patient, Talmevik.Core.Dal.Staff staff, bool again = false, bool showMsg = true)
        {
            Helper helper = new Helper();
            RecallGlobalSetting info = RecallGlobalSetting.Instance;

            Location orgInformation = Helper.GetOrgInformation();
            string serialCert = info.PCEHRCertSerialNumber;
            string HPIO = info.HIService_HPIO;
            string OrganisationName = orgInformation.BusinessAddress.Branch;

            string checkResult = helper.GainPCEHRAccess(serialCert, patient, staff, OrganisationName, HPIO, info.PCEHRURI, again, showMsg);
            // Any result other than REQUEST_SUCCESS is shown when non-empty and showMsg is true.
            // That includes the bare ACCESSCODEFAULT and NETWORKFAILURE sentinels as well as
            // formatted service responses.
            if (!checkResult.Equals(REQUEST_SUCCESS) || checkResult.Equals(ACCESSCODEFAULT) || checkResult.Equals(NETWORKFAILURE))
            {
                if (!string.IsNullOrEmpty(checkResult) & showMsg)
                    MessageBox.Show(checkResult, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // An empty result (for example a cancelled or blank code prompt) and any formatted
            // error text fall through to Error.
            if (checkResult.Equals(NETWORKFAILURE))
                return PcehrServiceResult.NetworkFail;
            if (checkResult.Equals(ACCESSCODEFAULT))
                return PcehrServiceResult.AccessCodeFail;
            if (checkResult.Equals(REQUEST_SUCCESS))
                return PcehrServiceResult.Success;
            return PcehrServiceResult.Error;

        }
        /// <summary>
        /// Builds a chain for the certificate without revocation checks and throws
        /// CryptographicException when the chain does not build. The message joins the chain status
        /// texts with spaces. UnZip passes it to package extraction, where the exception ends up in
        /// UnZip's catch.
        /// </summary>
        public void VerifyCertificate(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            X509Chain chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
            if (!chain.Build(certificate))
                throw new System.Security.Cryptography.CryptographicException(string.Join(" ", chain.ChainStatus.Select(c => c.StatusInformation.Trim())));
        }
        /// <summary>
        /// Maps "M", "F" and "U" exactly (case-sensitive) to the registration sex values. Any other
        /// string, including "m", gives Indeterminate. A null gender throws.
        /// </summary>
        public static Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex ConvertGender(string gender)
        {
            if (gender.Equals("M"))
                return Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Male;
            else if (gender.Equals("F"))
                return Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Female;
            else if (gender.Equals("U"))
                return Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Unknown;
            return Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Indeterminate;
        }
        /// <summary>
        /// Returns the display name for the first classification whose nodeRepresentation is one of
        /// the listed codes. It returns "Unknown" when none match, and an empty string for a null
        /// or empty array. Two codes share the "Event Summary" label.
        /// </summary>
        private string ConvertDocumentType(ClassificationType[] types)
        {
            if (types == null || types.Length == 0)
                return string.Empty;
            for (int i = 0; i < types.Length; i++)
            {
                string code = types[i].nodeRepresentation;
                switch (code)
                {
                    case "1.2.36.1.2001.1006.1.16473.7":
                    case "1.2.36.1.2001.1006.1.16473.6":
                        return "Event Summary";

                    case "1.2.36.1.2001.1006.1.16565.3":
                        return "Shared Health Summary";

                    case "1.2.36.1.2001.1006.1.20000.11":
                        return "Discharge Summary - Conformance 3A";

                    case "1.2.36.1.2001.1006.1.21000.11":
                        return "eReferral - Conformance 3A";

                    case "1.2.36.1.2001.1006.1.170.1":
                        return "PCEHR Prescription Record (3A)";

                    case "1.2.36.1.2001.1006.1.171.1":
                        return "PCEHR Dispense Record (3A)";
                }
            }
            return "Unknown";
        }


        /// <summary>
        /// Strips the "urn:uuid:" prefix from a SOAP message id. The remaining id can go into file
        /// names, where a colon is not allowed on Windows, and into the result text shown to users.
        /// </summary>
        private static string RemoveCharsRequestID(string requestID)
        {
            return requestID.Replace("urn:uuid:", "");
        }

        /// <summary>
        /// Whole years between dt and now. Born on the 15th of a month and measured on the 14th of
        /// that month 14 years later: age starts at 14, now.AddYears(-14) is the 14th, dt is later
        /// than that, so the result is 13.
        /// </summary>
        public static int GetYearOlds(DateTime dt, DateTime now)
        {
            int age = now.Year - dt.Year;
            if (dt > now.AddYears(-age)) age--;
            return age;

        }

        /// <summary>
        /// Parses a registry timestamp of the form yyyyMMdd followed by up to six time digits into
        /// a local DateTime. It returns null when the string cannot be parsed or is shorter than
        /// eight characters.
        /// </summary>
        private DateTime? ParseDateTime(string yyyyMMddhhmmss)
        {
            try
            {
                // The "/" at index 6 is inserted first so that index 4 still points between year
                // and month. Eight digits become "yyyy/MM/dd".
                string date = yyyyMMddhhmmss.Substring(0, 8).Insert(6, "/").Insert(4, "/");
                string time = yyyyMMddhhmmss.Substring(8, yyyyMMddhhmmss.Length - 8);
                // Missing time digits are padded on the right with zeros, so "0930" becomes
                // "093000" and then "09:30:00". Eight digits alone give midnight.
                while (time.Length < 6)
                    time = string.Format("{0}0", time);
                time = time.Insert(4, ":").Insert(2, ":");
                string[] t = time.Split(new string[] { ":" }, StringSplitOptions.None);

                DateTime dt;
                if (DateTime.TryParse(date + " " + time, out dt))
                {
                    dt.AddHours(int.Parse(t[0]));
                    dt.AddMinutes(int.Parse(t[1]));
                    dt.AddSeconds(int.Parse(t[2]));
                }
                else
                    return null;
                // The parsed value has an unspecified kind, which TimeZone.ToLocalTime treats as
                // UTC. The result is shifted by the machine's offset from UTC.
                dt = TimeZone.CurrentTimeZone.ToLocalTime(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }

        }


        /// <summary>
        /// Maps numeric indigenous-status codes to registration values. This mapping differs from
        /// GenerateIndigenousStatus ("1" is Both here and Aboriginal there), and RegisterPCEHR uses
        /// GenerateIndigenousStatus.
        /// </summary>
        private registerPCEHRAssertionsIdentityIndigenousStatus ConvertIndigenousStatus(string item)
        {
            switch (item)
            {
                case "1": return registerPCEHRAssertionsIdentityIndigenousStatus.Both;
                case "2": return registerPCEHRAssertionsIdentityIndigenousStatus.Aboriginal;
                case "3": return registerPCEHRAssertionsIdentityIndigenousStatus.Islander;
                case "4": return registerPCEHRAssertionsIdentityIndigenousStatus.NeitherAboriginalNorTorresStraitOrigin;
                case "9": return registerPCEHRAssertionsIdentityIndigenousStatus.NotStated;
                default:
                    return registerPCEHRAssertionsIdentityIndigenousStatus.Islander;
            }
        }

        /// <summary>
        /// Gains access first (with messages shown), then queries the audit view for the date range
        /// and returns one line of text per audit event. Unlike the other service methods, it
        /// writes no request or response files.
        /// </summary>
        public string GetAuditView(string serialNumberCert, Patient patient, Talmevik.Core.Dal.Doctor doctor, string OrganisationName, string HPIO, string uriService, DateTime fromDate, DateTime toDate)
        {
            // AccessCodeFail, Error and NetworkFail stop here with a warning. NotExist, Success
            // and ExistWithCode all go on to the audit call.
            PcehrServiceResult result = Helper.GainAccessDocument(patient, doctor, false, true);
            switch (result)
            {
                case PcehrServiceResult.AccessCodeFail:
                case PcehrServiceResult.Error:
                case PcehrServiceResult.NetworkFail:
                    MessageBox.Show("Gain Access PCEHR service is not success.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return string.Empty;
            }
            X509Certificate2 certificate = GetCertificate(serialNumberCert);
            // The IHI check comes after the gain-access step, so a bad IHI can show warnings from
            // both steps.
            if (!ValidateHI(patient.HI.IHINumber)) return string.Empty;

            CommonPcehrHeader soapHeader = CreatePCEHRHeader(doctor, OrganisationName, HPIO);
            soapHeader.IhiNumber = patient.HI.IHINumber;
            // A Doctor is passed where the header builder takes Staff, so Doctor must be usable as
            // Staff.
            Nehta.VendorLibrary.PCEHR.GetAuditViewClient client = new Nehta.VendorLibrary.PCEHR.GetAuditViewClient(GetUri(uriService), certificate, certificate);
            StringBuilder auditView = new StringBuilder();
            try
            {
                Nehta.VendorLibrary.PCEHR.GetAuditView.getAuditView request = new Nehta.VendorLibrary.PCEHR.GetAuditView.getAuditView();
                request.dateFrom = fromDate;
                request.dateTo = toDate;
                Nehta.VendorLibrary.PCEHR.GetAuditView.getAuditViewResponse serverResult = client.GetAuditView(soapHeader, request);
                if (serverResult != null)
                {
                    AuditInfo auditInfo = new AuditInfo();
                    auditInfo.Code = serverResult.responseStatus.code;
                    auditInfo.Description = serverResult.responseStatus.description;
                    auditInfo.Details = serverResult.responseStatus.details;
                    // Events without an auditEvent are skipped. Each event is turned into an
                    // AuditInfoDetail and appended using its ToString.
                    foreach (Nehta.VendorLibrary.PCEHR.GetAuditView.getAuditViewResponseEventTrail evTrail in serverResult.auditView)
                    {

                        Nehta.VendorLibrary.PCEHR.GetAuditView.getAuditViewResponseEventTrailAuditEvent auditEvent = evTrail.auditEvent;
                        if (auditEvent != null)
                        {
                            AuditInfoDetail detail = new AuditInfoDetail();
                            detail.AccessConditions = auditEvent.accessConditions.accessConditions.ToString();
                            detail.AccessConditionAccessLevel = auditEvent.accessConditions.accessLevel.ToString();
                            detail.AccessConditionAccessPermission = auditEvent.accessConditions.accessPermission.ToString();
                            detail.AccessedEntity = string.Format("{0} - {1}", auditEvent.accessedEntity.ihiName, auditEvent.accessedEntity.ihiNumber);
                            detail.AccessedEntitySubject = string.Format("{0}- {1}", auditEvent.accessedEntity.subjectType, auditEvent.accessedEntity.subject);
                            detail.ParticipantActionType = auditEvent.participantAction.actionType.ToString();
                            // Approval time is formatted as day/month/year with a 24-hour clock,
                            // followed by the approver's name and role.
                            detail.ParticipantActionAproval = string.Format("{0} - {1}, {2}", auditEvent.participantAction.approvalDateTime.ToString("dd/MM/yyyy HH:mm:ss"), auditEvent.participantAction.approvalName, auditEvent.participantAction.approvalRole);
                            detail.ParticipantDetails = string.Format("{0} - {1}", auditEvent.participantDetails.participatingHPIO, auditEvent.participantDetails.participatingHPIOName);
                            detail.ParticipantDetailsProvider = string.Format("{0} - {1}", auditEvent.participantDetails.providerID, auditEvent.participantDetails.providerName);
                            detail.ParticipantUser = string.Format("{0} - {1}", auditEvent.participantDetails.userID, auditEvent.participantDetails.userName);
                            auditView.AppendLine(detail.ToString());
                        }
                    }
                }

            }
            catch (FaultException)
            {


            }
            // A FaultException from the service is caught with no message, and an empty string is
            // returned. Other exceptions propagate to the caller.
            return auditView.ToString();
        }
        /// <summary>
        /// Calls the existence service and returns a readable summary with request id, exists flag,
        /// access mode and local send time. Unlike CheckPCEHRExist, it returns display text rather
        /// than a result code.
        /// </summary>
        public string DoesPCEHRExist(string serialNumberCert, Patient patient, Talmevik.Core.Dal.Staff staff, string OrganisationName, string HPIO, string uriService)
        {
            X509Certificate2 certificate = GetCertificate(serialNumberCert);
            if (!ValidateHI(patient.HI.IHINumber)) return string.Empty;

            CommonPcehrHeader soapHeader = CreatePCEHRHeader(staff, OrganisationName, HPIO);
            soapHeader.IhiNumber = patient.HI.IHINumber;
            DoesPCEHRExistClient client = null;
            try
            {
                // Client construction failures (for example a malformed address in GetUri) are
                // logged to a uniquely named .log file and shown, and an empty string is returned.
                client = new DoesPCEHRExistClient(GetUri(uriService), certificate, certificate);

            }
            catch (Exception ex)
            {
                string debugContent = ex.Message + "\n" + ex.StackTrace;
                string fileName = string.Format("DoesPCEHRExist_{0}.log", Guid.NewGuid().ToString());
                SaveData(debugContent, fileName);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return string.Empty;
            }
            string strResult = string.Empty;
            try
            {
                doesPCEHRExistResponse serverResult = client.DoesPCEHRExist(soapHeader);
                if (serverResult != null)
                {
                    // The request id shown is the client's SOAP message id with its "urn:uuid:"
                    // prefix removed.
                    strResult = string.Format(" Request ID: {0}\n Response status: {1}\n Access mode: {2}\n Transmission Date: {3}\n",
                                              RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId),
                                              serverResult.PCEHRExists,
                                              serverResult.accessCodeRequired.ToString(),
                                              DateTime.Now.ToString());
                }
                else
                {
                    strResult = client.SoapMessages.SoapResponse;
                }

            }
            #region PCEHRNetwork Exception
            catch (System.ServiceModel.FaultException ex)
            {
                // Only faults carrying a StandardErrorType detail produce text. Other faults leave
                // the result empty, and non-fault exceptions propagate before the log files are
                // written.
                System.ServiceModel.FaultException<PCEHRProfile.StandardErrorType> error = ex as System.ServiceModel.FaultException<PCEHRProfile.StandardErrorType>;
                if (error != null && error.Detail != null)
                {
                    strResult = string.Format("Error code: {0}\n More detail:\n", error.Detail.message);
                }
            }
            #endregion PCEHRNetwork Exception

            // Request and response are written after the call whatever its outcome, named by the
            // message id.
            string requestFile = string.Format("{0}_DoesPCEHRExist_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            string responseFile = string.Format("{0}_DoesPCEHRExist_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            SaveData(client.SoapMessages.SoapRequest, requestFile);
            SaveData(client.SoapMessages.SoapResponse, responseFile);
            return strResult;
        }
        /// <summary>
        /// Returns the text between "&lt;ns2:message&gt;" and "&lt;/ns2:message&gt;", where 13 is
        /// the length of the opening tag. For "x&lt;ns2:message&gt;Bad&lt;/ns2:message&gt;" the
        /// result is "Bad". It relies on the opening tag being present in the response.
        /// </summary>
        private string GetErrorMessage(string dataErr)
        {
            int start = dataErr.IndexOf("<ns2:message>");
            start = start + 13;
            int end = dataErr.IndexOf("</ns2:message>");
            string errorMessage;
            if (start >= 0 && end >= 0)
            {
                errorMessage = dataErr.Substring(start, end - start);

            }
            else
            {
                errorMessage = string.Empty;
            }
            return errorMessage;
        }
        /// <summary>
        /// Scans raw response XML for known PCEHR error codes and returns "CODE - text " (with a
        /// trailing space) or just the text. When no listed code is present, it returns the
        /// ns2:message content, which can be empty. CheckPCEHRExist treats a non-empty result as a
        /// service failure.
        /// </summary>
        public string GetResponseError(string responseData, bool includeCode = true)
        {
            string errorCode = string.Empty;
            string errorMessage = string.Empty;
            // Every check runs and each match overwrites the previous one, so when several codes
            // appear the one listed last wins. A response with both PCEHR_ERROR_0004 and
            // PCEHR_ERROR_9008 reports 9008.
            if (responseData.IndexOf("PCEHR_ERROR_0001") >= 0)
            {
                errorCode = "PCEHR_ERROR_0001";
                errorMessage = "Message ID element is missing.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0004") >= 0)
            {
                errorCode = "PCEHR_ERROR_0004";
                errorMessage = "Authorisation denied.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0005") >= 0)
            {
                errorCode = "PCEHR_ERROR_0005";
                errorMessage = "Back end system temporary unavailable.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0007") >= 0)
            {
                errorCode = "PCEHR_ERROR_0007";
                errorMessage = "Invalid IHI.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0008") >= 0)
            {
                errorCode = "PCEHR_ERROR_0008";
                errorMessage = "Invalid HPI - I.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0009") >= 0)
            {
                errorCode = "PCEHR_ERROR_0009";
                errorMessage = "Invalid HPI - O.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0010") >= 0)
            {
                errorCode = "PCEHR_ERROR_0010";
                errorMessage = "The request did not contain the expected message format.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0011") >= 0)
            {
                errorCode = "PCEHR_ERROR_0011";
                errorMessage = "Unexpected service exception error.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0012") >= 0)
            {
                errorCode = "PCEHR_ERROR_0012";
                errorMessage = "Unexpected back end exception error.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0013") >= 0)
            {
                errorCode = "PCEHR_ERROR_0013";
                errorMessage = "Invalid back end response.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0014") >= 0)
            {
                errorCode = "PCEHR_ERROR_0014";
                errorMessage = "Unknown back end error code.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0501") >= 0)
            {
                errorCode = "PCEHR_ERROR_0501";
                errorMessage = "Accessing organisation element is not required.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0502") >= 0)
            {
                errorCode = "PCEHR_ERROR_0502";
                errorMessage = "Accessing organisation element is missing.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0503") >= 0)
            {
                errorCode = "PCEHR_ERROR_0503";
                errorMessage = "User name for audit element is missing.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0504") >= 0)
            {
                errorCode = "PCEHR_ERROR_0504";
                errorMessage = "User role for audit element is missing.";
            }
            if (responseData.IndexOf("PCEHR_ERROR_0505") >= 0)
            {
                errorCode = "PCEHR_ERROR_0505";
                errorMessage = "Invalid HPI - O.";
            }

            if (responseData.IndexOf("PCEHR_ERROR_0519") >= 0)
            {
                errorCode = "PCEHR_ERROR_0519";
                errorMessage = "System authorisation denied.";
            }

            if (responseData.IndexOf("PCEHR_ERROR_9008") >= 0)
            {
                errorCode = "PCEHR_ERROR_9008";
                errorMessage = "Individual PCEHR already exists.";
            }

            // Only when neither code nor message matched does it fall back to extracting the
            // message element.
            string serverResult;
            if (string.IsNullOrEmpty(errorCode) && string.IsNullOrEmpty(errorMessage))
            {
                serverResult = GetErrorMessage(responseData);

            }
            else
            {
                if (includeCode)
                    serverResult = string.Format("{0} - {1} ", errorCode, errorMessage);
                else
                    serverResult = errorMessage;

            }
            return serverResult;
        }
        /// <summary>
        /// Calls the existence service and returns a ServiceResult as an int. None means an invalid
        /// IHI or a client that could not be built. NetworkFail and ServiceFail come from the
        /// response or from a fault. errorMessage receives the parsed error text from the raw SOAP
        /// response.
        /// </summary>
        public int CheckPCEHRExist(string serialNumberCert, Patient patient, Talmevik.Core.Dal.Staff staff, string OrganisationName, string HPIO, string uriService, out string errorMessage)
        {

            errorMessage = string.Empty;
            X509Certificate2 certificate = GetCertificate(serialNumberCert);
            // ValidateHI shows its own warning, so a None result needs no further message.
            if (!ValidateHI(patient.HI.IHINumber)) return (int)ServiceResult.None;
            CommonPcehrHeader soapHeader = CreatePCEHRHeader(staff, OrganisationName, HPIO);
            soapHeader.IhiNumber = patient.HI.IHINumber;
            DoesPCEHRExistClient client = null;
            try
            {
                client = new DoesPCEHRExistClient(GetUri(uriService), certificate, certificate);
            }
            catch (Exception ex)
            {
                string debugContent = ex.Message + "\n" + ex.StackTrace;
                string fileName = string.Format("DoesPCEHRExist_{0}.log", Guid.NewGuid().ToString());
                SaveData(debugContent, fileName);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return (int)ServiceResult.None;
            }
            try
            {
                doesPCEHRExistResponse serverResult = client.DoesPCEHRExist(soapHeader);
                // The error text is parsed before the result is examined, because a response that
                // says the record does not exist can still carry a service error.
                errorMessage = GetResponseError(client.SoapMessages.SoapResponse);
                if (serverResult != null)
                {
                    // Files are only written when a response object came back. A fault skips
                    // logging.
                    string requestFile = string.Format("{0}_DoesPCEHRExist_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
                    string responseFile = string.Format("{0}_DoesPCEHRExist_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
                    SaveData(client.SoapMessages.SoapRequest, requestFile);
                    SaveData(client.SoapMessages.SoapResponse, responseFile);
                    // NetWorkFailure wins first. Then an existing record maps by access mode:
                    // AccessGranted gives ExistWithoutCode, WithCode gives ExistWithCode, and
                    // WithoutCode gives ACCESSCODEFAULT. A missing record gives ServiceFail when
                    // error text was parsed and NotExist otherwise. Any other combination falls
                    // through to the checks after the try.
                    if (serverResult.NetWorkFailure)
                    {
                        return (int)ServiceResult.NetworkFail;
                    }
                    else
                        if (serverResult.PCEHRExists && serverResult.accessCodeRequired == doesPCEHRExistResponseAccessCodeRequired.AccessGranted)
                        {
                            return (int)ServiceResult.ExistWithoutCode;
                        }
                        else

                            if (serverResult.PCEHRExists && serverResult.accessCodeRequired == doesPCEHRExistResponseAccessCodeRequired.WithCode)
                            {
                                return (int)ServiceResult.ExistWithCode;
                            }
                            else
                                if (serverResult.PCEHRExists && serverResult.accessCodeRequired == doesPCEHRExistResponseAccessCodeRequired.WithoutCode)
                                {
                                    return (int)ServiceResult.ACCESSCODEFAULT;
                                }
                                else
                                    if (serverResult.PCEHRExists == false && !string.IsNullOrEmpty(errorMessage))
                                        return (int)ServiceResult.ServiceFail;
                                    else if (!serverResult.PCEHRExists)
                                        return (int)ServiceResult.NotExist;
                }
            }

            catch (FaultException)
            {
                // On a fault the response XML is still parsed for an error code, so a coded fault
                // becomes ServiceFail below.
                errorMessage = GetResponseError(client.SoapMessages.SoapResponse);
            }

            // With error text the result is ServiceFail, without it NetworkFail. This also covers
            // a null response or an unmatched access mode.
            if (!string.IsNullOrEmpty(errorMessage))
                return (int)ServiceResult.ServiceFail;
            return (int)ServiceResult.NetworkFail;
        }

        /// <summary>
        /// Same decision tree as CheckPCEHRExist, but without parsing error text. Every fault or
        /// unmatched response becomes NetworkFail and there is no ServiceFail result. It returns
        /// None for an invalid IHI or a client that could not be built.
        /// </summary>
        public int CheckPCEHRExistss(string serialNumberCert, Patient patient, Talmevik.Core.Dal.Staff staff, string OrganisationName, string HPIO, string uriService)
        {

            X509Certificate2 certificate = GetCertificate(serialNumberCert);
            if (!ValidateHI(patient.HI.IHINumber)) return (int)ServiceResult.None;
            CommonPcehrHeader soapHeader = CreatePCEHRHeader(staff, OrganisationName, HPIO);
            soapHeader.IhiNumber = patient.HI.IHINumber;
            DoesPCEHRExistClient client = null;
            try
            {
                client = new DoesPCEHRExistClient(GetUri(uriService), certificate, certificate);

            }
            catch (Exception ex)
            {
                string debugContent = ex.Message + "\n" + ex.StackTrace;
                string fileName = string.Format("DoesPCEHRExist_{0}.log", Guid.NewGuid().ToString());
                SaveData(debugContent, fileName);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return (int)ServiceResult.None;
            }
            try
            {
                doesPCEHRExistResponse serverResult = client.DoesPCEHRExist(soapHeader);
                if (serverResult != null)
                {
                    string requestFile = string.Format("{0}_DoesPCEHRExist_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
                    string responseFile = string.Format("{0}_DoesPCEHRExist_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
                    SaveData(client.SoapMessages.SoapRequest, requestFile);
                    SaveData(client.SoapMessages.SoapResponse, responseFile);
                    if (serverResult.NetWorkFailure)
                        return (int)ServiceResult.NetworkFail;
                    else
                        if (serverResult.PCEHRExists && serverResult.accessCodeRequired == doesPCEHRExistResponseAccessCodeRequired.AccessGranted)
                        {
                            return (int)ServiceResult.ExistWithoutCode;
                        }
                        else
                            if (serverResult.PCEHRExists && serverResult.accessCodeRequired == doesPCEHRExistResponseAccessCodeRequired.WithCode)
                            {
                                return (int)ServiceResult.ExistWithCode;
                            }
                            else
                                if (serverResult.PCEHRExists && serverResult.accessCodeRequired == doesPCEHRExistResponseAccessCodeRequired.WithoutCode)
                                {
                                    return (int)ServiceResult.ACCESSCODEFAULT;
                                }
                                else if (!serverResult.PCEHRExists)
                                    return (int)ServiceResult.NotExist;

                }
            }
            catch (FaultException)
            {
            }

            // Reached after a fault, a null response or an unmatched access mode.
            return (int)ServiceResult.NetworkFail;
        }

        /// <summary>
        /// Registers an individual with the PCEHR service.
        /// </summary>

        public string RegisterPCEHR(string serialNumberCert, string urlRegisterPcehr, PcehrRegistrationInfo info)
        {
            // No IHI validation runs first: the header carries the patient's IHI only when one is
            // set, and a patient without one is registered from demographics below.
            X509Certificate2 certificate = GetCertificate(serialNumberCert);

            CommonPcehrHeader soapHeader = CreatePCEHRHeader(info.Staff, info.OrganizationName, info.HPIO);
            if (!string.IsNullOrEmpty(info.Patient.HI.IHINumber))
                soapHeader.IhiNumber = info.Patient.HI.IHINumber;

            // Patient.Dob must have a value, or .Value throws. Age is measured against the UTC
            // date and decides whether the representative declaration is marked as specified.
            int patientAge = Helper.GetYearOlds(info.Patient.Dob.Value, DateTime.UtcNow);

            RegisterPCEHRClient client = new RegisterPCEHRClient(GetUri(urlRegisterPcehr), certificate, certificate);

            // The form codes from the registration info are turned into service enums by the
            // private mappers, each of which has a default for unknown codes.
            registerPCEHRAssertionsIdentityEvidenceOfIdentityType assertion_eviddenceOfIdentityType = GetEvidenceOfIdentity(info.ResponseMethod);
            registerPCEHRAssertionsIvcCorrespondenceChannel assertion_ivcContactType = GetIvcCorrespondenceChanel(info.ResponseType);
            registerPCEHRAssertionsIdentityIndigenousStatus assertion_IndigenousType = GenerateIndigenousStatus(info.IndigenousStatus);


            registerPCEHR serverRequest = new registerPCEHR();
            serverRequest.assertions = new registerPCEHRAssertions();

            serverRequest.assertions.acceptedTermsAndConditions = true;
            // Six consent entries are sent in this fixed order. Each one comes ready-made from the
            // registration info.
            serverRequest.assertions.documentConsent = new registerPCEHRAssertionsDocument[] { 
                info.MBSStatus,
                info.PBSStatus,
                info.PastMBSStatus,
                info.PastPBSStatus,
                info.AODRStatus,
                info.ACIRStatus
            };


            serverRequest.assertions.identity = new registerPCEHRAssertionsIdentity();
            serverRequest.assertions.identity.evidenceOfIdentity = new registerPCEHRAssertionsIdentityEvidenceOfIdentity();
            serverRequest.assertions.identity.evidenceOfIdentity.type = assertion_eviddenceOfIdentityType;

            serverRequest.assertions.identity.indigenousStatus = assertion_IndigenousType;
            serverRequest.assertions.ivcCorrespondence = new registerPCEHRAssertionsIvcCorrespondence();
            serverRequest.assertions.ivcCorrespondence.channel = assertion_ivcContactType;
            serverRequest.assertions.ivcCorrespondence.contactDetails = new contactDetailsType();
            // Only the email and mobile-phone channels fill contact details. Paper, SMS and
            // landline leave the contact details object empty.
            if (assertion_ivcContactType == registerPCEHRAssertionsIvcCorrespondenceChannel.EmailAddress)
                serverRequest.assertions.ivcCorrespondence.contactDetails.emailAddress = info.Email;
            else if (assertion_ivcContactType == registerPCEHRAssertionsIvcCorrespondenceChannel.MobilePhoneNumber)
                serverRequest.assertions.ivcCorrespondence.contactDetails.mobilePhoneNumber = info.Phone;


            // Demographics are sent only when the patient has no IHI. With an IHI, the header
            // identifies the individual and demographics are left out.
            if (info.Patient.HI == null || string.IsNullOrEmpty(info.Patient.HI.IHINumber))
            {

                serverRequest.individual = new registerPCEHRIndividual();
                serverRequest.individual.demographics = new registerPCEHRIndividualDemographics();
                serverRequest.individual.demographics.name = new nameTypeSupp();
                serverRequest.individual.demographics.name.givenName = new string[] { info.Patient.FirstName };
                serverRequest.individual.demographics.name.familyName = info.Patient.SurName;
                serverRequest.individual.demographics.dateOfBirth = info.Patient.Dob.Value;
                if (!string.IsNullOrEmpty(info.Patient.MedicareCard?.Code))
                    serverRequest.individual.demographics.medicareCardNumber = info.Patient.MedicareCard.Code;

                serverRequest.individual.demographics.sex = info.Patient.Gender == "M" ? Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Male
                                                                : info.Patient.Gender == "F" ? Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Female
                                                                : info.Patient.Gender == "U" ? Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Unknown :

                                                                Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Indeterminate;
            }

            //ParentDeclaration
            serverRequest.assertions.representativeDeclaration = info.IsParentalDeclaration;
            // The declaration value is always sent, but it is only marked as specified for a
            // patient younger than AdultAge.
            serverRequest.assertions.representativeDeclarationSpecified = patientAge < Helper.AdultAge;

            // A representative is added only when AuthorisedRepresentative is set, and the
            // parental assertion flag is marked as specified only when it is true.
            if (info.AuthorisedRepresentative != null)
            {
                if (info.isParentalAssertion)
                {
                    serverRequest.assertions.identity.healthcareProviderParentalAssertion = info.isParentalAssertion;
                    serverRequest.assertions.identity.healthcareProviderParentalAssertionSpecified = true;
                }
                else
                    serverRequest.assertions.identity.healthcareProviderParentalAssertionSpecified = false;
                // An IHI that passes ValidateHINumber is sent on its own. A missing IHI sends the
                // representative's demographics. A present but invalid IHI shows a warning and
                // returns an empty string without calling the service.
                serverRequest.representative = new registerPCEHRRepresentative();
                // if parent has IHI Number

                if (info.AuthorisedRepresentative.HI != null && !string.IsNullOrEmpty(info.AuthorisedRepresentative.HI.IHINumber)
                        && ValidateHINumber("Parent IHI", info.AuthorisedRepresentative.HI.IHINumber) == string.Empty)
                {
                    serverRequest.representative.ihiNumber = info.AuthorisedRepresentative.HI.IHINumber;
                }
                else if (info.AuthorisedRepresentative.HI == null || string.IsNullOrEmpty(info.AuthorisedRepresentative.HI.IHINumber))
                {
                    // if parent doesn’t have IHI Number
                    serverRequest.representative.demographics = new registerPCEHRRepresentativeDemographics();
                    // Dob must be set on a representative without an IHI, or .Value throws. The
                    // card codes may be null through the ?. operator.
                    serverRequest.representative.demographics.dateOfBirth = info.AuthorisedRepresentative.Dob.Value;
                    serverRequest.representative.demographics.name = new nameTypeSupp();
                    serverRequest.representative.demographics.name.familyName = info.AuthorisedRepresentative.SurName;
                    serverRequest.representative.demographics.name.givenName = new string[] { info.AuthorisedRepresentative.FirstName };
                    serverRequest.representative.demographics.medicareCardNumber = info.AuthorisedRepresentative.MedicareCard?.Code;
                    serverRequest.representative.demographics.dvaFileNumber = info.AuthorisedRepresentative.VeteranCard?.Code;
                    serverRequest.representative.demographics.sex = info.AuthorisedRepresentative.Gender == "M" ? Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Male
                                                                : info.AuthorisedRepresentative.Gender == "F" ? Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Female
                                                                : info.AuthorisedRepresentative.Gender == "U" ? Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Unknown :

                                                                Nehta.VendorLibrary.PCEHR.RegisterPCEHR.sex.Indeterminate;
                }
                else
                    return string.Empty;
            }

            string resultData = string.Empty;
            serverRequest.assertions.identity.evidenceOfIdentity = new registerPCEHRAssertionsIdentityEvidenceOfIdentity();
            serverRequest.assertions.identity.evidenceOfIdentity.type = assertion_eviddenceOfIdentityType;

            try
            {
                // The result form is shown after any call that returns without a fault, including
                // when no responseStatus came back. IVC details are filled in only when the
                // service returned them.
                frmRegisterResult frmd = new frmRegisterResult();
                frmd.Patient = info.Patient;
                registerPCEHRResponse serverResult = client.RegisterPCEHR(soapHeader, serverRequest);
                // The summary lists request id, response code, description and local send time.
                // The IVC code and expiry are appended when present.
                if (serverResult != null && serverResult.responseStatus != null)
                {
                    resultData = string.Format(" Request ID: {0}\n Response status: {1}\n Response description: {2}\n Transmission Date: {3}\n",
                                                                       RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId),
                                                                       serverResult.responseStatus.code,
                                                                       serverResult.responseStatus.description,
                                                                       DateTime.Now.ToString());
                    frmd.TransactionInfo = resultData;

                    if (serverResult.ivcDetails != null)
                    {
                        resultData = string.Format("{0}\n IVC code:{1}\t\t Valid to: {2}", resultData, serverResult.ivcDetails.code, serverResult.ivcDetails.expiryDate.ToString("dd/MM/yyyy"));
                        frmd.IVCCode = serverResult.ivcDetails.code;
                        frmd.IVCExpiryDate = serverResult.ivcDetails.expiryDate.ToLongDateString();
                    }

                }
                else
                {
                    resultData = client.SoapMessages.SoapResponse;
                }
                // ShowDialog blocks until the user closes the result form, and only then do the
                // logging and return happen.
                frmd.ShowDialog();
            }
            #region Exception
            catch (System.ServiceModel.FaultException ex)
            {
                // The exact generic fault type decides the text: a typed fault shows its detail
                // message, and any other fault shows its message and reason.
                if (ex.GetType() == typeof(System.ServiceModel.FaultException<Nehta.VendorLibrary.PCEHR.RegisterPCEHR.StandardErrorType>))
                {
                    System.ServiceModel.FaultException<Nehta.VendorLibrary.PCEHR.RegisterPCEHR.StandardErrorType> error = ex as System.ServiceModel.FaultException<Nehta.VendorLibrary.PCEHR.RegisterPCEHR.StandardErrorType>;
                    if (error != null && error.Detail != null)
                    {

                        resultData = string.Format("Error code: {0}\n More detail:\n", error.Detail.message);

                    }
                }
                else
                {

                    resultData = string.Format("Error code: {0}\n \nReason{1}\n More detail:\n", ex.Message, ex.Reason);
                }
                // When a known error code can be parsed from the raw response, it replaces the
                // fault text with a request-id summary and is shown at once.
                if (client.SoapMessages != null && client.SoapMessages.SoapResponse != null)
                {
                    string errorMessage = GetResponseError(client.SoapMessages.SoapResponse);
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        resultData = string.Format(" Request ID: {0}\n Error message: {1}\n Transmission Date: {2}", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId), errorMessage, DateTime.Now.ToString());

                        MessageBox.Show(resultData, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                // The raw SOAP response is appended to the returned text after the formatted fault
                // lines.
                resultData += client.SoapMessages.SoapResponse;
            }
            #endregion Exception
            // Only the request is saved for registration, and the response is not written to a
            // file.
            string requestFile = string.Format("{0}_RegisterPCEHR_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            Helper.SaveData(client.SoapMessages.SoapRequest, requestFile);
            return resultData;
        }

        /// <summary>
        /// Maps codes "0" to "5" to registration document types. Anything else, including null,
        /// falls back to the same type as "0".
        /// </summary>
        private registerPCEHRAssertionsDocumentType GenerateDocumentType(string documentType)
        {
            switch (documentType)
            {
                case "0":
                    return registerPCEHRAssertionsDocumentType.HealthcareProvidersOrganisationsAndLcaCodesDocument;
                case "1":
                    return registerPCEHRAssertionsDocumentType.MedicareCardswitchDocument;
                case "2":
                    return registerPCEHRAssertionsDocumentType.MedicareReflectsDocument;
                case "3":
                    return registerPCEHRAssertionsDocumentType.LegalAuthorityDocument;
                case "4":
                    return registerPCEHRAssertionsDocumentType.AdverseDocumentReactionDocument;
                case "5":
                    return registerPCEHRAssertionsDocumentType.AustralianClinicalInformationRepositoryDocument;


            }
            return registerPCEHRAssertionsDocumentType.HealthcareProvidersOrganisationsAndLcaCodesDocument;
        }
        /// <summary>
        /// "1" means allowed. "2" and every other value, including null, mean not allowed.
        /// </summary>
        private registerPCEHRAssertionsDocumentStatus GenerateDocumentStatus(string documentStatus)
        {
            switch (documentStatus)
            {
                case "1":
                    return registerPCEHRAssertionsDocumentStatus.allowed;
                case "2":
                    return registerPCEHRAssertionsDocumentStatus.notAllowed;
            }
            return registerPCEHRAssertionsDocumentStatus.notAllowed;
        }
        /// <summary>
        /// Maps "1" Aboriginal, "2" Islander, "3" Both, "4" Neither and "9" Not stated. Unknown or
        /// null codes default to Not stated. RegisterPCEHR uses this mapping.
        /// </summary>
        private registerPCEHRAssertionsIdentityIndigenousStatus GenerateIndigenousStatus(string indigenousStatus)
        {
            switch (indigenousStatus)
            {
                case "1":
                    return registerPCEHRAssertionsIdentityIndigenousStatus.Aboriginal;
                case "2":
                    return registerPCEHRAssertionsIdentityIndigenousStatus.Islander;
                case "3":
                    return registerPCEHRAssertionsIdentityIndigenousStatus.Both;
                case "4":
                    return registerPCEHRAssertionsIdentityIndigenousStatus.NeitherAboriginalNorTorresStraitOrigin;
                case "9":
                    return registerPCEHRAssertionsIdentityIndigenousStatus.NotStated;
            }
            return registerPCEHRAssertionsIdentityIndigenousStatus.NotStated;
        }

        /// <summary>
        /// Maps "0" to "4" to paper, email, SMS, landline and mobile. Unknown or null codes fall
        /// back to paper.
        /// </summary>
        private registerPCEHRAssertionsIvcCorrespondenceChannel GetIvcCorrespondenceChanel(string contactChanel)
        {
            registerPCEHRAssertionsIvcCorrespondenceChannel result = registerPCEHRAssertionsIvcCorrespondenceChannel.PaperPreference;
            switch (contactChanel)
            {
                case "0":
                    result = registerPCEHRAssertionsIvcCorrespondenceChannel.PaperPreference;
                    break;
                case "1":
                    result = registerPCEHRAssertionsIvcCorrespondenceChannel.EmailAddress;
                    break;
                case "2":
                    result = registerPCEHRAssertionsIvcCorrespondenceChannel.SmsText;
                    break;
                case "3":
                    result = registerPCEHRAssertionsIvcCorrespondenceChannel.LandlinePhoneNumber;
                    break;
                case "4":
                    result = registerPCEHRAssertionsIvcCorrespondenceChannel.MobilePhoneNumber;
                    break;


            }
            return result;
        }

        /// <summary>
        /// Maps "1" to "10" to evidence-of-identity types. Unknown or null codes fall back to the
        /// same type as "1".
        /// </summary>
        private registerPCEHRAssertionsIdentityEvidenceOfIdentityType GetEvidenceOfIdentity(string evidenceOfIdentity)
        {
            registerPCEHRAssertionsIdentityEvidenceOfIdentityType result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.OneOfMedicareCardMedicareNumberDVAFileNumberVeteransAffairsMemberCardNumberOrConcessionalEntitlementsCardCardNumber;
            switch (evidenceOfIdentity)
            {
                case "1":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.OneOfMedicareCardMedicareNumberDVAFileNumberVeteransAffairsMemberCardNumberOrConcessionalEntitlementsCardCardNumber;
                    break;
                case "2":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.DriverSLicence;
                    break;
                case "3":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.PhotoIdCard;
                    break;
                case "4":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.MarriageCertificateChangeOfNameCertificateOnlyIfEvidenceOf1AboveIsNotAvailableBecauseOfNameChange;
                    break;
                case "5":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.ConsularDocumentFromDepartmentOfForeignAffairsAndTradeOnlyIfEvidenceOf1AboveIsNotAvailableBecauseOfNameChange;
                    break;
                case "6":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.HealthcareProviderWhomTheApplicantKnowsOrConfirmsAnAdvocateForUnidentifiedPotentiallyUnidentifiedOrUnwellApplicantOrPatient;
                    break;
                case "7":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.ReferenceToStaffFining;
                    break;
                case "8":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.OtherInDetail;
                    break;
                case "9":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.eRegistrationForIndividualTransaction;
                    break;
                case "10":
                    result = registerPCEHRAssertionsIdentityEvidenceOfIdentityType.PassportBirthCertificate;
                    break;

            }
            return result;
        }


        /// <summary>
        /// Runs the existence check, prompts for an access code when needed, then calls the
        /// gain-access service. It returns REQUEST_SUCCESS, ACCESSCODEFAULT, NETWORKFAILURE, an
        /// empty string when nothing could be sent, or formatted response text. uriService is the
        /// base address, and both endpoint names are appended here.
        /// </summary>
        public string GainPCEHRAccess(string serialNumberCert, Patient patient, Talmevik.Core.Dal.Staff staff, string OrganisationName, string HPIO, string uriService, bool regain = false, bool showMsg = true)
        {
            bool isEmergency = false;
            bool isAgain = false;

            string uri = uriService + "gainPCEHRAccess";
            string accessCode = string.Empty;

            //From workflow, DoesPCEHRExist should execute first
            string PCEHR_URl = uriService + "doesPCEHRExist";
            string errorMessage = string.Empty;
            // The existence check decides whether a code is needed. Its error text is not used in
            // this method.
            int serviveResult = CheckPCEHRExist(serialNumberCert, patient, staff, OrganisationName, HPIO, PCEHR_URl, out errorMessage);

            // A network failure ends the method before any certificate lookup or prompt.
            if (serviveResult == (int)ServiceResult.NetworkFail)
                return NETWORKFAILURE;
            // A record that needs a code opens the access-code form. Cancelling returns
            // ACCESSCODEFAULT. A blank code without emergency access returns an empty string and
            // sends nothing.
            if (serviveResult == (int)ServiceResult.ExistWithCode)
            {
                frmAccessCode frm = new frmAccessCode();
                // The form's Emergency flag lets the user request emergency access instead of
                // entering a code.
                if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return ACCESSCODEFAULT;
                accessCode = frm.AccessCode;
                isEmergency = frm.Emergency;
                isAgain = true;
                if (string.IsNullOrEmpty(accessCode) && !isEmergency)
                    return string.Empty;
            }
            else
                if (serviveResult == (int)ServiceResult.None)
                    return string.Empty;
                else
                    if (serviveResult == (int)ServiceResult.ExistWithoutCode && regain)
                    {
                        frmAccessCode frm = new frmAccessCode();
                        // With regain on a record that is already accessible, the prompt is shown
                        // with emergency access disabled, so only a real access code can be sent.
                        frm.DisableEmergency = true;
                        if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                            return ACCESSCODEFAULT;
                        accessCode = frm.AccessCode;
                        isEmergency = false;
                        isAgain = true;
                        if (string.IsNullOrEmpty(accessCode))
                            return string.Empty;

                    }
                    else
                        if (serviveResult == (int)ServiceResult.ExistWithoutCode)
                            return REQUEST_SUCCESS;
            // Reached for a record needing a code, for a regain, and for results that are not
            // handled above (not existing, service failure or the ACCESSCODEFAULT result). An
            // accessible record without regain has already returned REQUEST_SUCCESS without
            // calling the service.
            X509Certificate2 certificate = GetCertificate(serialNumberCert);
            CommonPcehrHeader pcehrHeader = CreatePCEHRHeader(staff, OrganisationName, HPIO);
            pcehrHeader.IhiNumber = patient.HI.IHINumber;

            string resultData = string.Empty;

            GainPCEHRAccessClient client = new GainPCEHRAccessClient(GetUri(uri), certificate, certificate);
            gainPCEHRAccessPCEHRRecord gainPCEHRAccessRequest = new gainPCEHRAccessPCEHRRecord();
            // Authorisation details are added only for the code, emergency or regain cases.
            // Otherwise the request goes without them and the service decides.
            if (serviveResult == (int)ServiceResult.ExistWithCode || isEmergency || regain)
            {
                gainPCEHRAccessRequest.authorisationDetails = new gainPCEHRAccessPCEHRRecordAuthorisationDetails();

                if (!isEmergency)
                {
                    gainPCEHRAccessRequest.authorisationDetails.accessCode = accessCode;
                    gainPCEHRAccessRequest.authorisationDetails.accessType = gainPCEHRAccessPCEHRRecordAuthorisationDetailsAccessType.AccessCode;

                }
                else
                {
                    gainPCEHRAccessRequest.authorisationDetails.accessType = gainPCEHRAccessPCEHRRecordAuthorisationDetailsAccessType.EmergencyAccess;
                }
            }

            // Overwritten by the out parameter of the call. The individual details it returns are
            // not used in this method.
            gainPCEHRAccessResponseIndividual serverResponse = new gainPCEHRAccessResponseIndividual();

            try
            {
                // Files are written only when a status comes back. The first round uses plain
                // names, and a retry below adds "_1".
                PCEHRProfile.responseStatusType serverResult = client.GainPCEHRAccess(pcehrHeader, gainPCEHRAccessRequest, out serverResponse);
                if (serverResult != null)
                {
                    string requestFile = string.Format("{0}_GainPCEHRAccess_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
                    string responseFile = string.Format("{0}_GainPCEHRAccess_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
                    SaveData(client.SoapMessages.SoapRequest, requestFile);
                    SaveData(client.SoapMessages.SoapResponse, responseFile);
                    // On success the result is the bare success code. "Access Granted" is shown
                    // only when the user entered a code or chose emergency access and showMsg is
                    // true.
                    if (serverResult.code == REQUEST_SUCCESS)
                    {
                        if (isAgain && showMsg)
                            MessageBox.Show(" Access Granted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        resultData = serverResult.code;
                    }
                    else
                    {
                        // Any non-success status gives a summary with request id, code,
                        // description and local time. The two error codes below may then replace
                        // or extend it.
                        resultData = string.Format(" Request ID: {0}\n Response status: {1}\n Response description: {2}\n Transmission Date: {3}\n",
                                               RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId),
                                              serverResult.code,
                                               serverResult.description,
                                               DateTime.Now.ToString());
                    }
                    // For PCEHR_ERROR_5102 the request is sent once more with authorisation
                    // details. If no code was entered yet, the access-code form is shown first,
                    // and cancelling returns ACCESSCODEFAULT.
                    if (serverResult.code == "PCEHR_ERROR_5102")
                    {
                        if (accessCode == string.Empty)
                        {
                            frmAccessCode frm = new frmAccessCode();
                            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                                return ACCESSCODEFAULT;

                            accessCode = frm.AccessCode;
                            isEmergency = frm.Emergency;
                            isAgain = true;
                        }
                        // The request is sent again with the access code (or as emergency access).
                        {
                            // The same request object is reused with new authorisation details.
                            // Emergency access sends the code value too but marks the type as
                            // emergency.
                            gainPCEHRAccessRequest.authorisationDetails = new gainPCEHRAccessPCEHRRecordAuthorisationDetails
                                                { accessCode = accessCode, accessType = isEmergency ? gainPCEHRAccessPCEHRRecordAuthorisationDetailsAccessType.EmergencyAccess : gainPCEHRAccessPCEHRRecordAuthorisationDetailsAccessType.AccessCode };
                            serverResponse = new gainPCEHRAccessResponseIndividual();
                            serverResult = client.GainPCEHRAccess(pcehrHeader, gainPCEHRAccessRequest, out serverResponse);
                            if (serverResult != null)
                            {
                                requestFile = string.Format("{0}_GainPCEHRAccess_Request_1.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
                                responseFile = string.Format("{0}_GainPCEHRAccess_Response_1.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
                                SaveData(client.SoapMessages.SoapRequest, requestFile);
                                SaveData(client.SoapMessages.SoapResponse, responseFile);
                                if (serverResult.code == REQUEST_SUCCESS)
                                {
                                    resultData = serverResult.code;
                                    if (isAgain && showMsg)
                                        MessageBox.Show(" Access Granted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    // A failed retry appends its summary to the first one, so the
                                    // caller sees both attempts.
                                    resultData += string.Format("\nRequest ID: {0}\n Response status: {1}\n Response description: {2}\n Transmission Date: {3}\n",
                                                           RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId),
                                                          serverResult.code,
                                                           serverResult.description,
                                                           DateTime.Now.ToString());
                                }
                            }
                            else
                            {
                                resultData += client.SoapMessages.SoapResponse;
                            }
                        }

                    }
                    else
                    if (serverResult.code == "PCEHR_ERROR_5103")
                    {
                        // PCEHR_ERROR_5103 replaces the text with the ACCESSCODEFAULT sentinel, so
                        // GainAccessDocument reports AccessCodeFail.
                        resultData = ACCESSCODEFAULT;
                    }

                }
                else
                {
                    resultData += client.SoapMessages.SoapResponse;
                }
            }
            #region Exception
            catch (Exception ex)
            {
                // Every exception is caught here, not only faults. Typed fault details are
                // appended, and any other exception leaves the text gathered so far.
                System.ServiceModel.FaultException<PCEHRProfile.StandardErrorType> error = ex as System.ServiceModel.FaultException<PCEHRProfile.StandardErrorType>;
                if (error != null && error.Detail != null)
                {
                    resultData += string.Format("Error code: {0}\n More detail:\n", error.Detail.message);
                }
                // An unreachable endpoint becomes NETWORKFAILURE, the same sentinel as a network
                // failure from the existence check.
                if (ex is EndpointNotFoundException)
                    resultData = NETWORKFAILURE;
            }
            #endregion Exception

            return resultData;
        }

        /// <summary>
        /// Queries the registry for a patient's documents and returns a text summary. listDocuments
        /// is replaced with a new list only when documents were found; otherwise the caller's list
        /// is left as it was. The filter flags and documentType go to AdhocQueryBuilder unchanged.
        /// </summary>
        public string GetDocumentList(string serialNumberCert, Patient patient, Talmevik.Core.Dal.Staff staff, string OrganisationName, string HPIO, string uriService,
            IList<DocumentStatus> listDocStatus, ref IList<DocumentInfo> listDocuments, bool isExculudeAllMedicareDocuments, bool isExcludePrescriptionAndDispense, bool isInclude3MonthsDocuments,
            int documentType, bool isExcludeDeprecatedStatus, bool isOnlyClinicalDocuments, bool isFindDocument = false, string ihiNumberQuery = "", string queryID = "")
        {
            X509Certificate2 certificate = GetCertificate(serialNumberCert);

            if (!ValidateHI(patient.HI.IHINumber)) return string.Empty;

            // An optional second IHI is validated with its own label, and a bad value returns an
            // empty string before any call.
            if (!string.IsNullOrEmpty(ihiNumberQuery) && ValidateHINumber("IHI Query", ihiNumberQuery) != string.Empty)
                return string.Empty;
            CommonPcehrHeader soapHeader = CreatePCEHRHeader( staff, OrganisationName, HPIO);
            soapHeader.IhiNumber = patient.HI.IHINumber;

            GetDocumentListClient client = new GetDocumentListClient(GetUri(uriService), certificate, certificate);

            // The query is built for the patient's IHI, not for ihiNumberQuery, which is only
            // validated above.
            AdhocQueryBuilder builder = new AdhocQueryBuilder(patient.HI.IHINumber, listDocStatus, isExculudeAllMedicareDocuments, isExcludePrescriptionAndDispense, isInclude3MonthsDocuments, documentType, isOnlyClinicalDocuments);
            AdhocQueryRequest requestGetDocumentList = builder.BuildRequest();

            // In find mode, the query id built by AdhocQueryBuilder is replaced by the caller's
            // queryID.
            if (isFindDocument)
            {
                requestGetDocumentList.AdhocQuery.id = queryID;
            }
            string resultData = string.Empty;
            try
            {

                AdhocQueryResponse serverResult = client.GetDocumentList(soapHeader, requestGetDocumentList);


                if (serverResult != null)
                {
                    // numOfDocs is 0 unless the registry object list and its extrinsic objects are
                    // present and non-empty.
                    int numOfDocs = serverResult.RegistryObjectList == null ? 0 : (serverResult.RegistryObjectList != null && serverResult.RegistryObjectList.ExtrinsicObject != null && serverResult.RegistryObjectList.ExtrinsicObject.Count() > 0 ? serverResult.RegistryObjectList.ExtrinsicObject.Count() : 0);

                    resultData = string.Format(" Request ID: {0}\n Response status: {1}\n Documents count:{2}\n Transmission Date: {3}\n",
                                              RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId),
                                              serverResult.status,
                                              serverResult.RegistryObjectList == null ? 0 : numOfDocs,
                                              DateTime.Now.ToString());

                    if (numOfDocs > 0)
                    {

                        string docinfos = "Document list:\n";
                        // A fresh list is passed to BuildDocumentsResult, so its duplicate check
                        // only catches repeats within this one response.
                        listDocuments = new List<DocumentInfo>();
                        BuildDocumentsResult(serverResult, listDocuments, ref docinfos);
                        resultData += docinfos;

                    }
                    else if (serverResult.RegistryErrorList != null && serverResult.RegistryErrorList.RegistryError != null)
                    {
                        // Without documents, only the first registry error's codeContext is
                        // reported.
                        string error = string.Format("\nError detail: {0}", serverResult.RegistryErrorList.RegistryError[0].codeContext);
                        resultData += error;

                    }
                }
                else
                {
                    resultData += client.SoapMessages.SoapResponse;
                }

            }
            #region Exception
            catch (FaultException ex)
            {
                FaultException<PCEHRProfile.StandardErrorType> error = ex as FaultException<PCEHRProfile.StandardErrorType>;
                if (error != null && error.Detail != null)
                {
                    resultData = string.Format("Error code: {0}\n More detail:\n", error.Detail.message);
                }
            }

            #endregion Exception

            // Both files are written after the call whatever its outcome. A non-fault exception
            // would propagate before this point.
            string requestFile = string.Format("{0}_GetDocumentList_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            string responseFile = string.Format("{0}_GetDocumentList_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            SaveData(client.SoapMessages.SoapRequest, requestFile);
            SaveData(client.SoapMessages.SoapResponse, responseFile);
            return resultData;
        }

        /// <summary>
        /// Turns each extrinsic object in the response into a DocumentInfo added to listDocuments,
        /// and appends a text block per document to docinfos. Each entry is expected to have at
        /// least two external identifiers; the second one is taken as the document id.
        /// </summary>
        private void BuildDocumentsResult(AdhocQueryResponse queryResponse, IList<DocumentInfo> listDocuments, ref string docinfos)
        {
            foreach (ExtrinsicObjectType documentEntry in queryResponse.RegistryObjectList.ExtrinsicObject)
            {
                // An entry whose document id is already in the list is skipped, so repeated ids
                // keep only their first occurrence.
                if (listDocuments != null && listDocuments.Any() && listDocuments.Any(x => x.DocumentID == documentEntry.ExternalIdentifier[1].value))
                    continue;
                DocumentInfo doc = new DocumentInfo();
                doc.DocumentID = documentEntry.ExternalIdentifier[1].value;
                foreach (ClassificationType cl in documentEntry.Classification)
                {
                    // These two classification schemes supply the organisation type and the
                    // document type, each from the first localized name.
                    if (cl.classificationScheme == "urn:uuid:f33fb8ac-18af-42cc-ae0e-ed0b0bdb91e1")
                        doc.OrgType = cl.Name.LocalizedString[0].value;
                    if (cl.classificationScheme == "urn:uuid:f0306f51-975f-434e-a61c-c59651d33983")
                        doc.DocumentType = cl.Name.LocalizedString[0].value;

                    if (cl.Slot != null)
                    {
                        foreach (SlotType1 slItem in cl.Slot)
                        {
                            // Slots with no values are skipped. A null ValueList is not guarded
                            // here, unlike the document-level slots below.
                            if (slItem.ValueList.Value == null || slItem.ValueList.Value.Length == 0)
                                continue;
                            if (slItem.name == "authorInstitution")
                            {
                                // Org is the text before the first "^". For
                                // "X^^^^^&1.2.36.1.2001.1003.0.999&ISO", Org is "X".
                                doc.Org = slItem.ValueList.Value[0].Split(new char[] { '^' })[0];
                                // OrgId keeps the whole value with "^" turned into spaces and
                                // "&ISO", "&" and the fixed numeric prefix removed. The example
                                // above becomes "X     999".
                                doc.OrgId = slItem.ValueList.Value[0].Replace("^", " ").Replace("&ISO", "").Replace("&", "").Replace("1.2.36.1.2001.1003.0.", "");
                            }
                            if (slItem.name == "authorPerson")
                            {
                                doc.Doctor = slItem.ValueList.Value[0].Replace("^", " ").Replace("&ISO", "").Replace("&", "").Replace("1.2.36.1.2001.1003.0.", "");
                            }
                            if (slItem.name == "authorSpecialty") doc.Description = slItem.ValueList.Value[0];
                        }
                    }


                }
                // Document-level slots supply creation and service times, repository id, language,
                // hash and size. Values that fail to parse become null dates.
                if (documentEntry.Slot != null)
                {
                    foreach (SlotType1 slItem in documentEntry.Slot)
                    {
                        if (slItem.ValueList == null || slItem.ValueList.Value == null || slItem.ValueList.Value.Length == 0)
                            continue;
                        if (slItem.name == "creationTime")
                        {
                            doc.CreateDate = ParseDateTime(slItem.ValueList.Value[0]);
                        }
                        if (slItem.name == "serviceStopTime")
                        {
                            DateTime? dt = ParseDateTime(slItem.ValueList.Value[0]);

                            doc.ServiceDate = dt;
                            // ServiceDateDisplay is null when the service date falls on the same
                            // short date as the creation date. This depends on creationTime coming
                            // before serviceStopTime in the slot list; otherwise CreateDate is
                            // still null and the date is kept.
                            doc.ServiceDateDisplay = (doc.CreateDate != null && dt != null
                                                        && doc.CreateDate.Value.ToShortDateString().Equals(dt.Value.ToShortDateString()) ? null : dt);
                        }
                        if (slItem.name == "repositoryUniqueId")
                        {
                            doc.ReposistoryID = slItem.ValueList.Value[0];
                        }
                        if (slItem.name == "languageCode")
                        {
                            doc.LanguageCode = slItem.ValueList.Value[0];
                        }
                        if (slItem.name == "hash")
                        {
                            doc.Hash = slItem.ValueList.Value[0];

                        }
                        if (slItem.name == "size")
                        {
                            // int.TryParse writes 0 to its out value on failure, so an unparsable
                            // size is stored as 0, not -1.
                            int Size = -1;
                            int.TryParse(slItem.ValueList.Value[0], out Size);
                            doc.Size = Size;
                        }
                    }
                }

                // The ebXML status prefix is stripped. "Deprecated" is shown as "Withdrawn or
                // Removed" and "Approved" becomes empty, so only non-approved documents show a
                // status.
                doc.Status = documentEntry.status.Replace("urn:oasis:names:tc:ebxml-regrep:StatusType:", "");
                if (doc.Status.Equals("Deprecated"))
                    doc.Status = "Withdrawn or Removed";
                if (doc.Status.Equals("Approved"))
                    doc.Status = string.Empty;

                // DocumentName is printed as it is on the new DocumentInfo, since nothing above
                // sets it.
                docinfos += string.Format("Doc. name: {0}\n \tDoc.ID: {1}\n \tRepository Id: {2}\n \tCreate date: {3}\n \tLanguage Code: {4}\n \tDoc. status:{5}\n",
                                                       doc.DocumentName,
                                                       doc.DocumentID, doc.ReposistoryID, doc.CreateDate, doc.LanguageCode, doc.Status
                                                  );

                listDocuments.Add(doc);

            }
        }


        /// <summary>
        /// Retrieves one document by document and repository id and writes its bytes to localPath,
        /// overwriting any existing file. It returns a summary, or the first registry error when no
        /// document came back.
        /// </summary>
        public string GetDocument(string serialNumberCert, Patient patient, Talmevik.Core.Dal.Staff staff, string OrganisationName, string HPIO, string uriService, string documentId, string repositoryId, string localPath)
        {
            X509Certificate2 certificate = GetCertificate(serialNumberCert);

            if (!ValidateHI(patient.HI.IHINumber)) return string.Empty;

            CommonPcehrHeader soapHeader = CreatePCEHRHeader( staff, OrganisationName, HPIO);
            soapHeader.IhiNumber = patient.HI.IHINumber;
            // The endpoint name is appended to the base URI here, unlike SearchTemplate and
            // GetTemplate, which take a full address.
            GetDocumentClient client = new GetDocumentClient(GetUri(uriService + "getDocument"), certificate, certificate);

            // setup document request information
            List<RetrieveDocumentSetRequestTypeDocumentRequest> requestGetDocument = new List<RetrieveDocumentSetRequestTypeDocumentRequest>();
            requestGetDocument.Add(new RetrieveDocumentSetRequestTypeDocumentRequest
            {
                DocumentUniqueId = documentId,
                RepositoryUniqueId = repositoryId
            });
            string resultData = string.Empty;
            try
            {
                RetrieveDocumentSetResponseType serverResult = client.GetDocument(soapHeader, requestGetDocument.ToArray());
                if (serverResult != null)
                {
                    resultData = string.Format(" Request ID: {0}\n Response status: {1}\n  Transmission Date: {2}\n",
                                              RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId),
                                              serverResult.RegistryResponse.status,
                                              DateTime.Now.ToString());
                    // Only the first document response is used, since exactly one document is
                    // requested.
                    if (serverResult.DocumentResponse != null && serverResult.DocumentResponse[0].Document != null)
                        File.WriteAllBytes(localPath, serverResult.DocumentResponse[0].Document);
                    else if (serverResult.RegistryResponse.RegistryErrorList != null)
                    {
                        string error = string.Format("\nError detail: {0}", serverResult.RegistryResponse.RegistryErrorList.RegistryError[0].codeContext);
                        resultData += error;

                    }
                }
                else
                {
                    resultData += client.SoapMessages.SoapResponse;
                }
            }
            #region   Exception
            catch (System.ServiceModel.FaultException ex)
            {
                System.ServiceModel.FaultException<PCEHRProfile.StandardErrorType> error = ex as System.ServiceModel.FaultException<PCEHRProfile.StandardErrorType>;
                if (error != null && error.Detail != null)
                {
                    resultData = string.Format("Error code: {0}\n More detail:\n", error.Detail.message);
                }
            }
            #endregion   Exception
            string requestFile = string.Format("{0}_GetDocument_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            string responseFile = string.Format("{0}_GetDocument_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            SaveData(client.SoapMessages.SoapRequest, requestFile);
            SaveData(client.SoapMessages.SoapResponse, responseFile);
            return resultData;
        }

        /// <summary>
        /// Asks the service to remove a document and returns its response code and description. The
        /// removal reason is fixed to incorrect identity whatever the caller intends.
        /// </summary>
        public string RemoveDocument(string serialNumberCert, Patient patient, Talmevik.Core.Dal.Staff staff, string OrganisationName, string HPIO, string uriService, string documentID)
        {
            X509Certificate2 certificate = GetCertificate(serialNumberCert);

            if (!ValidateHI(patient.HI.IHINumber)) return string.Empty;

            CommonPcehrHeader soapHeader = CreatePCEHRHeader(staff, OrganisationName, HPIO);
            soapHeader.IhiNumber = patient.HI.IHINumber;
            RemoveDocumentClient client = new RemoveDocumentClient(GetUri(uriService + "removeDocument"), certificate, certificate);
            string resultData = string.Empty;
            try
            {
                Nehta.VendorLibrary.PCEHR.RemoveDocument.removeDocument request = new Nehta.VendorLibrary.PCEHR.RemoveDocument.removeDocument();
                request.documentID = documentID;
                request.reasonForRemoval = Nehta.VendorLibrary.PCEHR.RemoveDocument.removeDocumentReasonForRemoval.IncorrectIdentity;
                Nehta.VendorLibrary.PCEHR.RemoveDocument.removeDocumentResponse serverResult = client.RemoveDocument(soapHeader, request);
                if (serverResult != null)
                {
                    resultData = string.Format(" Request ID: {0}\n Response status code: {1}\n Response status description:{2}\n Transmission Date: {3}\n",
                                      RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId),
                                      serverResult.responseStatus.code,
                                      serverResult.responseStatus.description,
                                      DateTime.Now.ToString());
                }
                else
                {
                    resultData = client.SoapMessages.SoapResponse;

                }
            }
            #region Exception
            catch (FaultException ex)
            {
                FaultException<Nehta.VendorLibrary.PCEHR.RemoveDocument.StandardErrorType> error = ex as FaultException<Nehta.VendorLibrary.PCEHR.RemoveDocument.StandardErrorType>;
                if (error != null && error.Detail != null)
                {
                    resultData = string.Format("Error code: {0}\n More detail:\n", error.Detail.message);
                }
            }
            #endregion Exception

            string requestFile = string.Format("{0}_RemoveDocument_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            string responseFile = string.Format("{0}_RemoveDocument_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            SaveData(client.SoapMessages.SoapRequest, requestFile);
            SaveData(client.SoapMessages.SoapResponse, responseFile);
            return resultData;
        }

        /// <summary>
        /// Reads a CDA package from disk and uploads it as a new document, or as a replacement for
        /// RepDoumentId when isReplace is true. Facility and practice-setting codes are fixed to
        /// general practice. The returned text starts with "Send status:" on a normal response.
        /// </summary>
        public string UploadDocument(string serialNumberCert, Patient patient, Talmevik.Core.Dal.Staff staff, string OrganisationName, string HPIO, string uriService, string DocumentName, string documentTypeID, bool isReplace = false, string RepDoumentId = "")
        {
            X509Certificate2 certificate = GetCertificate(serialNumberCert);

            if (!ValidateHI(patient.HI.IHINumber)) return string.Empty;
            CommonPcehrHeader soapHeader = CreatePCEHRHeader(staff, OrganisationName, HPIO);
            soapHeader.IhiNumber = patient.HI.IHINumber;
            UploadDocumentClient client = new UploadDocumentClient(GetUri(uriService + "uploadDocument"), certificate, certificate);
            // The whole file is read into memory. A missing file throws here, before any request
            // is built.
            byte[] data = File.ReadAllBytes(DocumentName);
            string fileDocumentName = Path.GetFileName(DocumentName);
            ProvideAndRegisterDocumentSetRequestType uploadRequest = null;
            if (isReplace)
                uploadRequest = client.CreateRequestForReplacement(data, documentTypeID, fileDocumentName,
                                                                        HealthcareFacilityTypeCodes.GeneralPractice,
                                                                        PracticeSettingTypes.GeneralPracticeMedicalClinicService, RepDoumentId
                                                                        );
            else
                uploadRequest = client.CreateRequestForNewDocument(data, documentTypeID, fileDocumentName,
                                                                            HealthcareFacilityTypeCodes.GeneralPractice,
                                                                            PracticeSettingTypes.GeneralPracticeMedicalClinicService
                                                                        );
            string resultData = string.Empty;
            try
            {
                DocumentRepository.RegistryResponseType serverResult = client.UploadDocument(soapHeader, uploadRequest);
                if (serverResult != null)
                {
                    // The ebXML status prefix is stripped, so a successful upload shows "Success".
                    // UploadShareSumaryDocument and UploadEventSumaryDocument test for that word.
                    string status = serverResult.status.Replace("urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:", "");
                    resultData = string.Format("Send status: {0}\n Transmission Date: {1}\n", status, DateTime.Now.ToString());
                }
                else
                {
                    resultData = client.SoapMessages.SoapResponse;
                }

            }
            catch (FaultException ex)
            {
                FaultException<PCEHRProfile.StandardErrorType> error = ex as FaultException<PCEHRProfile.StandardErrorType>;
                if (error != null && error.Detail != null)
                {
                    resultData = string.Format("Error code: {0}\n", error.Detail.message);
                }
            }
            string requestFile = string.Format("{0}_UploadDocument_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            string responseFile = string.Format("{0}_UploadDocument_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            SaveData(client.SoapMessages.SoapRequest, requestFile);
            SaveData(client.SoapMessages.SoapResponse, responseFile);
            return resultData;
        }

        /// <summary>
        /// Searches the template service and lists each returned template's metadata. The header's
        /// IHI is cleared because the search is not about a patient.
        /// </summary>
        public string SearchTemplate(string serialNumberCert, Talmevik.Core.Dal.Doctor doctor, string OrganisationName, string HPIO, string templateID, string uriService)
        {
            X509Certificate2 certificate = GetCertificate(serialNumberCert);

            if (!ValidateHPIOHPII(HPIO, doctor.HI.IHINumber)) return string.Empty;
            CommonPcehrHeader soapHeader = CreatePCEHRHeader(doctor, OrganisationName, HPIO);
            // Setting IhiNumber to null keeps the header from carrying a patient identifier.
            soapHeader.IhiNumber = null;
            SearchTemplateClient client = new SearchTemplateClient(GetUri(uriService), certificate, certificate);
            // setup document request information
            string resultData = string.Empty;
            Nehta.VendorLibrary.PCEHR.SearchTemplate.searchTemplate request = new Nehta.VendorLibrary.PCEHR.SearchTemplate.searchTemplate { templateID = string.IsNullOrEmpty(templateID) ? null : templateID };
            //template metadata filtering
            if (string.IsNullOrEmpty(templateID))
            {
                // With no template id, a single metadata filter with name and value "1" is sent in
                // place of the id.
                request.templateMetadata = new Nehta.VendorLibrary.PCEHR.SearchTemplate.templateMetadataTypeMetadata[1];
                Nehta.VendorLibrary.PCEHR.SearchTemplate.templateMetadataTypeMetadata template = new Nehta.VendorLibrary.PCEHR.SearchTemplate.templateMetadataTypeMetadata();
                template.name = "1"; //any value
                template.value = "1"; //any value
                request.templateMetadata[0] = template;
            }


            try
            {
                Nehta.VendorLibrary.PCEHR.SearchTemplate.searchTemplateResponse serverResult = client.SearchTemplate(soapHeader, request);
                if (serverResult != null)
                {
                    string temp = string.Empty;
                    if (serverResult.template != null && serverResult.template.Count() > 0)
                    {
                        // Templates are numbered from 1 in the output, each followed by
                        // tab-separated name and value lines.
                        int index = 0;
                        foreach (Nehta.VendorLibrary.PCEHR.SearchTemplate.searchTemplateResponseTemplate template in serverResult.template)
                        {
                            index++;
                            temp += string.Format("\nTemplate detail {0}\n", index);
                            foreach (Nehta.VendorLibrary.PCEHR.SearchTemplate.templateMetadataTypeMetadata metadata in template.templateMetadata)
                            {
                                temp += string.Format("\t{0}\t{1}\n", metadata.name, metadata.value);
                            }
                        }
                    }
                    resultData = string.Format(" Request ID: {0}\n Response status: {1}\n Transmission Date: {2}\n",
                                              RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId),
                                              (serverResult.responseStatus.code + " - " + serverResult.responseStatus.description),
                                              DateTime.Now.ToString());
                    resultData += temp;
                }
                else
                {
                    resultData = client.SoapMessages.SoapResponse;
                }
            }
            #region Exception
            catch (System.ServiceModel.FaultException ex)
            {
                System.ServiceModel.FaultException<Nehta.VendorLibrary.PCEHR.SearchTemplate.StandardErrorType> error = ex as System.ServiceModel.FaultException<Nehta.VendorLibrary.PCEHR.SearchTemplate.StandardErrorType>;
                if (error != null && error.Detail != null)
                {
                    resultData = string.Format("Error code: {0}\n More detail:\n", error.Detail.message);
                }
            }
            #endregion Exception
            string requestFile = string.Format("{0}_SearchTemplate_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            string responseFile = string.Format("{0}_SearchTemplate_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            SaveData(client.SoapMessages.SoapRequest, requestFile);
            SaveData(client.SoapMessages.SoapResponse, responseFile);
            return resultData;
        }

        /// <summary>
        /// Downloads one template package by id. When the response includes a package and metadata,
        /// the user chooses a folder and the package is written there as a zip named from the
        /// TemplateDescription metadata value.
        /// </summary>
        public string GetTemplate(string serialNumberCert, Talmevik.Core.Dal.Doctor doctor, string OrganisationName, string HPIO, string templateID, string uriService)
        {
            X509Certificate2 certificate = GetCertificate(serialNumberCert);
            if (!ValidateHPIOHPII(HPIO, doctor.HI.IHINumber)) return string.Empty;

            CommonPcehrHeader soapHeader = CreatePCEHRHeader(doctor, OrganisationName, HPIO);
            soapHeader.IhiNumber = null;
            GetTemplateClient client = new GetTemplateClient(GetUri(uriService), certificate, certificate);
            string resultData = string.Empty;
            try
            {
                // The requestor option is fixed to "uc", as the inline note explains.
                Nehta.VendorLibrary.PCEHR.GetTemplate.getTemplate request = new Nehta.VendorLibrary.PCEHR.GetTemplate.getTemplate
                {
                    serviceRequestorOption = ServiceRequestorOption.uc.ToString(), //uc = Upload; d = download, this service doesn't work, return Invalid Input
                    templateID = templateID

                };

                Nehta.VendorLibrary.PCEHR.GetTemplate.getTemplateResponse serverResult = client.GetTemplate(soapHeader, request);
                if (serverResult != null)
                {
                    string temp = string.Empty;
                    string fileName = string.Empty;
                    if (serverResult.template != null && serverResult.template.package != null && serverResult.template.templateMetadata != null)
                    {
                        temp = "\nTemplate detail\n";
                        foreach (Nehta.VendorLibrary.PCEHR.GetTemplate.templateMetadataTypeMetadata metadata in serverResult.template.templateMetadata)
                        {
                            temp += string.Format("\t{0}\t{1}\n", metadata.name, metadata.value);
                            // The last TemplateDescription entry sets the file name. Without one,
                            // the name stays empty.
                            if (metadata.name.Equals("TemplateDescription"))
                            {
                                fileName = string.Format("{0}.zip", metadata.value);
                            }
                        }
                        // The folder dialog opens while the call is in progress. Cancelling it
                        // skips the write and the result is still returned.
                        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                        folderBrowserDialog.Description = string.Format("Select folder to save template {0}", fileName);
                        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            string filePath = string.Format("{0}\\{1}", folderBrowserDialog.SelectedPath, fileName);
                            File.WriteAllBytes(filePath, serverResult.template.package);
                            // Doubled backslashes are collapsed in the displayed path, for example
                            // when the selected folder is a drive root that already ends with "\".
                            temp += string.Format("\nTemplate stored at {0}\n", filePath.Replace(@"\\", @"\"));
                        }

                    }
                    resultData = string.Format(" Request ID: {0}\n Response status: {1}\n Transmission Date: {2}\n",
                                             RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId),
                                             (serverResult.responseStatus.code + "-" + serverResult.responseStatus.description),
                                             DateTime.Now.ToString());
                    resultData += temp;
                }
                else
                {
                    resultData = client.SoapMessages.SoapResponse;
                }
            }
            #region Exception
            catch (System.ServiceModel.FaultException ex)
            {
                System.ServiceModel.FaultException<Nehta.VendorLibrary.PCEHR.GetTemplate.StandardErrorType> error = ex as System.ServiceModel.FaultException<Nehta.VendorLibrary.PCEHR.GetTemplate.StandardErrorType>;
                if (error != null && error.Detail != null)
                {
                    resultData = string.Format("Error code: {0}\n More detail:\n", error.Detail.message);
                }
            }
            #endregion Exception
            string requestFile = string.Format("{0}_GetTemplate_Request.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            string responseFile = string.Format("{0}_GetTemplate_Response.xml", RemoveCharsRequestID(client.SoapMessages.SoapRequestMessageId));
            SaveData(client.SoapMessages.SoapRequest, requestFile);
            SaveData(client.SoapMessages.SoapResponse, responseFile);
            return resultData;
        }
        #endregion Service Factory

        #region Build Document

        /// <summary>
        /// Checks the IHI, opens the shared health summary data form, writes the CDA XML into path
        /// (the executable folder by default), and packages it as a zip of the same base name. It
        /// returns MakePakageDocument's result, or an empty string when the IHI is invalid or the
        /// form is cancelled.
        /// </summary>
        public string CreateShareSumaryDocument3A(string serialNumberCert, Talmevik.Core.Dal.Staff staff, Patient patient, string HPIO, out string documentID, string path = "")
        {
            if (!ValidateHI(patient.HI.IHINumber))
            {
                documentID = string.Empty;
                return string.Empty;
            }
            if (path == "")
                path = AppDomain.CurrentDomain.BaseDirectory;

            // The interactive overload shows the data form. documentID is set by it, and is empty
            // when the form is cancelled.
            string sourceDocumentPath = CreateShareSumaryDocument3A_Max(path, patient, HPIO, out documentID,"");
            if (string.IsNullOrEmpty(sourceDocumentPath))
                return string.Empty;
            string fileName = System.IO.Path.GetFileNameWithoutExtension(sourceDocumentPath);
            // The zip sits next to the XML with the same base name, for example "name.xml" gives
            // "name.zip".
            string pakegeDocument = string.Format("{0}\\{1}.zip", path, fileName);
            return MakePakageDocument(serialNumberCert, sourceDocumentPath, pakegeDocument, staff);
        }

        /// <summary>
        /// Same flow as CreateShareSumaryDocument3A for an event summary. The data form receives
        /// this instance's VisitDate, so set it before calling.
        /// </summary>
        public string CreateEventDocument3A(string serialNumberCert, Talmevik.Core.Dal.Staff staff, Patient patient, string HPIO, out string documentID, string path = "")
        {
            if (!ValidateHI(patient.HI.IHINumber))
            {
                documentID = string.Empty;
                return string.Empty;
            }
            if (path == "")
                path = AppDomain.CurrentDomain.BaseDirectory;

            string sourceDocumentPath = CreateEventDocument3A_Max(path, patient, HPIO, out documentID);
            if (string.IsNullOrEmpty(sourceDocumentPath))
                return string.Empty;
            string fileName = System.IO.Path.GetFileNameWithoutExtension(sourceDocumentPath);
            string pakegeDocument = string.Format("{0}\\{1}.zip", path, fileName);
            return MakePakageDocument(serialNumberCert, sourceDocumentPath, pakegeDocument, staff);
        }


        /// <summary>
        /// Builds a shared health summary package in the temp folder from global settings, then
        /// shows it in the preview form with the shared-summary confirm form. It returns the zip
        /// path only when the preview ends with OK.
        /// </summary>
        public string BuildSharedSummaryDocument(Patient patient, Talmevik.Core.Dal.Staff staff, out string documentID)
        {
            RecallGlobalSetting info = RecallGlobalSetting.Instance;
            Location orgInformation = Helper.GetOrgInformation();
            string serialCert = info.PCEHRCertSerialNumber;
            string HPIO = info.HIService_HPIO;
            string OrganisationName = orgInformation.BusinessAddress.Branch;

            string path = System.IO.Path.GetTempPath();

            string pakegeDocument = CreateShareSumaryDocument3A(serialCert, staff, patient, HPIO, out documentID, path);
            if (string.IsNullOrEmpty(pakegeDocument))
                return string.Empty;
            // The confirm form is handed to the preview, and the preview decides whether the user
            // approved.
            frmConfirmSendDocument confirmForm = new frmConfirmSendDocument();
            frmPreview frmPreview = new frmPreview { PathZipFile = pakegeDocument, ConfirmForm = confirmForm, IsSHS = true };
            if (frmPreview.ShowDialog() != DialogResult.OK)
                return string.Empty;
            return pakegeDocument;

        }

        /// <summary>
        /// Event summary counterpart of BuildSharedSummaryDocument, using the event confirm form
        /// and IsSHS set to false.
        /// </summary>
        public string BuildEventSummaryDocument(Patient patient, Talmevik.Core.Dal.Staff staff, out string documentID)
        {
            RecallGlobalSetting info = RecallGlobalSetting.Instance;
            Location orgInformation = Helper.GetOrgInformation();
            string serialCert = info.PCEHRCertSerialNumber;
            string HPIO = info.HIService_HPIO;
            string OrganisationName = orgInformation.BusinessAddress.Branch;

            string path = System.IO.Path.GetTempPath();

            string pakegeDocument = CreateEventDocument3A(serialCert, staff, patient, HPIO, out documentID, path);
            if (string.IsNullOrEmpty(pakegeDocument))
                return string.Empty;
            frmConfirmSendEventDocument confirmForm = new frmConfirmSendEventDocument();
            frmPreview frmPreview = new frmPreview { IsSHS = false, PathZipFile = pakegeDocument, ConfirmForm = confirmForm };
            if (frmPreview.ShowDialog() != DialogResult.OK)
                return string.Empty;
            return pakegeDocument;

        }

        /// <summary>
        /// Gains access to the patient's record and then uploads the package at fileName as a
        /// shared health summary. message receives the upload text or the reason for stopping. It
        /// returns true only when the upload text contains "SUCCESS" in any case.
        /// </summary>
        public bool UploadShareSumaryDocument(Patient patient, Talmevik.Core.Dal.Staff staff, string fileName, out string message)
        {
            Helper helper =  new Helper();
            RecallGlobalSetting info = RecallGlobalSetting.Instance;
            Location orgInformation = Helper.GetOrgInformation();
            string serialCert = info.PCEHRCertSerialNumber;

            string HPIO = info.HIService_HPIO;
            string OrganisationName = orgInformation.BusinessAddress.Branch;

            //First of All, gain PCEHR Asscess return Sucessfully
            
            PcehrServiceResult result = Helper.GainAccessDocument(patient, staff, false);


            // Only AccessCodeFail, Error and NetworkFail block the upload. Success, ExistWithCode
            // and NotExist all go on to upload.
            switch (result)
            {

                case PcehrServiceResult.AccessCodeFail:
                case PcehrServiceResult.Error:
                case PcehrServiceResult.NetworkFail:
                    message = "Cannot upload document for this patient. Gain Access is failed.";
                    return false;
            }

            // A missing file is checked after gaining access, so access prompts may appear even
            // when nothing will be uploaded.
            if (System.IO.File.Exists(fileName))
            {

                // The base URI from settings is passed, and UploadDocument appends the endpoint
                // name. The type id passed here differs from the one used for event summaries.
                string temp = helper.UploadDocument(serialCert, patient, staff, OrganisationName, HPIO, info.PCEHRURI, fileName, "1.2.36.1.2001.1006.1.16565.6");
                message = temp;
                // Success is detected by the word in the returned text, since UploadDocument
                // reports the stripped ebXML status.
                if (temp.ToUpper().Contains("SUCCESS"))
                {
                    return true;
                }
                return false;
            }
            message = "Document is not found to upload.";
            return false;
        }

        /// <summary>
        /// Event summary counterpart of UploadShareSumaryDocument, differing only in the document
        /// type id passed to UploadDocument.
        /// </summary>
        public bool UploadEventSumaryDocument(Patient patient, Talmevik.Core.Dal.Staff staff, string fileName, out string message)
        {
            Helper helper = new Helper();
            RecallGlobalSetting info = RecallGlobalSetting.Instance;
            Location orgInformation = Helper.GetOrgInformation();
            string serialCert = info.PCEHRCertSerialNumber;

            string HPIO = info.HIService_HPIO;
            string OrganisationName = orgInformation.BusinessAddress.Branch;

            PcehrServiceResult result = Helper.GainAccessDocument(patient, staff, false);


            switch (result)
            {

                case PcehrServiceResult.AccessCodeFail:
                case PcehrServiceResult.Error:
                case PcehrServiceResult.NetworkFail:
                    message = "Cannot upload document for this patient. Gain Access is failed.";
                    return false;
            }
            if (System.IO.File.Exists(fileName))
            {
                // Same base URI and success test as the shared summary upload.
                string temp = helper.UploadDocument(serialCert, patient, staff, OrganisationName, HPIO, info.PCEHRURI, fileName, "1.2.36.1.2001.1006.1.16473.10");
                message = temp;
                if (temp.ToUpper().Contains("SUCCESS"))
                {
                    return true;
                }

                return false;
            }
            message = "Document is not found to upload.";
            return false;
        }

        /// <summary>
        /// The outcome depends only on ValidateHI for the patient's IHI, which shows its own
        /// warning. The settings read before it do not affect the result.
        /// </summary>
        public bool CanBuildDocument(Patient patient, Talmevik.Core.Dal.Staff staff)
        {

            RecallGlobalSetting info = RecallGlobalSetting.Instance;
            Location orgInformation = Helper.GetOrgInformation();
            string HPIO = info.HIService_HPIO;
            string OrganisationName = orgInformation.BusinessAddress.Branch;
            string path = System.IO.Path.GetTempPath();
            if (!ValidateHI(patient.HI.IHINumber))
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Non-interactive build: the caller supplies the SendDocument and file name, the XML is
        /// written to the temp folder and packaged as a zip beside it. It returns the package
        /// result, or an empty string when no XML file was produced.
        /// </summary>
        public string BuildSharedSummaryDocument(Talmevik.Core.Dal.Staff staff, Patient patient, SendDocument document, string documentName, out string documentID)
        {

            var setting = RecallGlobalSetting.Instance;
            var orgInfo = GetOrgInformation();
            var serialNumberCert = setting.PCEHRCertSerialNumber;
            var HPIO = setting.HIService_HPIO;
            var organisationName = orgInfo.BusinessAddress.Branch;

            var path = Path.GetTempPath();

            var sourceDocumentPath = CreateShareSumaryDocument3A_Max(path, patient, HPIO, document, documentName, out documentID);
            if (string.IsNullOrEmpty(sourceDocumentPath))
                return string.Empty;
            var fileName = Path.GetFileNameWithoutExtension(sourceDocumentPath);
            var pakegeDocument = Path.Combine(path, string.Format("{0}.zip", fileName));
            var zipPackage = MakePakageDocument(serialNumberCert, sourceDocumentPath, pakegeDocument, staff);
            return zipPackage;
        }

        /// <summary>
        /// Non-interactive event summary build. isReplace goes to the event creator, so that
        /// creator can produce a replacement document.
        /// </summary>
        public string BuildEventSummaryDocument(Talmevik.Core.Dal.Staff staff, Patient patient, SendDocument document, string documentName, out string documentID, bool isReplace = false)
        {
            var setting = RecallGlobalSetting.Instance;
            var orgInfo = GetOrgInformation();
            var serialNumberCert = setting.PCEHRCertSerialNumber;
            var HPIO = setting.HIService_HPIO;
            var organisationName = orgInfo.BusinessAddress.Branch;

            var path = Path.GetTempPath();
            // The acting staff is stored on the supplied document before generation, which changes
            // the caller's SendDocument object.
            document.Staff = staff;

            var sourceDocumentPath = CreateEventDocument3A_Max(path, patient, HPIO, document, documentName, out documentID, string.Empty, isReplace);
            if (string.IsNullOrEmpty(sourceDocumentPath))
                return string.Empty;
            var fileName = Path.GetFileNameWithoutExtension(sourceDocumentPath);
            var pakegeDocument = Path.Combine(path, string.Format("{0}.zip", fileName));
            var zipPackage = MakePakageDocument(serialNumberCert, sourceDocumentPath, pakegeDocument, staff);


            return zipPackage;
        }
        #endregion Build Document
        #region Review and Confirm

        /// <summary>
        /// Opens the preview for an existing package with the confirm form that matches the
        /// document kind. It returns true only when the preview closes with OK. An empty path
        /// returns false without showing anything.
        /// </summary>
        public bool ReviewAndConfirm(string documentFilePath, bool isEventDocument = false)
        {
            if (string.IsNullOrEmpty(documentFilePath))
                return false;
            Form confirmForm = null;
            if (isEventDocument)
                confirmForm = new frmConfirmSendEventDocument();
            else
                confirmForm = new frmConfirmSendDocument();
            // IsSHS is the inverse of isEventDocument, which keeps the preview and the confirm
            // form on the same document kind.
            frmPreview frmPreview = new frmPreview { IsSHS = !isEventDocument, PathZipFile = documentFilePath, ConfirmForm = confirmForm };
            if (frmPreview.ShowDialog() != DialogResult.OK)
                return false;
            return true;
        }
        #endregion Review and Confirm
        #region Create Document

        /// <summary>
        /// Writes a minimally populated shared health summary to a fixed file name in path and
        /// returns that path. The creator receives only the path.
        /// </summary>
        private string CreateShareSumaryDocument3A_Min(string path, Doctor doctor, Patient patient, string HPIO)
        {
            string sourceDocumentPath = string.Format("{0}\\SharedHealthSummary3A_Min.xml", path);
            ShareSumaryDocumentCreator createCDADocument = new ShareSumaryDocumentCreator();
            createCDADocument.MinPopulatedSharedHealthSummary(sourceDocumentPath);
            return sourceDocumentPath;
        }

        /// <summary>
        /// Generates a fully populated shared health summary from the supplied document into
        /// path/documentName.xml. documentID is read from the creator after generation. The file
        /// must exist afterwards, or empty values are returned.
        /// </summary>
        private string CreateShareSumaryDocument3A_Max(string path, Patient patient, string HPIO, SendDocument document, string documentName, out string documentID, string level = "")
        {

            ShareSumaryDocumentCreator createCDADocument = new ShareSumaryDocumentCreator();
            createCDADocument.Document = document;
            string sourceDocumentPath = Path.Combine(path, string.Format("{0}.xml", documentName));
            // OutputFolderPath is static, so it is shared by every ShareSumaryDocumentCreator. The
            // last caller's folder applies to all of them.
            ShareSumaryDocumentCreator.OutputFolderPath = path;

            createCDADocument.MaxPopulatedSharedHealthSummary(sourceDocumentPath);
            // A missing file after generation is treated as failure, and no exception from the
            // creator is caught here.
            if (!File.Exists(sourceDocumentPath))
            {
                documentID = string.Empty;
                return string.Empty;
            }
            var serverDocumentPath = sourceDocumentPath;
            documentID = createCDADocument.DocumentID;
            // Levels "1B" and "2" both produce a "_1B" variant through LevelsGenerator and return
            // that path. The default empty level returns the generated XML itself.
            switch (level)
            {
                case "1B":
                    serverDocumentPath = sourceDocumentPath.Replace("_3A_MAX", "_1B");
                    // When the name has no "_3A_MAX" part, "_1B" is inserted before ".xml", so
                    // "Summary.xml" becomes "Summary_1B.xml".
                    if (serverDocumentPath.Equals(sourceDocumentPath))
                        serverDocumentPath = sourceDocumentPath.Replace(".xml", "_1B.xml");
                    LevelsGenerator.Generate1B(sourceDocumentPath, serverDocumentPath);
                    break;
                case "2":
                    serverDocumentPath = sourceDocumentPath.Replace("_3A_MAX", "_1B");
                    if (serverDocumentPath.Equals(sourceDocumentPath))
                        serverDocumentPath = sourceDocumentPath.Replace(".xml", "_1B.xml");
                    LevelsGenerator.Generate1B(sourceDocumentPath, serverDocumentPath);
                    break;


            }

            return serverDocumentPath;
        }

        /// <summary>
        /// Interactive variant: a data form collects the summary, seeded with the patient and HPIO.
        /// The form's DocumentName, a timestamped "SharedHealthSummary_" name, becomes the XML file
        /// name in path.
        /// </summary>
        private string CreateShareSumaryDocument3A_Max(string path, Patient patient, string HPIO, out string documentID, string level = "")
        {
            frmSummaryData frmData = new frmSummaryData
            {
                IsEventData = false,
                Doc = new SendDocument
                {
                    Patient = patient,
                    HPIO = HPIO
                }
            };
            frmData.Text = "Shared Health Summary data";
            frmData.DocumentName = string.Format("SharedHealthSummary_{0}", DateTime.Now.ToString("yyyyMMddHHmmssttt"));
            // Cancelling the form returns empty values before any creator runs.
            if (frmData.ShowDialog() != DialogResult.OK)
            {
                documentID = string.Empty;
                return string.Empty;
            }

            ShareSumaryDocumentCreator createCDADocument = new ShareSumaryDocumentCreator();




            createCDADocument.Document = frmData.Doc;
            string sourceDocumentPath = string.Format("{0}\\{1}.xml", path, frmData.DocumentName);
            ShareSumaryDocumentCreator.OutputFolderPath = path;

            createCDADocument.MaxPopulatedSharedHealthSummary(sourceDocumentPath);
            if (!File.Exists(sourceDocumentPath))
            {
                documentID = string.Empty;
                return string.Empty;
            }
            var serverDocumentPath = sourceDocumentPath;
            documentID = createCDADocument.DocumentID;
            switch (level)
            {
                case "1B":
                    serverDocumentPath = sourceDocumentPath.Replace("_3A_MAX", "_1B");
                    if (serverDocumentPath.Equals(sourceDocumentPath))
                        serverDocumentPath = sourceDocumentPath.Replace(".xml", "_1B.xml");
                    LevelsGenerator.Generate1B(sourceDocumentPath, serverDocumentPath);
                    break;
                case "2":
                    serverDocumentPath = sourceDocumentPath.Replace("_3A_MAX", "_1B");
                    if (serverDocumentPath.Equals(sourceDocumentPath))
                        serverDocumentPath = sourceDocumentPath.Replace(".xml", "_1B.xml");
                    LevelsGenerator.Generate1B(sourceDocumentPath, serverDocumentPath);
                    break;


            }

            return serverDocumentPath;

        }
        /// <summary>
        /// Writes a minimally populated event summary to a fixed file name in path and returns that
        /// path. It also sets the shared static output folder.
        /// </summary>
        private string CreateEventDocument3A_Min(string path, Patient patient, string HPIO)
        {
            EventDocumentCreator createCDADocument = new EventDocumentCreator();
            string sourceDocumentPath = string.Format("{0}\\EventDocument3A_Min.xml", path);
            EventDocumentCreator.OutputFolderPath = path;

            createCDADocument.MinPopulatedEventSummary(sourceDocumentPath);
            return sourceDocumentPath;
        }

        /// <summary>
        /// Event summary counterpart of the document-based shared summary builder. isReplace goes
        /// to MaxPopulatedEventSummary, and the level handling is the same.
        /// </summary>
        private string CreateEventDocument3A_Max(string path, Patient patient, string HPIO, SendDocument document, string documentName, out string documentID, string level = "", bool isReplace = false)
        {
            EventDocumentCreator createCDADocument = new EventDocumentCreator();

            createCDADocument.Document = document;
            string sourceDocumentPath = Path.Combine(path, string.Format("{0}.xml", documentName));
            EventDocumentCreator.OutputFolderPath = path;

            createCDADocument.MaxPopulatedEventSummary(sourceDocumentPath,isReplace);
            if (!File.Exists(sourceDocumentPath))
            {
                documentID = string.Empty;
                return string.Empty;
            }
            var serverDocumentPath = sourceDocumentPath;
            documentID = createCDADocument.DocumentID;
            switch (level)
            {
                case "1B":
                    serverDocumentPath = sourceDocumentPath.Replace("_3A_MAX", "_1B");
                    if (serverDocumentPath.Equals(sourceDocumentPath))
                        serverDocumentPath = sourceDocumentPath.Replace(".xml", "_1B.xml");
                    LevelsGenerator.Generate1B(sourceDocumentPath, serverDocumentPath);
                    break;
                case "2":
                    serverDocumentPath = sourceDocumentPath.Replace("_3A_MAX", "_1B");
                    if (serverDocumentPath.Equals(sourceDocumentPath))
                        serverDocumentPath = sourceDocumentPath.Replace(".xml", "_1B.xml");
                    LevelsGenerator.Generate1B(sourceDocumentPath, serverDocumentPath);
                    break;


            }

            return serverDocumentPath;
        }

        /// <summary>
        /// Interactive event summary: the data form is seeded with patient, HPIO and this
        /// instance's VisitDate, and its document is generated as a new, non-replacement summary.
        /// </summary>
        private string CreateEventDocument3A_Max(string path, Patient patient, string HPIO, out string documentID, string level = "")
        {
            frmSummaryData frmData = new frmSummaryData
            {
                IsEventData = true,
                Doc = new SendDocument
                {
                    Patient = patient,
                    HPIO = HPIO,
                    VisitDate = this.VisitDate
                }
            };
            frmData.Text = "Event summary data";
            frmData.DocumentName = string.Format("EventSummary_{0}", DateTime.Now.ToString("yyyyMMddHHmmssttt"));
            if (frmData.ShowDialog() != DialogResult.OK)
            {
                documentID = string.Empty;
                return string.Empty;
            }
            var createCDADocument = new EventDocumentCreator();
            createCDADocument.Document = frmData.Doc;
            string sourceDocumentPath = Path.Combine(path, string.Format("{0}.xml", frmData.DocumentName));
            EventDocumentCreator.OutputFolderPath = path;

            createCDADocument.MaxPopulatedEventSummary(sourceDocumentPath, false);
            if (!File.Exists(sourceDocumentPath))
            {
                documentID = string.Empty;
                return string.Empty;
            }
            var serverDocumentPath = sourceDocumentPath;
            documentID = createCDADocument.DocumentID;
            switch (level)
            {
                case "1B":
                    serverDocumentPath = sourceDocumentPath.Replace("_3A_MAX", "_1B");
                    if (serverDocumentPath.Equals(sourceDocumentPath))
                        serverDocumentPath = sourceDocumentPath.Replace(".xml", "_1B.xml");
                    LevelsGenerator.Generate1B(sourceDocumentPath, serverDocumentPath);
                    break;
                case "2":
                    serverDocumentPath = sourceDocumentPath.Replace("_3A_MAX", "_1B");
                    if (serverDocumentPath.Equals(sourceDocumentPath))
                        serverDocumentPath = sourceDocumentPath.Replace(".xml", "_1B.xml");
                    LevelsGenerator.Generate1B(sourceDocumentPath, serverDocumentPath);
                    break;


            }

            return serverDocumentPath;
        }

        /// <summary>
        /// Writes a minimally populated specialist letter sample for the given doctor, patient and
        /// HPIO to a fixed file name in path. It also sets that creator's static output folder.
        /// </summary>
        private string CreateSpecialistLetterDocument3A_Min(string path, Doctor doctor, Patient patient, string HPIO)
        {
            SpecialistLetterDocumentCreator createCDADocument = new SpecialistLetterDocumentCreator();
            createCDADocument.Doctor = doctor;
            createCDADocument.Patient = patient;
            createCDADocument.HPIO = HPIO;

            string sourceDocumentPath = string.Format("{0}\\SpecialistLetterDocument3A_Min.xml", path);
            SpecialistLetterDocumentCreator.OutputFolderPath = path;
            createCDADocument.MinPopulatedSpecialistLetterSample(sourceDocumentPath);
            return sourceDocumentPath;
        }

        /// <summary>
        /// Packages the CDA XML at sourceDocumentPath into desDocumentPath using the certificate
        /// serial and acting staff, and returns BuildPackage's result. Callers treat that result as
        /// the package path, and an empty value as failure.
        /// </summary>
        private string MakePakageDocument(string serialNumberCert, string sourceDocumentPath, string desDocumentPath, Talmevik.Core.Dal.Staff staff)
        {
            DocumentPackageCreator createCDAPackage = new DocumentPackageCreator(serialNumberCert, staff);
            string result = createCDAPackage.BuildPackage(sourceDocumentPath, desDocumentPath);

            return result;

        }

        #endregion Create Document
    }
}
