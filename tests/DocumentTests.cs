/*
 * Tests how Helper builds Event Summary and Shared Health Summary CDA documents from a
 * SendDocument, how a patient is turned into a subject of care, and how SummaryInfoCtrl imports a
 * progress note. Each build test fills a SendDocument, calls a Helper build method under a fresh
 * unique name, then reads the XML back from the temporary folder and checks header attributes and
 * section narratives. Read and Sections are shared by all build tests. Dialogs.Answer stands in
 * for message boxes, so tests can count or inspect the messages shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using ClinNet.DAL;
using Nehta.VendorLibrary.Common;
using PCEHR.Adaptor.Tests.Support;
using Talmevik.Core.Dal;
using Talmevik.Core.Setting;
using Xunit;

namespace PCEHR.Adaptor.Tests
{
    /// <summary>
    /// The Event Summary and Shared Health Summary as Helper builds them from a SendDocument (the CDA
    /// document is read back from the temporary folder), and the progress-note import of the Event Summary.
    /// </summary>
    public class DocumentTests
    {
        /// <summary>
        /// The HL7 v3 namespace; every CDA element lookup below must be qualified with it, or
        /// Element and Descendants find nothing.
        /// </summary>
        private static readonly XNamespace V = "urn:hl7-org:v3";

        /// <summary>
        /// xUnit makes a new instance for each test, so the shared environment is set up again
        /// before every test.
        /// </summary>
        public DocumentTests()
        {
            TestEnvironment.Setup();
        }

        /// <summary>
        /// CallerFilePath is filled in at compile time with this source file's path, so the data
        /// file is found in the Data folder beside the test source, not in the build output folder.
        /// </summary>
        private static string DataFile(string name, [CallerFilePath] string source = null)
        {
            return Path.Combine(Path.GetDirectoryName(source), "Data", name);
        }

        /// <summary>
        /// Fixed items whose expected narrative text is spelled out in the assertions; changing a
        /// value here means changing the matching expected strings. The notes are empty so each
        /// list's own items are rendered.
        /// </summary>
        private static SendDocument Items()
        {
            return new SendDocument
            {
                Patient = TestEnvironment.Patient,
                HPIO = RecallGlobalSetting.Instance.HIService_HPIO,
                VisitDate = new DateTime(2024, 5, 1, 9, 30, 0),
                Reactions = new List<Reaction> { new Reaction { ITEM = "Codalgin", TYPE = "Vomiting" } },
                Prescriptions = new List<Prescription> { new Prescription { DRUG_NO = 1001, DOSE = "1 cap", FrequencyDescription = "3 times a day", InstructionDescription = "With meals", QUANTITY = "20", REASON = "Pneumonia" } },
                Diagnosiss = new List<History> { new History { CONDITION = "Community acquired pneumonia", HISTORY_CODE = "D3500", SIDE = "R" } },
                Procedure = new List<History> { new History { CONDITION = "Appendicectomy", HISTORY_CODE = "P8800", Date = new DateTime(1990, 8, 20) }, new History { CONDITION = "Tonsillectomy" } },
                Histories = new List<History> { new History { CONDITION = "Ex-smoker", COMMENT = "ceased 2015" } },
                Immunisations = new List<Immunisation> { new Immunisation { TYPE = "Fluarix Tetra", SEQUENCE = 1, Date = new DateTime(2024, 5, 1) } },
                Pathologys = new List<Pathology> { new Pathology { TEST_NAME = "Full blood count", REPORT_TEXT = @"{\rtf1\ansi Haemoglobin 128 g/L\par}", COLLECTION_DATE = new DateTime(2024, 4, 30) } },
                ReactionNote = string.Empty,
                PrescriptionNote = string.Empty,
                MedicalHistoryNote = string.Empty,
                ImmunisationNote = string.Empty
            };
        }

        /// <summary>Reads (and removes) the CDA document and package that a build left under name.</summary>
        private static XDocument Read(string name, string package)
        {
            // Must run after a build with the same name: the build is expected to leave name.xml
            // and return the path of name.zip, both in the temporary folder.
            var path = Path.Combine(Path.GetTempPath(), name + ".xml");
            Assert.Equal(Path.Combine(Path.GetTempPath(), name + ".zip"), package);
            Assert.True(File.Exists(package));
            var cda = XDocument.Load(path);
            // Both files are removed so repeated runs do not fill the temporary folder.
            File.Delete(path);
            File.Delete(package);
            return cda;
        }

        /// <summary>The narrative text of each section, by title.</summary>
        private static Dictionary<string, string> Sections(XDocument cda)
        {
            // XElement.Value joins all descendant text with no separator, which is why expected
            // strings run cells together, e.g. "CodalginVomiting". ToDictionary throws if two
            // sections share a title, and comparing Keys against an array checks section order as
            // well.
            return cda.Descendants(V + "section").ToDictionary(s => (string)s.Element(V + "title"), s => s.Element(V + "text").Value);
        }

        private static string Attribute(XDocument cda, string element, string attribute)
        {
            // Reads an attribute of a direct child of the document root; throws if that child is
            // missing.
            return (string)cda.Root.Element(V + element).Attribute(attribute);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EventSummaryHoldsTheItemsAndVersionItWasGiven(bool isReplace)
        {
            // Runs twice: once as a new document and once as a replacement of version 3 in an
            // existing set.
            var document = Items();
            document.ClinicalSynopsis = "Cough\nFever for three days";
            // Bold ranges are (start, length) into ClinicalSynopsis: (0, 5) covers "Cough", the
            // one bold content checked below.
            document.BoldItemIndexs = new List<Tuple<int, int>> { Tuple.Create(0, 5) };
            if (isReplace)
            {
                document.SetID = "0f1e2d3c-4b5a-4978-8695-a4b3c2d1e0f9";
                document.PreviousVersionNumber = "3";
                document.SupersedeStartTime = new DateTime(2024, 4, 2, 8, 0, 0);
            }
            var name = "EventSummary_" + Guid.NewGuid().ToString("N");
            string documentId;

            var package = new Helper().BuildEventSummaryDocument(TestEnvironment.Staff, TestEnvironment.Patient, document, name, out documentId, isReplace);

            var cda = Read(name, package);
            Assert.Equal(documentId, Attribute(cda, "id", "root"));
            // A replacement is numbered one past PreviousVersionNumber, 3 + 1 = 4; a new document
            // starts at 1.
            Assert.Equal(isReplace ? "4" : "1", Attribute(cda, "versionNumber", "value"));
            Assert.Equal(isReplace, cda.Root.Element(V + "relatedDocument") != null);
            var setId = Attribute(cda, "setId", "root");
            // On replace the set id is the given SetID in upper case; otherwise it is a fresh
            // GUID, different from the document id.
            Assert.True(isReplace ? setId == document.SetID.ToUpperInvariant() : setId != documentId && Guid.TryParse(setId, out _));
            var start = cda.Descendants(V + "serviceEvent").Single().Element(V + "effectiveTime").Element(V + "low");
            // The service start is SupersedeStartTime on replace and VisitDate otherwise; only the
            // prefix is compared, so anything after the seconds is not checked.
            Assert.StartsWith(isReplace ? "20240402080000" : "20240501093000", (string)start.Attribute("value"));
            Assert.Equal("1.2.36.1.2001.1003.0.8003608833357361", (string)cda.Descendants(V + "patientRole").Single().Element(V + "id").Attribute("root"));

            var sections = Sections(cda);
            Assert.Equal(new[] { "Event Details", "Adverse Reactions", "Medications", "Diagnoses/Interventions", "Immunisations", "Diagnostic Investigations" }, sections.Keys);
            // The newline in the synopsis separates the lines, and Value joins them, so "Cough"
            // and "Fever for three days" run together after the heading.
            Assert.Equal("Clinical SynopsisCoughFever for three days", sections["Event Details"]);
            Assert.Equal(new[] { "Cough" }, cda.Descendants(V + "content").Where(c => (string)c.Attribute("styleCode") == "Bold").Select(c => c.Value));
            Assert.Contains("CodalginVomiting", sections["Adverse Reactions"]);
            // The medicine name is not in the item, which only gives DRUG_NO 1001, so this also
            // checks that lookup. The quantity "20" and dose "1 cap" sit side by side in the text.
            Assert.Contains("Amoxil 500 mg capsule 201 cap, 3 times a day With mealsPneumonia", sections["Medications"]);
            Assert.Contains("code=\"18890102\" codeSystem=\"2.16.840.1.113883.6.128\"", cda.Descendants(V + "section").ElementAt(2).ToString());
            // SIDE "R" is written out as "; Right" after the condition.
            Assert.Contains("Community acquired pneumonia; Right", sections["Diagnoses/Interventions"]);
            Assert.Contains("Appendicectomy20 Aug 1990", sections["Diagnoses/Interventions"]);
            Assert.Contains("Ex-smoker", sections["Diagnoses/Interventions"]);
            // The immunisation date is shown with a 00:00 time, followed by SEQUENCE 1.
            Assert.Contains("Fluarix Tetra01 May 2024 00:001", sections["Immunisations"]);
            Assert.Contains("Full blood count30 Apr 2024", sections["Diagnostic Investigations"]);
            // The pathology report is given as RTF; only its plain text is expected in the
            // section.
            Assert.Contains("Haemoglobin 128 g/L", sections["Diagnostic Investigations"]);
        }

        [Fact]
        public void SharedHealthSummaryHoldsTheItemsItWasGiven()
        {
            var document = Items();
            var name = "SharedHealthSummary_" + Guid.NewGuid().ToString("N");
            string documentId;

            var package = new Helper().BuildSharedSummaryDocument(TestEnvironment.Staff, TestEnvironment.Patient, document, name, out documentId);

            var cda = Read(name, package);
            Assert.Equal(documentId, Attribute(cda, "id", "root"));
            Assert.Equal("1", Attribute(cda, "versionNumber", "value"));
            Assert.Equal("60591-5", Attribute(cda, "code", "code"));
            var sections = Sections(cda);
            // The Shared Health Summary has a Medical History section in place of the Event
            // Summary's Diagnoses/Interventions, and it has no event details or investigations.
            Assert.Equal(new[] { "Adverse Reactions", "Medications", "Medical History", "Immunisations" }, sections.Keys);
            Assert.Equal("Substance/AgentManifestationsCodalginVomiting", sections["Adverse Reactions"]);
            Assert.Equal("MedicineDirectionsClinical IndicationAmoxil 500 mg capsule, 201 cap, 3 times a day With mealsPneumonia", sections["Medications"]);
            Assert.Contains("Community acquired pneumonia; Right", sections["Medical History"]);
            Assert.Contains("Appendicectomy", sections["Medical History"]);
            Assert.Contains("Tonsillectomy", sections["Medical History"]);
            // Here the history COMMENT is shown after the condition, giving "Ex-smokerceased
            // 2015".
            Assert.Contains("Ex-smokerceased 2015", sections["Medical History"]);
            Assert.Contains("Fluarix Tetra", sections["Immunisations"]);
        }

        [Fact]
        public void OnlyACurrentMedicareCardIsSentAsTheEntitlement()
        {
            var patient = RecordStore.NewPatient();
            var current = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateSubjectOfCare();
            // The first subject of care is filled while the card is current; the expiry flag is
            // only set afterwards, on the same patient, for the second.
            DocumentCommon.HydrateSubjectofCare(current, false, patient, RecallGlobalSetting.Instance.HIService_HPIO);
            patient.MedicareCard.IsExpire = true;
            var expired = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateSubjectOfCare();
            DocumentCommon.HydrateSubjectofCare(expired, false, patient, RecallGlobalSetting.Instance.HIService_HPIO);

            Assert.Equal("2953701501", current.Participant.Entitlements.Single().Id.Extension);
            // With an expired card no entitlement list is made at all, rather than an empty one.
            Assert.Null(expired.Participant.Entitlements);
        }

        [Fact]
        public void SharedHealthSummaryStatesWhatTheUserChoseForEmptySections()
        {
            // All lists are empty, so each section's text comes from its note alone.
            var document = new SendDocument
            {
                Patient = TestEnvironment.Patient,
                HPIO = RecallGlobalSetting.Instance.HIService_HPIO,
                Reactions = new List<Reaction>(),
                Prescriptions = new List<Prescription>(),
                Diagnosiss = new List<History>(),
                Procedure = new List<History>(),
                Histories = new List<History>(),
                Immunisations = new List<Immunisation>(),
                ReactionNote = "NoneKnown",
                PrescriptionNote = "NoneSupplied",
                MedicalHistoryNote = string.Empty,
                ImmunisationNote = "NoneKnown"
            };
            var name = "SharedHealthSummary_" + Guid.NewGuid().ToString("N");
            string documentId;

            var sections = Sections(Read(name, new Helper().BuildSharedSummaryDocument(TestEnvironment.Staff, TestEnvironment.Patient, document, name, out documentId)));

            // Each note choice is written as readable text, e.g. "NoneKnown" becomes "None known".
            Assert.Equal("None known", sections["Adverse Reactions"]);
            Assert.Equal("None supplied", sections["Medications"]);
            // An empty MedicalHistoryNote gives a "Not recorded" line under both the
            // Problem/Diagnosis and Procedures headings.
            Assert.Equal("Problem/DiagnosisNot recordedProceduresNot recorded", sections["Medical History"]);
            Assert.Equal("None known", sections["Immunisations"]);
        }

        [Fact]
        public void PatientWithoutIhiIsReported()
        {
            var source = TestEnvironment.Patient;
            // A copy of the test patient whose HI is empty, so the subject of care has no IHI.
            var patient = new Patient
            {
                ContactGUID = source.ContactGUID, FirstName = source.FirstName, SurName = source.SurName, Gender = source.Gender, Dob = source.Dob,
                HI = new HI(), MedicareCard = source.MedicareCard, ResidentAddress = source.ResidentAddress, MASameAddress = true
            };
            var eventSummary = Items();
            eventSummary.Patient = patient;
            var sharedSummary = Items();
            sharedSummary.Patient = patient;
            string eventId, sharedId = null;
            var name = "NoIhi_" + Guid.NewGuid().ToString("N");

            // Both builds run inside one Dialogs.Answer scope, so its message count covers both.
            using (var d = Dialogs.Answer())
            {
                // The Event Summary build reports the error in a message and returns an empty
                // package path rather than throwing.
                Assert.Equal(string.Empty, new Helper().BuildEventSummaryDocument(TestEnvironment.Staff, patient, eventSummary, name, out eventId));
                // The Shared Health Summary build shows the same message and also throws, with the
                // failing field among the validation messages.
                var error = Assert.Throws<ValidationException>(() => new Helper().BuildSharedSummaryDocument(TestEnvironment.Staff, patient, sharedSummary, name, out sharedId));
                Assert.Equal(2, d.Messages.Count);
                Assert.All(d.Messages, m => Assert.StartsWith("Error create document: The subject of care has no IHI-> SCSContext.SubjectOfCare.Participant.Person.Identifiers", m));
                Assert.Contains(error.Messages, m => m.Name == "SCSContext.SubjectOfCare.Participant.Person.Identifiers");
            }
            Assert.Equal(string.Empty, eventId);
            // Neither failed build leaves a CDA file under the name.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), name + ".xml")));
        }

        [Fact]
        public void ImportProgressTakesTodaysNoteOfThisDoctorWithItsBoldLines()
        {
            // Points the clinic data store at the progress-notes file beside this source.
            ClinicDataStore.FilePath = DataFile("progress-notes.xml");
            var document = new SendDocument { Patient = TestEnvironment.Patient, Staff = TestEnvironment.Staff };
            using (var control = new SummaryInfoCtrl())
            using (var d = Dialogs.Answer(DialogResult.Yes))
            {
                control.InitialLizeSummaryInfoCtrl(true, document);
                control.ImportProgress();
                // Only checked items are kept in the document after the import.
                control.RemoveUnCheckedItems();
                Assert.Equal(new[] { "Do you want to import current progress note?" }, d.Messages);
            }

            Assert.StartsWith("Presenting complaint\nCough and fever for three days.\nExamination\nTemperature 38.1, crackles at the right base.\nPlan\n", document.ClinicalSynopsis);
            // Offsets count each newline as one character: "Presenting complaint" is (0, 20);
            // "Examination" starts at 21 + 32 = 53 with length 11; "Plan" starts at 65 + 46 = 111
            // with length 4.
            Assert.Equal(new[] { Tuple.Create(0, 20), Tuple.Create(53, 11), Tuple.Create(111, 4) }, document.BoldItemIndexs);
        }
    }
}
