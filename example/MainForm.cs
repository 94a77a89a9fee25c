/*
 * Builds the example window and runs each job of the module from it. The constructor reads every
 * contact from the core context once. It makes the first Staff contact the logged-in user in
 * GlobalInfo.Staff and offers the Patient contacts in a drop-down. Each button hands the chosen
 * Patient and GlobalInfo.Staff to a Helper method or a module form, then shows the result in a
 * message box or a read-only text window. Jobs that need typed input get it from Ask, and each of
 * them stops as soon as Ask returns null.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PCEHR.Adaptor;
using ClinNet.DAL;
using ClinNetSetting;
using Talmevik.Core.Dal;
using Talmevik.Core.Setting;

namespace PCEHR.Example
{
    /// <summary>
    /// The clinic program's main window: one button a job of the PCEHR module. It does the clinic
    /// program's part (the logged-in user, the chosen patient, its settings) and hands on to the module.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Holds every label, drop-down and button. With a top-down flow they appear in the order
        /// they are added.
        /// </summary>
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel();
        private readonly ComboBox _patients = new ComboBox();

        public MainForm()
        {
            Text = "PCEHR module example";
            ClientSize = new Size(420, 560);
            _buttons.Dock = DockStyle.Fill;
            _buttons.FlowDirection = FlowDirection.TopDown;
            Controls.Add(_buttons);

            // The data file (appSetting ClinicDataFile) holds the practice's user and the patients.
            var contacts = CoreCommon.Instance.CoreContext.Contacts.ToList();
            // First throws when the data file holds no Staff contact. Every job reads the user set
            // here, so it must be set before any button exists.
            GlobalInfo.Staff = contacts.OfType<Staff>().First();
            _patients.DropDownStyle = ComboBoxStyle.DropDownList;
            _patients.Width = 390;
            _patients.DisplayMember = "FullName";
            // DisplayMember is set before DataSource so that the items show FullName from the
            // start.
            _patients.DataSource = contacts.OfType<Patient>().ToList();
            _buttons.Controls.Add(new Label { Text = "User: " + GlobalInfo.Staff.FullName + ".  Patient:", AutoSize = true });
            _buttons.Controls.Add(_patients);

            AddJob("Install the practice certificate", InstallCertificate);
            AddJob("Check whether the patient has a record", CheckRecord);
            // Both buttons call GainAccess; only the flag passed on to GainAccessDocument differs.
            AddJob("Gain access to the record", (s, e) => GainAccess(false));
            AddJob("Gain access again (access code or emergency)", (s, e) => GainAccess(true));
            AddJob("Register the patient", Register);
            AddJob("Search the patient's documents", SearchDocuments);
            AddJob("Shared Health Summary", SharedHealthSummary);
            AddJob("Event Summary", EventSummary);
            AddJob("Audit view", AuditView);
            AddJob("Search templates", (s, e) => Template(false));
            AddJob("Download a template", (s, e) => Template(true));
            AddJob("Current prescriptions", CurrentPrescriptions);
        }

        private Patient Patient
        {
            // The cast of a null SelectedItem gives null, so this is null while the drop-down is
            // empty.
            get { return (Patient)_patients.SelectedItem; }
        }

        private static Doctor Doctor
        {
            // The as cast gives null when the logged-in user is a Staff contact but not a Doctor.
            get { return GlobalInfo.Staff as Doctor; }
        }

        /// <summary>A button for a job.</summary>
        private void AddJob(string text, EventHandler run)
        {
            var button = new Button { Text = text, Width = 390, Height = 34 };
            button.Click += run;
            _buttons.Controls.Add(button);
        }

        private void InstallCertificate(object sender, EventArgs e)
        {
            using (var file = new OpenFileDialog { Filter = "Certificate (*.pfx;*.p12)|*.pfx;*.p12|All files|*.*" })
            {
                if (file.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The password box masks its text. Cancel gives null and ends the job before
                // anything is installed.
                var password = Ask("Certificate password", "Password:", string.Empty, true);
                if (password == null)
                {
                    return;
                }
                // A null or empty serial number from InstallCert ends the job without touching the
                // configuration file.
                var serial = new Helper().InstallCert(file.FileName, password);
                if (string.IsNullOrEmpty(serial))
                {
                    return;
                }
                // The clinic program keeps the serial number as its PCEHRCertSerialNumber setting.
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Removing first and then adding leaves exactly one PCEHRCertSerialNumber entry
                // holding the new serial.
                config.AppSettings.Settings.Remove("PCEHRCertSerialNumber");
                config.AppSettings.Settings.Add("PCEHRCertSerialNumber", serial);
                config.Save(ConfigurationSaveMode.Modified);
                // Drops the cached appSettings section, so that later reads through
                // ConfigurationManager in this process load the saved file again.
                ConfigurationManager.RefreshSection("appSettings");
                MessageBox.Show(this, "Installed the certificate with serial number " + serial + ".\n"
                    + "Restart the example before Shared Health Summary, Event Summary and Supersede: under Mono the running program does not reload the saved setting.", Text);
            }
        }

        private void CheckRecord(object sender, EventArgs e)
        {
            string error;
            // The error text from the out parameter is shown on the line under the result, and is
            // blank when nothing is set.
            var result = Helper.DoesExistPCEHR(Patient, GlobalInfo.Staff, out error);
            MessageBox.Show(this, string.Format("{0}\r\n{1}", result, error), Text);
        }

        private void GainAccess(bool again)
        {
            var result = Helper.GainAccessDocument(Patient, GlobalInfo.Staff, again);
            MessageBox.Show(this, result.ToString(), Text);
        }

        private void Register(object sender, EventArgs e)
        {
            var info = new PcehrRegistrationInfo { Patient = Patient, Staff = GlobalInfo.Staff };
            // The registration dialog is modal and is disposed when it closes.
            using (var form = new frmRegisterPCEHR { RegistrationInfo = info })
            {
                form.ShowDialog(this);
            }
        }

        private void SearchDocuments(object sender, EventArgs e)
        {
            using (var form = new frmSearchDocument { Patient = Patient, Staff = GlobalInfo.Staff })
            {
                // Both handlers capture the search form, so they read its state at the moment it
                // raises the event, for example the viewed document and the downloaded zip path.
                form.OnReplaceDocument += (s, a) => ReplaceDocument(form);
                form.OnImportClick += (s, a) => ImportDocument(form);
                form.ShowDialog(this);
            }
        }

        /// <summary>Supersedes the viewed Event Summary with one built from the items the user chooses.</summary>
        private void ReplaceDocument(frmSearchDocument form)
        {
            // The new document is an event summary for the search form's patient. Its name carries
            // a 14-digit local timestamp after the EventSummary_ prefix.
            var data = new frmSummaryData
            {
                IsEventData = true,
                Doc = new SendDocument { Patient = form.Patient, HPIO = RecallGlobalSetting.Instance.HIService_HPIO, VisitDate = DateTime.Now },
                DocumentName = string.Format("EventSummary_{0:yyyyMMddHHmmss}", DateTime.Now),
                Text = "Event summary data"
            };
            // The search form is given the data dialog before the dialog is shown.
            form.FrmSummaryData = data;
            // Any result other than OK, such as closing the dialog, leaves the viewed document as
            // it is.
            if (data.ShowDialog(form) != DialogResult.OK)
            {
                return;
            }
            // These three values come from the document being viewed. They tie the new package to
            // that version and set so that it can supersede it.
            data.Doc.PreviousVersionNumber = form.CurrentVersionNumber;
            data.Doc.SetID = form.SetID;
            data.Doc.SupersedeStartTime = form.SupersedeStartTime;
            var helper = new Helper();
            string documentId;
            var package = helper.BuildEventSummaryDocument(form.Staff, form.Patient, data.Doc, data.DocumentName, out documentId, true);
            // The supersede runs only when the user confirms the built package.
            if (helper.ReviewAndConfirm(package, true))
            {
                form.RunSupersededDocument(form.DocViewing, package, documentId);
            }
        }

        /// <summary>Files the downloaded package in the patient's document folder.</summary>
        private void ImportDocument(frmSearchDocument form)
        {
            // Nothing is copied when no package was downloaded or its file is gone.
            if (string.IsNullOrEmpty(form.DocZipPath) || !File.Exists(form.DocZipPath))
            {
                return;
            }
            // The folder is the program's base directory, then the General_DocumentPath setting,
            // then the patient's GUID. CreateDirectory does nothing when the folder already
            // exists.
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ClinNetGlobalSetting.Instance.General_DocumentPath, form.Patient.ContactGUID.ToString());
            Directory.CreateDirectory(folder);
            // Colons in the document id become underscores, so an id "a:b" is filed as "a_b.zip".
            var target = Path.Combine(folder, form.DocViewing.DocumentID.Replace(':', '_') + ".zip");
            // The true flag overwrites an earlier import of the same document.
            File.Copy(form.DocZipPath, target, true);
            MessageBox.Show(form, "Imported the document as " + target + ".", Text);
        }

        private void SharedHealthSummary(object sender, EventArgs e)
        {
            var helper = new Helper();
            string documentId, message;
            var package = helper.BuildSharedSummaryDocument(Patient, GlobalInfo.Staff, out documentId);
            // A null or empty package ends the job without an upload or a message.
            if (!string.IsNullOrEmpty(package))
            {
                helper.UploadShareSumaryDocument(Patient, GlobalInfo.Staff, package, out message);
                MessageBox.Show(this, message, Text);
            }
        }

        private void EventSummary(object sender, EventArgs e)
        {
            // The helper's VisitDate is set before the build, so the summary is built for a visit
            // at the current time.
            var helper = new Helper { VisitDate = DateTime.Now };
            string documentId, message;
            var package = helper.BuildEventSummaryDocument(Patient, GlobalInfo.Staff, out documentId);
            if (!string.IsNullOrEmpty(package))
            {
                helper.UploadEventSumaryDocument(Patient, GlobalInfo.Staff, package, out message);
                MessageBox.Show(this, message, Text);
            }
        }

        private void AuditView(object sender, EventArgs e)
        {
            // Offers one month before today to today, written in the current culture's short date
            // format.
            var from = Ask("Audit view", "From (dd/MM/yyyy):", DateTime.Today.AddMonths(-1).ToShortDateString());
            // The end date is asked only if the start was given. When it was not, TryParse of the
            // null start fails and the job returns.
            var to = from == null ? null : Ask("Audit view", "To (dd/MM/yyyy):", DateTime.Today.ToShortDateString());
            DateTime fromDate, toDate;
            if (!DateTime.TryParse(from, out fromDate) || !DateTime.TryParse(to, out toDate))
            {
                return;
            }
            var setting = RecallGlobalSetting.Instance;
            // Every value is taken fresh from the setting singleton, so a serial number saved by
            // InstallCertificate is only seen once that singleton holds it.
            var result = new Helper().GetAuditView(setting.PCEHRCertSerialNumber, Patient, Doctor, Helper.GetOrgInformation().BusinessAddress.Branch,
                setting.HIService_HPIO, setting.PCEHRURI, fromDate, toDate);
            ShowText("Audit view", result);
        }

        private void Template(bool download)
        {
            // The same typed id serves both jobs; Cancel ends the job, while an empty id is still
            // sent.
            var templateId = Ask(download ? "Download a template" : "Search templates", "Template id:", string.Empty);
            if (templateId == null)
            {
                return;
            }
            var setting = RecallGlobalSetting.Instance;
            var helper = new Helper();
            var organisation = Helper.GetOrgInformation().BusinessAddress.Branch;
            // Both calls take the same arguments in the same order; the flag picks download over
            // search.
            var result = download
                ? helper.GetTemplate(setting.PCEHRCertSerialNumber, Doctor, organisation, setting.HIService_HPIO, templateId, setting.PCEHRURI)
                : helper.SearchTemplate(setting.PCEHRCertSerialNumber, Doctor, organisation, setting.HIService_HPIO, templateId, setting.PCEHRURI);
            ShowText(download ? "Download a template" : "Search templates", result);
        }

        private void CurrentPrescriptions(object sender, EventArgs e)
        {
            var text = new StringBuilder();
            using (var db = new ClinicalModel())
            {
                // The GUID is read once into a local, and the filter compares against that local.
                var patientGuid = Patient.ContactGUID;
                // Only the patient's live prescriptions are listed, that is, those with no
                // DeletedDate.
                foreach (var rx in db.RxSet.Where(r => r.PatientGUID == patientGuid && r.DeletedDate == null).ToList())
                {
                    var current = new CurrentRx(rx);
                    // The patient counts as a veteran only when a veteran card is present with a
                    // non-empty code. That flag goes into SetScriptCode for this prescription.
                    CurrentRx.SetScriptCode(Patient.VeteranCard != null && !string.IsNullOrEmpty(Patient.VeteranCard.Code), current);
                    // Each prescription gives two lines: a short summary with its script code in
                    // brackets, then its full summary.
                    text.AppendLine(current.GetShortSumary() + "  [" + current.ScriptCode + "]");
                    text.AppendLine(current.Sumary);
                }
            }
            ShowText("Current prescriptions", text.ToString());
        }

        private void ShowText(string title, string text)
        {
            using (var form = new Form { Text = title, ClientSize = new Size(640, 420) })
            {
                // A null text shows as an empty box instead of failing.
                form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text ?? string.Empty });
                form.ShowDialog(this);
            }
        }

        /// <summary>Asks for one line of text; null when the user cancels.</summary>
        private string Ask(string title, string prompt, string value, bool password = false)
        {
            using (var form = new Form { Text = title, ClientSize = new Size(360, 90), FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var box = new TextBox { Left = 10, Top = 30, Width = 340, Text = value, UseSystemPasswordChar = password };
                var ok = new Button { Text = "OK", Left = 190, Top = 58, DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Left = 275, Top = 58, DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { new Label { Text = prompt, Left = 10, Top = 8, AutoSize = true }, box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Enter presses OK and Esc presses Cancel. Closing the window also counts as
                // Cancel, so only OK returns the text, which may be empty.
                return form.ShowDialog(this) == DialogResult.OK ? box.Text : null;
            }
        }
    }
}
