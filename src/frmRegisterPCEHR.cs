/*
 * A docked window for registering a consumer for a My eHealth Record. The caller sets
 * RegistrationInfo first. On load the window binds RegistrationInfo.Patient to the read-only
 * consumer fields and fills the two combos. It also uses the patient's age to decide whether the
 * Authorised Representative section is shown. On Submit, FillData copies every control's state
 * into RegistrationInfo, and IsAllDataValid then runs its checks in a fixed order, stopping at the
 * first failure with a message box. Only then is RegistrationInfo sent through
 * Helper.RegisterPCEHR. Each Yes/No consent pair is kept mutually exclusive by its own
 * CheckedChanged handler, and the Past MBS/PBS pairs are tied to the future MBS/PBS answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talmevik.Core.Dal;
using ClinNet.DAL;
using Talmevik.Core.Gui;
using WeifenLuo.WinFormsUI.Docking;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Data.Objects;
using Nehta.VendorLibrary.PCEHR.RegisterPCEHR;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Nehta.VendorLibrary.Common;
using System.Xml.Serialization;
using Talmevik.Core.Setting;

namespace PCEHR.Adaptor
{
    public partial class frmRegisterPCEHR : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region Public Events

        /// <summary>
        /// Signature for OnValidate: a handler returns false to stop the submit.
        /// </summary>
        public delegate bool VaidateEventHandler(object sender, System.EventArgs e);

        public Action<PcehrRegistrationInfo> RefreshAuthorisedRepresentative;

        /// <summary>
        /// Raised near the end of IsAllDataValid, after the built-in checks and before the terms
        /// checkbox. With several subscribers, only the last handler's return value is tested,
        /// because that is how a multicast delegate returns.
        /// </summary>
        public event VaidateEventHandler OnValidate;
        /// <summary>
        /// Raised with null event args after the service reply contains "SUCCESS", just before the
        /// window closes with DialogResult.OK.
        /// </summary>
        public event EventHandler OnSubmitSuccessfull;
        /// <summary>
        /// Raised with null event args when the reply is null, empty or lacks "SUCCESS".
        /// </summary>
        public event EventHandler OnSubmitFail;

        #endregion

        #region Public Properties

        /// <summary>
        /// Shared state for the whole window. Load reads Patient from it, FillData writes the UI
        /// state into it, and Submit sends it. FillData and IsAllDataValid dereference it and its
        /// Patient without checks, so both must be set before Submit.
        /// </summary>
        public PcehrRegistrationInfo RegistrationInfo { get; set; }

        public string Result { get; set; }

        private static List<KeyValuePair<string, string>> _indigenousStatus;
        /// <summary>
        /// Codes for the consumer's indigenous status, keyed by the string form of Patient.ATSI.
        /// SetConsumerDataSource looks the text up by key with First, which throws
        /// InvalidOperationException for a nonzero ATSI that is not 1, 2, 3, 4 or 9.
        /// </summary>
        public static List<KeyValuePair<string, string>> IndigenousStatus
        {
            get
            {
                // Built on first access and, being static, shared by every instance of the window.
                if (_indigenousStatus == null) _indigenousStatus = new List<KeyValuePair<string, string>>
	                                                                {
	                                                                    new KeyValuePair<string, string>("1",
	                                                                                                     "Aboriginal but not Torres Strait Islander origin"),
	                                                                    new KeyValuePair<string, string>("2",
	                                                                                                     "Torres Strait Islander but not Aboriginal origin"),
	                                                                    new KeyValuePair<string, string>("3",
	                                                                                                     "Both Aboriginal and Torres Strait Islander origin"),
	                                                                    new KeyValuePair<string, string>("4",
	                                                                                                     "Neither Aboriginal nor Torres Strait Islander origin"),
	                                                                    new KeyValuePair<string, string>("9",
	                                                                                                     "Not stated/inadequately described")
	                                                                };
                return _indigenousStatus;
            }
        }

        /// <summary>
        /// Keys are strings. FillData compares them as "1" and "4", while the ValueChanged handler
        /// and IsAllDataValid parse them as int. Key "2" is not offered.
        /// </summary>
        private static List<KeyValuePair<string, string>> _responseTypes;
        /// <summary>
        /// Response types: None = 0, Email = 1, Response = 3, SMS = 4.
        /// </summary>
        public static List<KeyValuePair<string, string>> ResponseTypes
        {
            get
            {
                if (_responseTypes == null)
                    _responseTypes = new List<KeyValuePair<string, string>>
                                     {
                                         new KeyValuePair<string, string>("0", "None"),
                                         new KeyValuePair<string, string>("1", "Email"),
                                         new KeyValuePair<string, string>("3", "Response"),
                                         new KeyValuePair<string, string>("4", "Sms")
                                     };
                return _responseTypes;
            }
        }

        private static List<KeyValuePair<string, string>> _responseMethods;
        /// <summary>
        /// Identity verification choices, keys "1" to "10". No item is preselected, so
        /// IsAllDataValid rejects a submit until one is chosen.
        /// </summary>
        public static List<KeyValuePair<string, string>> ResponseMethods
        {
            get
            {
                if (_responseMethods == null)
                    _responseMethods = new List<KeyValuePair<string, string>>
                                       {
                                           new KeyValuePair<string, string>("1",
                                                        "Attending third or more consultation and Medicare/DVA card"),
                                           new KeyValuePair<string, string>("2",
                                                        "Attending hospital with their clinical referral and Medicare/DVA card"),
                                           new KeyValuePair<string, string>("3",
                                                        "Attending emergency department with PHOTO ID with Medicare/DVA card"),
                                           new KeyValuePair<string, string>("4",
                                                        "Having prescriptions filled on three or more occasions in the past year and Medicare/DVA card"),
                                           new KeyValuePair<string, string>("5",
                                                        "Enrolled and attending Aboriginal Medical Service and Medicare/DVA card"),
                                           new KeyValuePair<string, string>("6",
                                                        "Attending third or more consultation and has a My eHealth Record"),
                                           new KeyValuePair<string, string>("7",
                                                        "Identity verified by referee consistent with My eHealth Record requirements"),
                                           new KeyValuePair<string, string>("8",
                                                        "Resident of Aged Care facility and Medicare/DVA card"),
                                           new KeyValuePair<string, string>("9",
                                                        "100pts of documentary evidence consistent with PCEHR Consumer Identity Framework"),
                                           new KeyValuePair<string, string>("10",
                                                        "Other criteria approved by the System Operator")
                                       };
                return _responseMethods;
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Only builds the controls. Binding waits for Load, so RegistrationInfo can be assigned
        /// between construction and showing.
        /// </summary>
        public frmRegisterPCEHR()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handles

        private void frmRegisterPCEHR_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            //For preventing exception on designer
            if (Application.ExecutablePath.EndsWith(@"devenv.exe"))
                return;

            // Must run before the age check below, which inspects patientBindingSource.DataSource.
            SetConsumerDataSource();
            // The designer sets ValueMember to "Key" and DisplayMember to "Value", so the combo's
            // Value is the string key, such as "1".
            InitComboboxDataSource(cmbResponseType, ResponseTypes);
            // Selects "None", which raises ValueChanged and hides the phone/email box until Email
            // or SMS is picked.
            cmbResponseType.SelectedIndex = 0;

            InitComboboxDataSource(cmbResponseMethod, ResponseMethods);

            // When RegistrationInfo was null, DataSource is still the designer's typeof(Patient),
            // so this test fails and the representative section is hidden.
            if (patientBindingSource.DataSource is Patient)
            {
                if ((patientBindingSource.DataSource as Patient).Dob != null)
                {
                    // The age in years, from the date of birth to the current UTC time, drives all
                    // the representative rules here and in IsAllDataValid.
                    int age = Helper.GetYearOlds((patientBindingSource.DataSource as Patient).Dob.Value,
                                        DateTime.UtcNow);
                    // Under Helper.ChildAge a representative is required, so the box is ticked and
                    // then locked by the next block.
                    chkRepresentive.Checked = age < Helper.ChildAge;

                    if (chkRepresentive.Checked)
                    {
                        chkRepresentive.Enabled = false;
                    }

                    // At or above Helper.AdultAge the box is locked in whatever state the line
                    // above gave it. Between the two limits the user may toggle it.
                    if (age >= Helper.AdultAge)
                    {
                        chkRepresentive.Enabled = false;
                    }

                    // Later toggles keep this in step through chkRepresentive_CheckedChanged.
                    grbAuthorisedRepresentative.Visible = chkRepresentive.Checked;
                }
                else
                {
                    // Without a date of birth no age rule applies. The box stays enabled and
                    // unticked, and the section stays hidden until ticked.
                    grbAuthorisedRepresentative.Visible = false;
                }
            }
            else
            {
                grbAuthorisedRepresentative.Visible = false;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Must come before validation, because IsAllDataValid reads AuthorisedRepresentative
            // and isParentalAssertion, which only FillData sets from the controls.
            FillData();

            if (!IsAllDataValid())
            {
                Cursor = Cursors.Default;
                return;
            }

            Helper helper = new Helper();
            RecallGlobalSetting setting = RecallGlobalSetting.Instance;
            var org = Helper.GetOrgInformation();
            // The serial number of the client certificate used for the call, read from the global
            // settings.
            string clientCert = setting.PCEHRCertSerialNumber;
            string hpio = setting.HIService_HPIO;
            string orgName = org.BusinessAddress.Branch;
            // The setting is joined directly with "registerPCEHR", so it must end with a
            // separator. For example, a base ending in "/svc/" gives ".../svc/registerPCEHR".
            string registerUri = string.Format(@"{0}registerPCEHR", setting.PCEHRURI);

            // Sends the RegistrationInfo that FillData just completed and returns the reply as
            // text.
            var response = helper.RegisterPCEHR(clientCert, registerUri, RegistrationInfo);

            // Success is judged only by a case-sensitive search for "SUCCESS" in the reply text.
            if (!string.IsNullOrEmpty(response) && response.Contains("SUCCESS"))
            {
                if (OnSubmitSuccessfull != null)
                    OnSubmitSuccessfull(this, null);

                // Set before Close so that a caller waiting on ShowDialog receives OK.
                DialogResult = DialogResult.OK;
                Cursor = Cursors.Default;
                Close();
            }
            else
            {
                // On a modal window, setting DialogResult hides it and the caller sees Abort.
                // Shown non-modally, the window stays open so the user can correct and resubmit.
                DialogResult = DialogResult.Abort;
                if (OnSubmitFail != null)
                    OnSubmitFail(this, null);
            }
            Cursor = Cursors.Default;
        }

        private void cmbResponseType_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged can fire while the data source is being assigned, before any value
            // exists.
            if (cmbResponseType == null || cmbResponseType.Value == null) return;

            // "1" (Email) and "4" (Sms) share one text box, and only the label changes. Example:
            // choosing Sms shows the box labelled "Phone number", and FillData then sends its text
            // as Phone.
            if (int.Parse(cmbResponseType.Value.ToString()) == 1)
            {
                lblPhoneOrEmail.Visible = true;
                txtPhoneOrEmail.Visible = true;
                lblPhoneOrEmail.Text = "Email";
            }
            else if (int.Parse(cmbResponseType.Value.ToString()) == 4)
            {
                lblPhoneOrEmail.Visible = true;
                txtPhoneOrEmail.Visible = true;
                lblPhoneOrEmail.Text = "Phone number";
            }
            else
            {
                // For "None" and "Response" no contact detail is collected.
                lblPhoneOrEmail.Visible = false;
                txtPhoneOrEmail.Visible = false;
            }
        }

        #endregion

        #region btnCancel_Click

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives btnCancel DialogResult.Cancel. Setting it here as well keeps
            // Cancel as the result when the window is closed non-modally.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Called on Load and again by Refresh. It rebinds the same Patient object and does not
        /// reload it from the store. It does nothing while RegistrationInfo is null.
        /// </summary>
        private void SetConsumerDataSource()
        {
            if (RegistrationInfo == null) return;
            patientBindingSource.DataSource = RegistrationInfo.Patient;

            // Both a null ATSI and 0 show the "9" text. Example: ATSI 2 looks up key "2" and shows
            // "Torres Strait Islander but not Aboriginal origin".
            if (RegistrationInfo.Patient.ATSI != null && RegistrationInfo.Patient.ATSI.Value != 0)
                txtIndigenous.Text =
                    IndigenousStatus.First(k => k.Key == RegistrationInfo.Patient.ATSI.Value.ToString()).Value;
            else
                txtIndigenous.Text = IndigenousStatus.First(k => k.Key == "9").Value;
        }

        /// <summary>
        /// Only assigns the list. The display and value members come from the designer.
        /// </summary>
        private void InitComboboxDataSource(UltraComboEditor currentCombo,
            List<KeyValuePair<string, string>> dataSource)
        {
            currentCombo.DataSource = dataSource;
        }

        /// <summary>
        /// Rebuilds every outgoing field from the controls on each submit, so repeated attempts
        /// never keep stale consent objects.
        /// </summary>
        private void FillData()
        {
            // When ATSI is null or 0 (both shown as "Not stated"), "9" is sent, which is the "Not stated"
            // key in IndigenousStatus.
            RegistrationInfo.IndigenousStatus =
                RegistrationInfo.Patient.ATSI.HasValue && RegistrationInfo.Patient.ATSI.Value != 0 ? RegistrationInfo.Patient.ATSI.Value.ToString() : "9";

            // The string key of the selected item, or null when nothing is selected.
            RegistrationInfo.ResponseType = (string)cmbResponseType.Value;
            RegistrationInfo.ResponseMethod = (string)cmbResponseMethod.Value;

            // A ticked representative box is sent as a parental declaration.
            RegistrationInfo.IsParentalDeclaration = chkRepresentive.Checked;
            RegistrationInfo.isParentalAssertion = chkParentalAssertion.Checked;

            if (chkRepresentive.Checked)
            {
                // Before Find Representive is used, DataSource is still the designer's
                // typeof(Patient). The cast then gives null, which IsAllDataValid reports as a
                // missing representative.
                RegistrationInfo.AuthorisedRepresentative = authorisedRepresentativeBindingSource.DataSource as Patient;
            }
            else
            {
                // An unticked box drops any representative found earlier, even though the hidden
                // section may still show it.
                RegistrationInfo.AuthorisedRepresentative = null;
            }


            // HPIO and organisation name are read fresh from settings and the organisation record
            // on every submit.
            RecallGlobalSetting globalSetting = RecallGlobalSetting.Instance;
            var org = Helper.GetOrgInformation();

            RegistrationInfo.HPIO = globalSetting.HIService_HPIO;
            RegistrationInfo.OrganizationName = org.BusinessAddress.Branch;

            // Only types "1" and "4" write contact details. For "0" and "3", Phone and Email keep
            // whatever RegistrationInfo already held.
            if (((string)cmbResponseType.Value) == "1")
            {
                RegistrationInfo.Phone = string.Empty;
                RegistrationInfo.Email = txtPhoneOrEmail.Text;
            }
            else if (((string)cmbResponseType.Value) == "4")
            {
                RegistrationInfo.Email = string.Empty;
                RegistrationInfo.Phone = txtPhoneOrEmail.Text;
            }

            // Each of the six consent documents is sent as ConsentGiven only when its Yes box is
            // ticked. A pair with neither box ticked would map to ConsentNotGiven, but
            // ValidateComsentStatus blocks the submit in that case.
            RegistrationInfo.MBSStatus = new registerPCEHRAssertionsDocument();
            RegistrationInfo.MBSStatus.type = registerPCEHRAssertionsDocumentType.MBS;
            RegistrationInfo.MBSStatus.status = chkMBSYes.Checked
                                                    ? registerPCEHRAssertionsDocumentStatus.ConsentGiven
                                                    : registerPCEHRAssertionsDocumentStatus.ConsentNotGiven;

            // Past MBS is sent with the MBSPastAssimilation type. Its Yes box can only be ticked
            // while future MBS is not answered No.
            RegistrationInfo.PastMBSStatus = new registerPCEHRAssertionsDocument();
            RegistrationInfo.PastMBSStatus.type = registerPCEHRAssertionsDocumentType.MBSPastAssimilation;
            RegistrationInfo.PastMBSStatus.status = chkPastMBSYes.Checked
                                                        ? registerPCEHRAssertionsDocumentStatus.ConsentGiven
                                                        : registerPCEHRAssertionsDocumentStatus.ConsentNotGiven;

            RegistrationInfo.PBSStatus = new registerPCEHRAssertionsDocument();
            RegistrationInfo.PBSStatus.type = registerPCEHRAssertionsDocumentType.PBS;
            RegistrationInfo.PBSStatus.status = chkPBSYes.Checked
                                                    ? registerPCEHRAssertionsDocumentStatus.ConsentGiven
                                                    : registerPCEHRAssertionsDocumentStatus.ConsentNotGiven;

            RegistrationInfo.PastPBSStatus = new registerPCEHRAssertionsDocument();
            RegistrationInfo.PastPBSStatus.type = registerPCEHRAssertionsDocumentType.PBSPastAssimilation;
            RegistrationInfo.PastPBSStatus.status = chkPastPBSYes.Checked
                                                        ? registerPCEHRAssertionsDocumentStatus.ConsentGiven
                                                        : registerPCEHRAssertionsDocumentStatus.ConsentNotGiven;

            RegistrationInfo.AODRStatus = new registerPCEHRAssertionsDocument();
            RegistrationInfo.AODRStatus.type = registerPCEHRAssertionsDocumentType.AODR;
            RegistrationInfo.AODRStatus.status = chkAODRYes.Checked
                                                     ? registerPCEHRAssertionsDocumentStatus.ConsentGiven
                                                     : registerPCEHRAssertionsDocumentStatus.ConsentNotGiven;

            RegistrationInfo.ACIRStatus = new registerPCEHRAssertionsDocument();
            RegistrationInfo.ACIRStatus.type = registerPCEHRAssertionsDocumentType.ACIR;
            RegistrationInfo.ACIRStatus.status = chkACIRYes.Checked
                                                     ? registerPCEHRAssertionsDocumentStatus.ConsentGiven
                                                     : registerPCEHRAssertionsDocumentStatus.ConsentNotGiven;
        }

        /// <summary>
        /// Returns at the first failing rule after showing its message, so the order of checks
        /// decides which message the user sees.
        /// </summary>
        private bool IsAllDataValid()
        {
            // A patient passes with either full demographics or an IHI number. Example: an IHI
            // with no Medicare card passes here.
            if (IsMissingDemographic(RegistrationInfo.Patient))
            {
                if (RegistrationInfo.Patient.HI == null || string.IsNullOrEmpty(RegistrationInfo.Patient.HI.IHINumber))
                {
                    MessageBox.Show("The patient's  IHI number or demographic(Surname, First Name, DOB, Gender) is required.");
                    return false;
                }
            }

            // The check above lets a patient through on an IHI number alone, but the age rules below
            // need the date of birth.
            if (!RegistrationInfo.Patient.Dob.HasValue)
            {
                MessageBox.Show("The patient's date of birth is required.");
                return false;
            }
            // Patient age in years at the current UTC time, used by the representative rules
            // below.
            int age = Helper.GetYearOlds(RegistrationInfo.Patient.Dob.Value,
                                       DateTime.UtcNow);

            // Covers a patient aged from ChildAge up to, but not including, AdultAge whose box is
            // ticked but who has no chosen representative.
            if (RegistrationInfo != null && RegistrationInfo.Patient != null && age >= Helper.ChildAge &&
                age < Helper.AdultAge && chkRepresentive.Checked && RegistrationInfo.AuthorisedRepresentative == null)
            {
                MessageBox.Show(this, "The Authorised Representative is missing.", "Assited Registration", MessageBoxButtons.OK);
                return false;
            }

            if (RegistrationInfo != null && RegistrationInfo.Patient != null)
            {
                // The representative rules apply when the patient is under ChildAge, even if the
                // box is somehow unticked, or whenever the box is ticked.
                if (age < Helper.ChildAge || chkRepresentive.Checked)
                {
                    if (RegistrationInfo.AuthorisedRepresentative == null)
                    {
                        // Under ChildAge the wording says the representative is required, and
                        // otherwise that it is missing.
                        if (age < Helper.ChildAge)
                        {
                            MessageBox.Show(this, "The Authorised Representative is required.", "Assited Registration", MessageBoxButtons.OK);
                            return false;
                        }

                        MessageBox.Show(this, "The Authorised Representative is missing.", "Assited Registration", MessageBoxButtons.OK);
                        return false;
                    }


                    // A representative, like the patient, needs an IHI number or full
                    // demographics. IsMissingDemographic is consulted only when the IHI is absent.
                    if (RegistrationInfo.AuthorisedRepresentative.HI == null || string.IsNullOrEmpty(RegistrationInfo.AuthorisedRepresentative.HI.IHINumber))
                    {
                        if (IsMissingDemographic(RegistrationInfo.AuthorisedRepresentative))
                        {
                            MessageBox.Show(this, "The Authorised Representative must have IHI or demographic details", "Assited Registration", MessageBoxButtons.OK);
                            return false;
                        }
                    }

                    // A representative with only a DVA number is refused. A null card counts as an
                    // empty code through the ?. operator.
                    if (string.IsNullOrEmpty(RegistrationInfo.AuthorisedRepresentative.MedicareCard?.Code) &&
                        !string.IsNullOrEmpty(RegistrationInfo.AuthorisedRepresentative.VeteranCard?.Code))
                    {
                        MessageBox.Show(
                            "DVA number is not allowed in dependent registration, please provide Medicare number.",
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    //Authorised rep cannot be < 14 years; a representative known by IHI alone may have no date of birth
                    if (RegistrationInfo.AuthorisedRepresentative.Dob.HasValue &&
                        Math.Abs(Helper.GetYearOlds(RegistrationInfo.AuthorisedRepresentative.Dob.Value,
                                                    RegistrationInfo.Patient.Dob.Value)) < 14)
                    {
                        MessageBox.Show(
                            " There is less than 14-year age gap between representative and dependant.",
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    //Authorised Rep must have matched medicare number or set the parental assertion true
                    if (!string.IsNullOrEmpty(RegistrationInfo.AuthorisedRepresentative.MedicareCard?.Code) &&
                        !string.IsNullOrEmpty(RegistrationInfo.Patient.MedicareCard?.Code) &&
                        !RegistrationInfo.AuthorisedRepresentative.MedicareCard.Code.Equals(
                            RegistrationInfo.Patient.MedicareCard.Code))
                    {
                            // Different Medicare numbers are accepted only with Parental
                            // Responsibility Assertion ticked.
                            if (!RegistrationInfo.isParentalAssertion)
                            {
                                MessageBox.Show(
                                    "Medicare card of representative and patient must be the same or Parental Assertion should tick if Authorised Representative has parental responsibilities.",
                                    "Warning",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                    }
                    else if (string.IsNullOrEmpty(RegistrationInfo.AuthorisedRepresentative.MedicareCard?.Code) ||
                        string.IsNullOrEmpty(RegistrationInfo.Patient.MedicareCard?.Code))
                    {
                        if (!RegistrationInfo.isParentalAssertion)
                        {
                                MessageBox.Show(
                                    "Medicare card of representative and patient must be the same or Parental Assertion should tick if Authorised Representative has parental responsibilities.",
                                    "Warning",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                        }
                    }
                    else
                    {
                        // When both numbers match, the assertion is cleared before sending, even
                        // if the user ticked it.
                        RegistrationInfo.isParentalAssertion = false;
                    }
                }
            }

            // Every one of the six consent questions must have Yes or No ticked.
            if (!ValidateComsentStatus())
            {
                MessageBox.Show(this, "Please fill full Consent.", "Assited Registration", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }

            // Parses the selected key. Load preselects "None", so a value is normally present.
            if (int.Parse(cmbResponseType.Value.ToString()) == 1 && string.IsNullOrEmpty(txtPhoneOrEmail.Text))
            {
                MessageBox.Show(this, "Please enter IVC email.", "Assited Registration", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }

            if (int.Parse(cmbResponseType.Value.ToString()) == 4 && string.IsNullOrEmpty(txtPhoneOrEmail.Text))
            {
                MessageBox.Show(this, "Please enter IVC phone number.", "Assited Registration", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }

            // Checks the displayed text, not the selected Value.
            if (string.IsNullOrEmpty(cmbResponseMethod.Text))
            {
                MessageBox.Show(this, "Please select Identification Verification Method.", "Assited Registration",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }

            if (OnValidate != null && OnValidate(this, null) == false)
            {
                return false;
            }

            // The terms checkbox is checked last, so every other message appears before this one.
            if (!chkTermAndCondition.Checked)
            {
                MessageBox.Show(this,
                                "Please confirm your consent to register and upload documents obtained from the individual.",
                                "Assited Registration",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        /// <summary>
        /// A pair passes when either box is ticked. The CheckedChanged handlers ensure at most one
        /// is, but nothing prevents both from being unticked. Example: answering MBS No auto-ticks
        /// Past MBS No, which satisfies that pair.
        /// </summary>
        private bool ValidateComsentStatus()
        {
            bool valid = true;

            if (!(chkMBSYes.Checked || chkMBSNo.Checked) ||
                !(chkPastMBSYes.Checked || chkPastMBSNo.Checked) ||
                !(chkPBSYes.Checked || chkPBSNo.Checked) ||
                !(chkPastPBSYes.Checked || chkPastPBSNo.Checked) ||
                !(chkAODRYes.Checked || chkAODRNo.Checked) ||
                !(chkACIRYes.Checked || chkACIRNo.Checked))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// True for a null patient, or when any of surname, first name, date of birth, gender or
        /// Medicare code is missing. A DVA number alone does not count as complete demographics.
        /// </summary>
        private bool IsMissingDemographic(Talmevik.Core.Dal.Patient patient)
        {
            if (patient == null)
                return true;
            if (string.IsNullOrEmpty(patient.SurName) || string.IsNullOrEmpty(patient.FirstName)
                || patient.Dob == null || string.IsNullOrEmpty(patient.Gender) || patient.MedicareCard == null
                || string.IsNullOrEmpty(patient.MedicareCard.Code))
                return true;

            return false;
        }

        

        #endregion

        /// <summary>
        /// Unticking No raises its handler, which then does nothing because No is no longer
        /// checked. Re-enabling the Past MBS pair lets the user give past consent again.
        /// </summary>
        private void chkMBSYes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMBSYes.Checked)
            {
                chkMBSNo.Checked = false;

                chkPastMBSNo.Enabled = true;
                chkPastMBSYes.Enabled = true;
                lblPastMBS.Enabled = true;    
            }
        }

        /// <summary>
        /// Answering No to future MBS forces Past MBS to No and locks that pair, so past consent
        /// cannot be given without future consent. A disabled checkbox can still be set from code.
        /// </summary>
        private void chkMBSNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMBSNo.Checked)
            {
                chkMBSYes.Checked = false;
                chkPastMBSNo.Enabled = false;
                chkPastMBSYes.Enabled = false;
                lblPastMBS.Enabled = false; 
            }


            if (chkMBSNo.Checked)
            {
                // Raises chkPastMBSNo_CheckedChanged, which also unticks Past Yes.
                chkPastMBSNo.Checked = true;
                chkPastMBSYes.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors chkMBSYes_CheckedChanged for the PBS pair and its past pair.
        /// </summary>
        private void chkPBSYes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPBSYes.Checked)
            {
                chkPBSNo.Checked = false;

                chkPastPBSNo.Enabled = true;
                chkPastPBSYes.Enabled = true;
                lblPastPBS.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors chkMBSNo_CheckedChanged: a No forces and locks Past PBS No.
        /// </summary>
        private void chkPBSNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPBSNo.Checked)
            {
                chkPBSYes.Checked = false;

                chkPastPBSNo.Enabled = false;
                chkPastPBSYes.Enabled = false;
                lblPastPBS.Enabled = false;
            }

            if (chkPBSNo.Checked)
            {
                chkPastPBSNo.Checked = true;
                chkPastPBSYes.Checked = false;
            }
        }

        private void btnFindRepresentive_Click(object sender, EventArgs e)
        {
            // The search is seeded with the consumer's surname. A null result leaves any earlier
            // representative bound.
            var result = ContactSearchService.Instance.SearchPatient(RegistrationInfo.Patient.SurName);
            if (result != null)
            {
                // Fills the representative fields through their bindings. FillData later takes
                // this object as the representative only if it is a Patient.
                authorisedRepresentativeBindingSource.DataSource = result;
            }
        }

        private void chkRepresentive_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the section. The bound representative stays, but FillData
            // ignores it while the box is unticked.
            grbAuthorisedRepresentative.Visible = chkRepresentive.Checked;
        }

        /// <summary>
        /// This and the handlers below make each Yes/No pair behave like radio buttons, except that
        /// both may be left unticked.
        /// </summary>
        private void chkPastMBSYes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPastMBSYes.Checked)
            {
                chkPastMBSNo.Checked = false;
            }
        }

        private void chkPastMBSNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPastMBSNo.Checked)
            {
                chkPastMBSYes.Checked = false;
            }
        }

        private void chkPastPBSNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPastPBSNo.Checked)
            {
                chkPastPBSYes.Checked = false;
            }
        }

        private void chkPastPBSYes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPastPBSYes.Checked)
            {
                chkPastPBSNo.Checked = false;
            }
        }

        private void chkAODRYes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAODRYes.Checked)
            {
                chkAODRNo.Checked = false;
            }
        }

        private void chkAODRNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAODRNo.Checked)
            {
                chkAODRYes.Checked = false;
            }
        }

        private void chkACIRYes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkACIRYes.Checked)
            {
                chkACIRNo.Checked = false;
            }
        }

        private void chkACIRNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkACIRNo.Checked)
            {
                chkACIRYes.Checked=false;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Only rebinds the in-memory consumer object.
            SetConsumerDataSource();
            Patient patient = authorisedRepresentativeBindingSource.DataSource as Patient;

            if (patient != null)
            {
                // Finds the representative again in the shared context by ContactGUID.
                patient = CoreCommon.Instance.CoreContext.Contacts.OfType<Patient>().Where(p => p.ContactGUID == patient.ContactGUID).FirstOrDefault();
                // StoreWins overwrites the entity's in-memory values with those in the database,
                // discarding unsaved changes before the fields are rebound.
                CoreCommon.Instance.CoreContext.Refresh(RefreshMode.StoreWins, patient);
                authorisedRepresentativeBindingSource.DataSource = patient;
            }
        }

       
    }
}
