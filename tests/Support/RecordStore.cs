using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Talmevik.Core.Dal;

namespace PCEHR.Adaptor.Tests.Support
{
    /// <summary>
    /// Seeds the test record store (TestEnvironment.StoreFolder) by hand, as the README says a tester does.
    /// </summary>
    internal static class RecordStore
    {
        private static int _next;

        /// <summary>A new patient with an unused, valid IHI (living at TestEnvironment.Patient's address).</summary>
        public static Patient NewPatient()
        {
            var body = "8003608" + (10000000 + ++_next).ToString("D8");
            var sum = body.Reverse().Select((c, i) => i % 2 == 0 ? ((c - '0') * 2 > 9 ? (c - '0') * 2 - 9 : (c - '0') * 2) : c - '0').Sum();
            return new Patient
            {
                ContactGUID = Guid.NewGuid(),
                FirstName = "Alex",
                SurName = "Tester" + _next,
                Dob = new DateTime(1980, 1, 2),
                Gender = "F",
                HI = new HI { IHINumber = body + (10 - sum % 10) % 10 },
                MedicareCard = new MedicareCard { Code = "2953701501" },
                ResidentAddress = TestEnvironment.Patient.ResidentAddress,
                MASameAddress = true,
            };
        }

        /// <summary>Writes the patient's record with an access code ("" for none) and access granted to the HPI-Os given.</summary>
        public static Patient Seed(Patient patient, string accessCode, params string[] granted)
        {
            var record = new XElement("individual", new XAttribute("ihi", patient.HI.IHINumber), new XAttribute("accessCode", accessCode),
                new XElement("demographics", new XAttribute("familyName", patient.SurName), new XAttribute("givenName", patient.FirstName),
                    new XAttribute("dateOfBirth", patient.Dob.Value.ToString("yyyy-MM-dd")), new XAttribute("sex", "Female")));
            foreach (var hpio in granted)
            {
                record.Add(new XElement("access", new XAttribute("hpio", hpio), new XAttribute("type", "General")));
            }
            record.Save(RecordPath(patient));
            return patient;
        }

        public static string RecordPath(Patient patient)
        {
            return Path.Combine(TestEnvironment.StoreFolder, "individuals", patient.HI.IHINumber + ".xml");
        }

        /// <summary>Answers frmAccessCode with the code (or emergency access) and OK; message boxes with OK.</summary>
        public static Dialogs AnswerAccessCode(string code, bool emergency = false)
        {
            return Dialogs.Answer(DialogResult.OK, form =>
            {
                if (!(form is frmAccessCode))
                {
                    return false;
                }
                form.Controls.Find("txtAccessCode", true)[0].Text = code;
                ((CheckBox)form.Controls.Find("chkEmergency", true)[0]).Checked = emergency;
                form.DialogResult = DialogResult.OK;
                return true;
            });
        }
    }
}
