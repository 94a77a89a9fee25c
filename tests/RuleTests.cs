/*
 * Tests Helper's static validation and conversion rules and the way SummaryInfoCtrl picks summary
 * items into a SendDocument. Most theories start from a fully filled record and blank the
 * properties named in a space-separated string, so each InlineData row states which fields are
 * gone and whether the rule must still pass. Dialogs.Answer closes each message box the validation
 * shows and keeps its text, so tests check both the return value and the exact message. xUnit
 * builds a new instance per test, so the constructor runs TestEnvironment.Setup before every test.
 */
using System;
using System.IO;
using System.Linq;
using Nehta.VendorLibrary.CDA.Common.Enums;
using PCEHR.Adaptor.Tests.Support;
using Talmevik.Core.Dal;
using Xunit;

namespace PCEHR.Adaptor.Tests
{
    /// <summary>
    /// Helper's validations and conversions, and the item selection of SummaryInfoCtrl.
    /// </summary>
    public class RuleTests
    {
        public RuleTests()
        {
            TestEnvironment.Setup();
        }

        /// <summary>
        /// Builds a complete address, then sets to null each property named in clear. Names must
        /// match Address properties exactly: for an unknown name, GetProperty returns null and
        /// SetValue throws. For example, "Address2 State" gives an address with no second line and
        /// no state.
        /// </summary>
        private static Address Address(string clear)
        {
            var address = new Address { Address1 = "45 Ocean Road", Address2 = "Unit 7", Suburb = "Manly", State = "NSW", Postcode = "2095" };
            // RemoveEmptyEntries means "" and doubled spaces give no names, so "" keeps the whole
            // address.
            foreach (var name in clear.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                typeof(Address).GetProperty(name).SetValue(address, null);
            }
            return address;
        }

        /// <summary>
        /// ValidationPatientAddress rejects an address without its second line or its state, so
        /// both lines, suburb, state and postcode are all needed.
        /// </summary>
        [Theory]
        [InlineData("", true)]
        [InlineData("Address2", false)]
        [InlineData("State", false)]
        public void PatientAddressNeedsBothLinesSuburbStateAndPostcode(string clear, bool valid)
        {
            Assert.Equal(valid, Helper.ValidationPatientAddress(Address(clear)));
        }

        /// <summary>
        /// ValidationAddress does not need Address2, and it passes with the state blank while
        /// postcode 2095 remains. It fails once state and postcode are both gone, when both street
        /// lines are gone, or for a null address.
        /// </summary>
        [Theory]
        [InlineData("Address2 State", true)]
        [InlineData("State Postcode", false)]
        [InlineData("Address1 Address2", false)]
        [InlineData(null, false)]
        public void AddressNeedsStreetSuburbPostcodeAndAStateOrAKnownPostcode(string clear, bool valid)
        {
            // A null row passes null itself, not an address, so the null case is checked without a
            // throw.
            Assert.Equal(valid, Helper.ValidationAddress(clear == null ? null : Address(clear)));
        }

        /// <summary>
        /// The expected text lists the missing fields in the order the validation names them. A row
        /// with email "helen@harbourside" and no work phone is reported as a wrong email format,
        /// not a missing contact. With nameOnly true, a record without HI, suburb and email passes
        /// with no message.
        /// </summary>
        [Theory]
        [InlineData("", null, false, null)]
        [InlineData("SurName FirstName Suburb", null, false, "Surname, FirstName, Address")]
        [InlineData("HI WorkPhone Email", null, false, "HPI-I, Work phone number or Email")]
        [InlineData("WorkPhone", "helen@harbourside", false, "Email (Wrong format)")]
        [InlineData("HI Suburb Email", null, true, null)]
        public void StaffNeedsNameAndForTheRecordAddressHpiiAndAContact(string clear, string email, bool nameOnly, string missing)
        {
            // This base record passes every check. A null email parameter keeps the well-formed
            // default address.
            var staff = new Staff
            {
                SurName = "Marsh", FirstName = "Helen", WorkPhone = "0298765432", Email = email ?? "helen@harbourside.com.au",
                HI = new HI { IHINumber = "8003611234567893" },
                ResidentAddress = new Address { Address1 = "12 Harbour Street", Suburb = "Sydney", State = "NSW", Postcode = "2000" }
            };
            foreach (var name in clear.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Suburb belongs to ResidentAddress, not Staff, so it is blanked there; every
                // other name is a Staff property.
                if (name == "Suburb")
                {
                    staff.ResidentAddress.Suburb = null;
                }
                else
                {
                    typeof(Staff).GetProperty(name).SetValue(staff, null);
                }
            }
            using (var d = Dialogs.Answer())
            {
                Assert.Equal(missing == null, Helper.ValidateStaff(staff, true, nameOnly));
                // A valid staff record must show no message box at all.
                Assert.Equal(missing == null ? new string[0] : new[] { "The current user is missing " + missing + "." }, d.Messages);
            }
        }

