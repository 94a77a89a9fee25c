/*
 * Tests the checks frmRegisterPCEHR makes on submit, driving the real form through a
 * Dialogs.Answer callback. Each theory case builds a patient of a given age, shows the form
 * modally and lets the callback tick boxes, pick a representative in the patient search, and
 * submit. The callback keeps a step counter, so the actions happen in a fixed order, and it
 * cancels the form after the submit's message has been recorded. Each case then checks the single
 * message shown and the representative stored in the registration info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PCEHR.Adaptor.Tests.Support;
using Talmevik.Core.Dal;
using Xunit;

namespace PCEHR.Adaptor.Tests
{
    /// <summary>
    /// What frmRegisterPCEHR checks on submit for the patient's age and the authorised representative.
    /// The form is shown as the program shows it and worked as a user would: tick the representative
    /// box where it is enabled, pick the representative in the patient search, tick the parental
    /// assertion, submit. No consent is given, so a registration that passes these checks stops at the
    /// consent message. A patient with no date of birth (age -1) is stopped before the age rules.
    /// </summary>
    public class RegistrationTests
    {
        /// <summary>
        /// Reaching this message means every age and representative check passed, since no consent
        /// is ever filled in.
        /// </summary>
        private const string Consent = "Please fill full Consent.";

        public RegistrationTests()
        {
            TestEnvironment.Setup();
        }

        /// <summary>
        /// Moves the birth date back six more months so the age falls mid-year, away from a
        /// birthday boundary; e.g. age 10 gives 10 years and 6 months.
        /// </summary>
        private static Patient Person(string firstName, int age, string medicare, string dva = "")
        {
            return new Patient
            {
                ContactGUID = Guid.NewGuid(), FirstName = firstName, SurName = "Citizen", Gender = "F", ATSI = 0,
                Dob = DateTime.UtcNow.Date.AddYears(-age).AddMonths(-6),
                HI = new HI { IHINumber = "8003608833357361" },
                MedicareCard = new MedicareCard { Code = medicare },
                VeteranCard = new VeteranCard { Code = dva },
                ResidentAddress = new Address { Address1 = "45 Ocean Road", Suburb = "Manly", State = "NSW", Postcode = "2095" }
            };
        }

        /// <summary>
        /// Shared by all cases. Mother and Sister share Tom's Medicare number, Father has a
        /// different one, Veteran has only a DVA number, and IhiOnly has neither card.
        /// </summary>
        private static readonly Dictionary<string, Patient> Representatives = new Dictionary<string, Patient>
        {
            { "Mother", Person("Jane", 40, "2953701501") },
            { "Father", Person("John", 42, "3950123452") },
            { "Veteran", Person("Ann", 45, "", "NX123456") },
            { "Sister", Person("Kate", 20, "2953701501") },
            { "IhiOnly", new Patient { ContactGUID = Guid.NewGuid(), FirstName = "Jo", SurName = "Citizen", HI = new HI { IHINumber = "8003608833357361" } } }
        };

        private static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested containers too; Single throws if the name is missing or appears more
            // than once.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Theory]
        [InlineData(10, false, null, false, "The Authorised Representative is required.")]
        [InlineData(16, true, null, false, "The Authorised Representative is missing.")]
        [InlineData(30, true, null, false, Consent)]
        [InlineData(16, true, "Mother", false, Consent)]
        [InlineData(10, false, "Veteran", false, "DVA number is not allowed in dependent registration, please provide Medicare number.")]
        [InlineData(10, false, "Sister", false, " There is less than 14-year age gap between representative and dependant.")]
        [InlineData(10, false, "Father", false, "Medicare card of representative and patient must be the same or Parental Assertion should tick if Authorised Representative has parental responsibilities.")]
        [InlineData(10, false, "Father", true, Consent)]
        [InlineData(10, false, "IhiOnly", true, Consent)]
        [InlineData(-1, false, null, false, "The patient's date of birth is required.")]
        public void SubmitChecksTheAgeAndTheRepresentative(int age, bool tickRepresentative, string representative, bool parentalAssertion, string message)
        {
            // The patient is always 'Tom' with the same Medicare number as Mother and Sister.
            var info = new PcehrRegistrationInfo { Patient = Person("Tom", age, "2953701501"), Staff = TestEnvironment.Staff };
            if (age < 0)
            {
                // A negative age only marks the case; the date of birth is cleared so the form
                // sees none.
                info.Patient.Dob = null;
            }
            var step = 0;
            using (var form = new frmRegisterPCEHR { RegistrationInfo = info })
            using (var d = Dialogs.Answer(DialogResult.OK, f =>
            {
                // Any other form reaching the callback is the patient search opened by the find
                // button.
                if (!(f is frmRegisterPCEHR))
                {
                    // The patient search: the user picks the representative.
                    var grid = f.Controls.OfType<DataGridView>().Single();
                    // The grid is given just the chosen representative, and its first row is
                    // selected so it is the one returned.
                    grid.DataSource = new List<Patient> { Representatives[representative] };
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                // While another modal window such as a message box is open over the form, the form
                // is left alone and the step is not advanced.
                if (Application.OpenForms.Cast<Form>().Any(o => o.Modal && o != f))
                {
                    return false;
                }
                // Steps run in order: set up the boxes, then submit, then cancel once the submit
                // has finished.
                switch (step++)
                {
                    case 0:
                        var box = Find<CheckBox>(f, "chkRepresentive");
                        // The representative box is only ticked when the case asks for it and the
                        // form has enabled it for this patient.
                        if (tickRepresentative && box.Enabled)
                        {
                            box.Checked = true;
                        }
                        Find<CheckBox>(f, "chkParentalAssertion").Checked = parentalAssertion;
                        if (representative != null)
                        {
                            // BeginInvoke posts the click to the form's message loop, so the
                            // search opens after this callback has returned, not inside it.
                            f.BeginInvoke((Action)Find<Button>(f, "btnFindRepresentive").PerformClick);
                        }
                        return false;
                    case 1:
                        f.BeginInvoke((Action)Find<Button>(f, "btnSubmit").PerformClick);
                        return false;
                    default:
                        // By now the submit has run and shown its message, so cancelling closes
                        // the form and ends ShowDialog.
                        f.DialogResult = DialogResult.Cancel;
                        return true;
                }
            }))
            {
                form.ShowDialog();
                // Exactly one message is expected per case, which also shows no later check ran
                // after the first failing one.
                Assert.Equal(new[] { message }, d.Messages);
            }
            // The stored representative is the patient picked in the search, or null when none was
            // picked.
            Assert.Equal(representative == null ? null : Representatives[representative], info.AuthorisedRepresentative);
            // The patient's ATSI 0 is shown and sent as "Not stated".
            Assert.Equal("9", info.IndigenousStatus);
        }
    }
}
