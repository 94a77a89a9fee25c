using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talmevik.Core.Dal;

namespace PCEHR.Example
{
    /// <summary>
    /// The clinic program's main window: one button a job of the PCEHR module.
    /// </summary>
    public class MainForm : Form
    {
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel();
        private readonly ComboBox _patients = new ComboBox();

        public MainForm()
        {
            Text = "PCEHR module example";
            ClientSize = new Size(420, 600);
            _buttons.Dock = DockStyle.Fill;
            _buttons.FlowDirection = FlowDirection.TopDown;
            Controls.Add(_buttons);

            // The data file (appSetting ClinicDataFile) holds the practice's user and the patients.
            var contacts = CoreCommon.Instance.CoreContext.Contacts.ToList();
            GlobalInfo.Staff = contacts.OfType<Staff>().First();
            _patients.DropDownStyle = ComboBoxStyle.DropDownList;
            _patients.Width = 390;
            _patients.DisplayMember = "FullName";
            _patients.DataSource = contacts.OfType<Patient>().ToList();
            _buttons.Controls.Add(new Label { Text = "User: " + GlobalInfo.Staff.FullName + ".  Patient:", AutoSize = true });
            _buttons.Controls.Add(_patients);

            AddJob("Install the practice certificate", null);
            AddJob("Check whether the patient has a record", null);
            AddJob("Gain access to the record", null);
            AddJob("Register the patient", null);
            AddJob("Search the patient's documents", null);
            AddJob("View a document from a file", null);
            AddJob("Shared Health Summary", null);
            AddJob("Event Summary", null);
            AddJob("Audit view", null);
            AddJob("Search templates", null);
            AddJob("Download a template", null);
            AddJob("Current prescriptions", null);
        }

        /// <summary>A button for a job; one whose part has not arrived yet stays disabled.</summary>
        private void AddJob(string text, EventHandler run)
        {
            var button = new Button { Text = text, Width = 390, Height = 34, Enabled = run != null };
            if (run != null)
            {
                button.Click += run;
            }
            _buttons.Controls.Add(button);
        }
    }
}