        /// <summary>
        /// With the IHI and Medicare number both gone, the veteran card alone still passes.
        /// Clearing all three fails, and so does a gender of a single space.
        /// </summary>
        [Theory]
        [InlineData("", true)]
        [InlineData("Gender", false)]
        [InlineData("IHI Medicare", true)]
        [InlineData("IHI Medicare Veteran", false)]
        public void PatientNeedsDemographicsAndAnIhiMedicareOrDvaNumber(string clear, bool valid)
        {
            // Each identifier is blanked differently: the IHI number to null, the Medicare code to
            // "", the veteran card object to null, and the gender to a blank space.
            var patient = new Patient
            {
                SurName = "Citizen", FirstName = "Jane", Gender = clear.Contains("Gender") ? " " : "F", Dob = new DateTime(1974, 3, 15),
                HI = new HI { IHINumber = clear.Contains("IHI") ? null : "8003608833357361" },
                MedicareCard = new MedicareCard { Code = clear.Contains("Medicare") ? "" : "2953701501" },
                VeteranCard = clear.Contains("Veteran") ? null : new VeteranCard { Code = "NX123456" }
            };
            using (var d = Dialogs.Answer())
            {
                Assert.Equal(valid, Helper.ValidatePatient(patient));
                Assert.Equal(valid ? new string[0] : new[] { "Please fill full Patient's  demographic." }, d.Messages);
            }
        }

        [Theory]
        [InlineData(false, "", null)]
        [InlineData(true, "", null)]
        [InlineData(true, "State", null)]
        [InlineData(true, "State Postcode", "Access to the My Health Reord system requires the Prectice HPI-O(8003621234567892) number. Please ensure you have configured Medinet with this information.")]
        public void OrganisationNeedsItsNameAddressAndHpio(bool hasLocation, string clear, string message)
        {
            var location = hasLocation ? Helper.GetOrgInformation() : null;
            // The no-location row has clear "", so the loop never touches the null location's
            // BusinessAddress.
            foreach (var name in clear.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                typeof(BusinessAddress).GetProperty(name).SetValue(location.BusinessAddress, null);
            }
            if (!hasLocation)
            {
                message = "HPI-O(8003621234567892) is invalid. Please validate HPIO.";
            }
            using (var d = Dialogs.Answer())
            {
                Assert.Equal(message == null, Helper.ValidateOrganisation(location, "8003621234567892"));
                Assert.Equal(message == null ? new string[0] : new[] { message }, d.Messages);
            }
        }

        /// <summary>
        /// Null maps to NSW and "WA" to WA, while the full name "Victoria" throws
        /// ArgumentException. A null expected marks the throwing row.
        /// </summary>
        [Theory]
        [InlineData(null, AustralianState.NSW)]
        [InlineData("WA", AustralianState.WA)]
        [InlineData("Victoria", null)]
        public void AddressStateIsTheStateNamedOrNsw(string state, AustralianState? expected)
        {
            if (expected == null)
            {
                Assert.Throws<ArgumentException>(() => Helper.ConvertAddressState(state));
                return;
            }
            Assert.Equal(expected, Helper.ConvertAddressState(state));
        }

        /// <summary>
        /// From 2010-05-01 to 2024-05-01 08:00 the age is 14, but to 2024-04-30 23:00 it is 13. The
        /// year only counts from the birthday's date on.
        /// </summary>
        [Theory]
        [InlineData("2010-05-01", "2024-05-01 08:00", 14)]
        [InlineData("2010-05-01", "2024-04-30 23:00", 13)]
        public void AgeCountsWholeYearsFromTheBirthday(string dob, string now, int age)
        {
            Assert.Equal(age, Helper.GetYearOlds(DateTime.Parse(dob), DateTime.Parse(now)));
        }

        /// <summary>
        /// For a shared health summary (isEventSummary false), the patient's seeded items all
        /// survive RemoveUnCheckedItems. For an event summary every list is empty and Pathologys is
        /// set.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SummaryItemsAreChosenByDefaultForASharedHealthSummaryButConfidentialOnes(bool isEventSummary)
        {
            var document = new SendDocument { Patient = TestEnvironment.Patient, Staff = TestEnvironment.Staff };
            // The assertions read the lists from document after the control is disposed. So init
            // must come before RemoveUnCheckedItems, and the results must be held by document.
            using (var control = new SummaryInfoCtrl())
            {
                control.InitialLizeSummaryInfoCtrl(isEventSummary, document);
                control.RemoveUnCheckedItems();
            }

            var all = !isEventSummary;
            Assert.Equal(all ? new[] { "Appendicectomy" } : new string[0], document.Procedure.Select(h => h.CONDITION));
            Assert.Equal(all ? new[] { "Community acquired pneumonia", "Asthma" } : new string[0], document.Diagnosiss.Select(h => h.CONDITION));
            Assert.Equal(all ? new[] { "Ex-smoker, ceased 2015" } : new string[0], document.Histories.Select(h => h.CONDITION));
            Assert.Equal(all ? new[] { 2, 2, 2 } : new[] { 0, 0, 0 }, new[] { document.Reactions.Count, document.Immunisations.Count, document.Prescriptions.Count });
            // Pathologys is non-null only for an event summary.
            Assert.Equal(isEventSummary, document.Pathologys != null);
        }

        /// <summary>
        /// Four histories of one patient: code D4500 is filed as a diagnosis, P8800 and the short
        /// P8 as procedures, and the one without HISTORY_CODE as a plain history.
        /// </summary>
        [Fact]
        public void SummaryFilesEachHistoryByItsCode()
        {
            var file = Path.Combine(TestEnvironment.NewFolder(), "clinic-data.xml");
            File.WriteAllText(file, @"<ClinicData>
  <History PatientGUID=""4d2c1b0a-0000-4000-8000-000000000001"" CONDITION=""Asthma"" HISTORY_CODE=""D4500"" />
  <History PatientGUID=""4d2c1b0a-0000-4000-8000-000000000001"" CONDITION=""Appendicectomy"" HISTORY_CODE=""P8800"" />
  <History PatientGUID=""4d2c1b0a-0000-4000-8000-000000000001"" CONDITION=""Biopsy"" HISTORY_CODE=""P8"" />
  <History PatientGUID=""4d2c1b0a-0000-4000-8000-000000000001"" CONDITION=""Ex-smoker"" />
</ClinicData>");
            ClinicDataStore.FilePath = file;
            // ContactGUID matches the PatientGUID in the file, so all four rows belong to this
            // patient.
            var document = new SendDocument { Patient = new Patient { ContactGUID = new Guid("4d2c1b0a-0000-4000-8000-000000000001") }, Staff = TestEnvironment.Staff };
            using (var control = new SummaryInfoCtrl())
            {
                control.InitialLizeSummaryInfoCtrl(false, document);
                control.RemoveUnCheckedItems();
            }
            // Setup runs again before the asserts, so it still happens when an assert fails.
            TestEnvironment.Setup();

            Assert.Equal(new[] { "Asthma" }, document.Diagnosiss.Select(h => h.CONDITION));
            // Sorted, so the check does not depend on the order the two procedures come out in.
            Assert.Equal(new[] { "Appendicectomy", "Biopsy" }, document.Procedure.Select(h => h.CONDITION).OrderBy(c => c));
            Assert.Equal(new[] { "Ex-smoker" }, document.Histories.Select(h => h.CONDITION));
        }
    }
}
