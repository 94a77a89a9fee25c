/*
 * Builds an Australian Shared Health Summary CDA document from the SendDocument held in Document,
 * then has CDAGenerator turn that model into XML and optionally writes it to disk. Each public
 * method calls PopulateSharedHealthSummary, which fills the CDA context and the author and patient
 * details through DocumentCommon helpers. It then asks the four section builders for adverse
 * reactions, medications, medical history and immunisations. The mandatorySectionsOnly flag runs
 * through every builder: when true, most sections become exclusion statements instead of entries,
 * and the legal authenticator is left out. Output paths come from the static OutputFolderPath,
 * which all instances share.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Common.Enums;
using Nehta.VendorLibrary.CDA.Generator;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using Nehta.VendorLibrary.CDA.SCSModel;
using Nehta.VendorLibrary.CDA.SCSModel.Common;
using Nehta.VendorLibrary.CDA.SCSModel.Common.Entities;
using Nehta.VendorLibrary.Common;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using ClinNet.DAL;
using System.Linq;
using ClinNet.Content.DAL.BLL;
using ClinNet.Content.DAL;
using Reaction = Nehta.VendorLibrary.CDA.SCSModel.Common.Reaction;
using Procedure = Nehta.VendorLibrary.CDA.SCSModel.Common.Procedure;
using IMedication = Nehta.VendorLibrary.CDA.SCSModel.Common.IMedication;
namespace PCEHR.Adaptor
{
    /// <summary>
    /// Creates the Shared Health Summary document. 
    /// </summary>
    public class ShareSumaryDocumentCreator
    {
        const string DELIMITERBREAK = "<BR>";
        /// <summary>
        /// Shared by every instance and by the static path properties below. Each path is built by
        /// plain concatenation with a backslash, so a null folder yields a path such as
        /// "\SharedHealthSummary.xml".
        /// </summary>
        public static String OutputFolderPath { get; set; }
        /// <summary>
        /// Source of all patient, provider and clinical data; it must be assigned before calling
        /// any of the instance generation methods, because they pass it straight to
        /// PopulateSharedHealthSummary, which dereferences it.
        /// </summary>
        public SendDocument Document { get; set; }
        public static string OutputFileNameAndPath
        {
            get
            {
                // Target of PopulatedSharedHealthSummary. The fixed file name is appended after a
                // single backslash, so a folder path that already ends in a backslash produces a
                // doubled separator.
                return OutputFolderPath + "\\SharedHealthSummary.xml";
            }
        }

        public static string ImageFileNameAndPath
        {
            get
            {
                return OutputFolderPath + "\\x-ray.jpg";
            }
        }

        public static string StructuredFileAttachment
        {
            get
            {
                // Used by PopulateSharedHealthSummary_1A as the path recorded in the structured
                // body file attachment.
                return OutputFolderPath + "\\attachment.pdf";
            }
        }

        /// <summary>
        /// Assigned only by MaxPopulatedSharedHealthSummary, from the generated CDA context's
        /// document identifier; the other methods leave it unchanged.
        /// </summary>
        public string DocumentID { get; set; }

        public static string ResultFileNameAndPath
        {
            get
            {
                return OutputFolderPath + "\\path1234.pdf";
            }
        }

        /// <summary>
        /// Produces a mandatory-sections-only summary and saves it to OutputFileNameAndPath. A
        /// ValidationException is reported in a message box and swallowed, so the caller gets null
        /// rather than an exception. Any other exception, including save failures, propagates.
        /// </summary>
        public System.Xml.XmlDocument PopulatedSharedHealthSummary()
        {
            System.Xml.XmlDocument xmlDocument = null;

            var sharedHealthSummary = PopulateSharedHealthSummary(true, Document);

            try
            {
                xmlDocument = CDAGenerator.GenerateSharedHealthSummary(sharedHealthSummary);
                xmlDocument.Save(OutputFileNameAndPath);
            }
            catch (ValidationException ex)
            {
                string errorText = string.Empty;
                // Messages are appended with no separator between them. For two messages the text
                // reads "m1-> n1 -> v1m2-> n2 -> v2".
                foreach (var message in ex.Messages)
                {
                    errorText += message.Message + "-> " + message.Name + " -> " + message.Value;
                }
                MessageBox.Show("Error create document: " + errorText);
            }

            // Null when generation failed validation, otherwise the document that was also saved
            // to disk.
            return xmlDocument;
        }

        /// <summary>
        /// Variant that sends a PDF as the document body. Replacing SCSContent with a fresh object
        /// discards the four sections PopulateSharedHealthSummary filled, so only the structured
        /// body file remains as content. The file is written only when fileName is not blank.
        /// </summary>
        public System.Xml.XmlDocument PopulateSharedHealthSummary_1A(string fileName)
        {
            System.Xml.XmlDocument xmlDocument = null;

            var sharedHealthSummary = PopulateSharedHealthSummary(true, Document);

            sharedHealthSummary.SCSContent = SharedHealthSummary.CreateSCSContent();

            sharedHealthSummary.IncludeLogo = false;

            List<ExternalData> externalData = new List<ExternalData>();

            // The attachment refers to the PDF at StructuredFileAttachment by path; the generator
            // reads that file, so it must exist when GenerateSharedHealthSummary runs.
            var externalDataItem = BaseCDAModel.CreateStructuredBodyFile();
            externalDataItem.Caption = "Structured Body File";
            externalDataItem.ExternalDataMediaType = MediaType.PDF;
            externalDataItem.Path = StructuredFileAttachment;
            externalData.Add(externalDataItem);

            sharedHealthSummary.SCSContent.StructuredBodyFiles = externalData;

            try
            {
                // NarrativeGenerator is a static property of CDAGenerator, so this assignment also
                // stays in force for later generations made by the other methods in the same
                // process.
                CDAGenerator.NarrativeGenerator = new CDANarrativeGenerator();
                xmlDocument = CDAGenerator.GenerateSharedHealthSummary(sharedHealthSummary);
                // fileName is taken as relative to OutputFolderPath. When it is blank, the
                // document is still generated and returned, but nothing is written.
                var outputPath = OutputFolderPath + "\\" + fileName;
                // Indent only pretty-prints the saved file; the returned XmlDocument is the same
                // either way.
                XmlWriterSettings writerSettings = new XmlWriterSettings { Indent = true };
                if (!fileName.IsNullOrEmptyWhitespace())
                {
                    // The using block disposes the writer, which flushes and closes the file
                    // before the method returns.
                    using (var writer = XmlWriter.Create(outputPath, writerSettings))
                    {
                        xmlDocument.Save(writer);
                    }
                }
            }
            catch (ValidationException ex)
            {
                ex.GetMessagesString();
                // A bare throw rethrows with the original stack trace, so callers see the
                // validation failure raised by the generator.
                throw;
            }

            return xmlDocument;
        }

        /// <summary>
        /// Same flow as PopulateSharedHealthSummary_1A but keeps the populated sections, adds no
        /// attachment and leaves the static NarrativeGenerator as it is. The file is written under
        /// OutputFolderPath only when fileName is not blank.
        /// </summary>
        public System.Xml.XmlDocument MinPopulatedSharedHealthSummary(string fileName)
        {
            System.Xml.XmlDocument xmlDocument = null;

            var sharedHealthSummary = PopulateSharedHealthSummary(true, Document);

            try
            {
                xmlDocument = CDAGenerator.GenerateSharedHealthSummary(sharedHealthSummary);
                var outputPath = OutputFolderPath + "\\" + fileName;

                XmlWriterSettings writerSettings = new XmlWriterSettings { Indent = true };
                if (!fileName.IsNullOrEmptyWhitespace())
                {
                    using (var writer = XmlWriter.Create(outputPath, writerSettings))
                    {
                        xmlDocument.Save(writer);
                    }
                }
            }
            catch (ValidationException ex)
            {
                ex.GetMessagesString();
                throw;
            }

            return xmlDocument;
        }

        /// <summary>
        /// Full variant: passes false so the legal authenticator and all clinical entries are
        /// included. Unlike the other writers, fileName is used as the complete output path and is
        /// not joined to OutputFolderPath.
        /// </summary>
        public System.Xml.XmlDocument MaxPopulatedSharedHealthSummary(string fileName)
        {
            System.Xml.XmlDocument xmlDocument = null;

            var sharedHealthSummary = PopulateSharedHealthSummary(false, Document);
            // Recorded before generation, so DocumentID holds the new identifier even when
            // generation later throws.
            DocumentID = sharedHealthSummary.CDAContext.DocumentId.ToString();
            try
            {
                xmlDocument = CDAGenerator.GenerateSharedHealthSummary(sharedHealthSummary);
                var outputPath = fileName;
                XmlWriterSettings writerSettings = new XmlWriterSettings { Indent = true };
                if (!fileName.IsNullOrEmptyWhitespace())
                {
                    using (var writer = XmlWriter.Create(outputPath, writerSettings))
                    {
                        xmlDocument.Save(writer);
                    }
                }
            }
            catch (ValidationException ex)
            {
                string errorText = string.Empty;
                foreach (var message in ex.Messages)
                {
                    errorText += message.Message + "-> " + message.Name + " -> " + message.Value;
                }
                // MessageBox.Show is modal, so this blocks until the user dismisses it, then the
                // exception is rethrown to the caller as well.
                MessageBox.Show("Error create document: " + errorText);
                throw;
            }

            return xmlDocument;
        }

        /// <summary>
        /// Assembles the model in a fixed order: CDA context (identifiers, custodian, optional
        /// authenticator), then SCS context (author, subject of care), then the four content
        /// sections. Each DocumentCommon.Hydrate call fills an object created by the line before
        /// it, so the create step must come first.
        /// </summary>
        internal static SharedHealthSummary PopulateSharedHealthSummary(bool mandatorySectionsOnly, SendDocument document)
        {
            var sharedHealthSummary = SharedHealthSummary.CreateSharedHealthSummary(DocumentStatus.Final);
            sharedHealthSummary.IncludeLogo = false;
            // Creation time is taken from the local clock at population time, not at generation or
            // save time.
            sharedHealthSummary.DocumentCreationTime = new ISO8601DateTime(DateTime.Now);

            var cdaContext = SharedHealthSummary.CreateCDAContext();
            // DocumentId and SetId are fresh GUIDs on every call, so generating twice from the
            // same Document gives two documents with different identifiers, both at version "1".
            cdaContext.DocumentId = BaseCDAModel.CreateIdentifier(BaseCDAModel.CreateGuid());
            cdaContext.SetId = BaseCDAModel.CreateIdentifier(BaseCDAModel.CreateGuid());


            cdaContext.Version = "1";
            cdaContext.Custodian = BaseCDAModel.CreateCustodian();
            // The custodian organisation is taken from the document's HPIO, which also feeds the
            // authenticator, author and subject of care below.
            DocumentCommon.HydrateCustodian(cdaContext.Custodian, mandatorySectionsOnly, document.HPIO);

            if (!mandatorySectionsOnly)
            {
                // optional - add a legal authenticator element
                cdaContext.LegalAuthenticator = BaseCDAModel.CreateLegalAuthenticator();
                // Added only for the full document; mandatory-only documents carry no legal
                // authenticator.
                DocumentCommon.HydrateAuthenticator(cdaContext.LegalAuthenticator, mandatorySectionsOnly, document.HPIO);
            }

            sharedHealthSummary.CDAContext = cdaContext;

            // SCS Context

            sharedHealthSummary.SCSContext = SharedHealthSummary.CreateSCSContext();

            // Basic information

            // Populate Author
            sharedHealthSummary.SCSContext.Author = BaseCDAModel.CreateAuthor();

            // The author is hydrated from the HPIO and the mandatory flag, the same inputs passed
            // to the custodian.
            DocumentCommon.HydrateAuthor(sharedHealthSummary.SCSContext.Author, mandatorySectionsOnly, document.HPIO);

            // Patient information

            sharedHealthSummary.SCSContext.SubjectOfCare = BaseCDAModel.CreateSubjectOfCare();
            DocumentCommon.HydrateSubjectofCare(sharedHealthSummary.SCSContext.SubjectOfCare, mandatorySectionsOnly, document.Patient, document.HPIO, "");

            // Content
            sharedHealthSummary.SCSContent = SharedHealthSummary.CreateSCSContent();

            // CreateAdverseReactions takes its two arguments in the reverse order of the other
            // three section builders.
            sharedHealthSummary.SCSContent.AdverseReactions = CreateAdverseReactions(mandatorySectionsOnly, document);
            sharedHealthSummary.SCSContent.Medications = CreateMedications(document, mandatorySectionsOnly);
            sharedHealthSummary.SCSContent.MedicalHistory = CreateMedicalHistory(document, mandatorySectionsOnly);
            sharedHealthSummary.SCSContent.Imunisations = CreateImmunisations(document, mandatorySectionsOnly);

            return sharedHealthSummary;
        }

        #region Level functions
        /// <summary>
        /// Turns each prescription into a medication entry, coded with a PBS-style code when extra
        /// drug data exists and uncoded otherwise. Prescriptions whose drug cannot be found, or
        /// whose dose, frequency and instruction are all blank, are skipped. With no entries, the
        /// section carries an exclusion statement parsed from PrescriptionNote. In mandatory-only
        /// mode it is always the Undertermined exclusion.
        /// </summary>
        private static IMedications CreateMedications(SendDocument document, bool mandatorySectionsOnly)
        {
            List<IMedication> medicationsList = new List<IMedication>();
            var medications = SharedHealthSummary.CreateMedications();

            if (!mandatorySectionsOnly)
            {
                if (document.Prescriptions.Count > 0)
                {
                    foreach (Prescription p in document.Prescriptions)
                    {
                        IDrugInfo inf;
                        DrugOtherInfo drugOtherInfo;
                        // The as-cast yields null when the lookup returns something other than
                        // DrugInfo, which sends the search on to Recipes just as a missing key
                        // does.
                        inf = CommonContentList.Instance.GetDrugInfoByKey(p.DRUG_NO) as DrugInfo;
                        drugOtherInfo = CommonContentList.Instance.GetDrugOtherByKey(p.DRUG_NO);
                        if (inf == null)
                        {
                            // Fallback lookup among recipes by the same DRUG_NO; if it also finds
                            // nothing, the prescription is left out entirely.
                            inf = CommonContentList.Instance.Recipes.Where(d => d.DRUG_NO == p.DRUG_NO).FirstOrDefault();
                        }
                        if (inf != null)
                        {
                            // Example: DOSE "1 tablet", frequency "twice daily", instruction "with
                            // food" gives "1 tablet, twice daily with food". With a blank dose the
                            // next branch yields "twice daily with food". With blank frequency and
                            // instruction it yields just "1 tablet".
                            var directions = string.Format("{0}, {1} {2}", p.DOSE, p.FrequencyDescription, p.InstructionDescription).Trim();
                            var frequencyAndInstructions = string.Format("{0} {1}", p.FrequencyDescription, p.InstructionDescription).Trim();
                            if (string.IsNullOrEmpty(p.DOSE) || string.IsNullOrEmpty(p.DOSE.Trim()))
                            {
                                directions = frequencyAndInstructions;
                            }
                            else if (string.IsNullOrEmpty(frequencyAndInstructions))
                            {
                                directions = string.Format("{0}", p.DOSE);
                            }
                            // A prescription contributes nothing when its dose, frequency and
                            // instruction text together are empty or whitespace.
                            if (!(string.Format("{0}{1}{2}", p.DOSE, p.FrequencyDescription, p.InstructionDescription).IsNullOrEmptyWhitespace()))
                            {

                                string pbsCode = string.Empty;
                                if (drugOtherInfo != null)
                                {
                                    // The code packs three parts by place value: PRODCODE 123,
                                    // FORMCODE 45, PACKCODE 6 gives 1230000 + 4500 + 6 =
                                    // "1234506". pbsCode stays empty when no extra drug data was
                                    // found, which routes the prescription to the uncoded branch.
                                    pbsCode = string.Format("{0}", (drugOtherInfo.PRODCODE * 10000) + (drugOtherInfo.FORMCODE * 100) + drugOtherInfo.PACKCODE);
                                }
                                if (!string.IsNullOrEmpty(pbsCode.Trim()))
                                {
                                    IMedication medication = SharedHealthSummary.CreateMedication();

                                    // Description is trade name, strength, form, then quantity;
                                    // when generic substitution is allowed the generic name
                                    // replaces the trade name.
                                    string medicationDescription = string.Format("{0} {1} {2}, {3}", inf.TRADE_NAME, inf.STRENGTH, inf.FORM, p.QUANTITY);
                                    if (p.GENERIC_SUBSTITUTION != null) //Trường hợp cho phép sử dụng hoạt chất
                                    {
                                        if (p.GENERIC_SUBSTITUTION.Value)
                                        {
                                            medicationDescription = string.Format("{0} {1} {2} {3}", inf.GENERIC, inf.STRENGTH, inf.FORM, p.QUANTITY);
                                        }
                                    }
                                    // The same description text is passed both as the display name
                                    // and as the original text of the PBS-coded medicine.
                                    medication.Medicine = SharedHealthSummary.CreateMedicine(pbsCode, CodingSystem.PBSSchedule, medicationDescription, medicationDescription, null);

                                    medication.Directions = directions;
                                    if (!p.REASON.IsNullOrEmptyWhitespace())
                                    {
                                        medication.ClinicalIndication = p.REASON;
                                    }
                                    medicationsList.Add(medication);
                                }
                                else
                                {
                                    IMedication medication = SharedHealthSummary.CreateMedication();

                                    // The uncoded form carries only original text, with no code or
                                    // display name.
                                    medication.Medicine = SharedHealthSummary.CreateMedicine(null, CodingSystem.Undefined, null, string.Format("{0} {1} {2}, {3}", inf.TRADE_NAME, inf.STRENGTH, inf.FORM, p.QUANTITY));
                                    if (p.GENERIC_SUBSTITUTION != null) //Trường hợp cho phép sử dụng hoạt chất
                                    {
                                        if (p.GENERIC_SUBSTITUTION.Value)
                                        {
                                            medication.Medicine = SharedHealthSummary.CreateMedicine(null, CodingSystem.Undefined, null, string.Format("{0} {1} {2}, {3}", inf.GENERIC, inf.STRENGTH, inf.FORM, p.QUANTITY));
                                        }
                                    }
                                    medication.Directions = directions;
                                    if (!p.REASON.IsNullOrEmptyWhitespace())
                                    {
                                        medication.ClinicalIndication = p.REASON;
                                    }
                                    medicationsList.Add(medication);
                                }
                            }
                        }
                        
                    }

                    // Only a non-empty list is assigned; otherwise the section gets an exclusion
                    // statement so it is never left without content.
                    if (medicationsList.Count > 0)
                    {
                        medications.Medications = medicationsList;
                    }
                    else
                    {
                        medications.ExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                        if (string.IsNullOrEmpty(document.PrescriptionNote.Trim()))
                        {
                            medications.ExclusionStatement.Value = NCTISGlobalStatementValues.NotRecorded;
                        }
                        else
                        {
                            // Enum.Parse has no fallback here, so a PrescriptionNote that does not
                            // match an NCTISGlobalStatementValues member name (case-sensitive)
                            // throws ArgumentException out of population.
                            // ConvertExclusionStatementType, used by the other sections, returns
                            // the default instead.
                            medications.ExclusionStatement.Value = (NCTISGlobalStatementValues)Enum.Parse(typeof(NCTISGlobalStatementValues), document.PrescriptionNote);
                        }
                    }
                }
                else
                {
                    medications.ExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                    if (string.IsNullOrEmpty(document.PrescriptionNote.Trim()))
                    {
                        medications.ExclusionStatement.Value = NCTISGlobalStatementValues.NotRecorded;
                    }
                    else
                    {
                        medications.ExclusionStatement.Value = (NCTISGlobalStatementValues)Enum.Parse(typeof(NCTISGlobalStatementValues), document.PrescriptionNote);
                    }
                }
            }
            else
            {
                medications.ExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                // In mandatory-only mode prescriptions are ignored entirely and the section always
                // states Undertermined.
                medications.ExclusionStatement.Value = NCTISGlobalStatementValues.Undertermined;
            }

            return medications;
        }

        /// <summary>
        /// Tiền sử bệnh.
        /// </summary>
        /// <returns>Tiền sử bệnh.</returns>
        private static IMedicalHistory CreateMedicalHistory(SendDocument document, bool mandatorySectionsOnly)
        {
            // Builds three parts from three lists: procedures from Procedure, medical history
            // items from Histories, and problems or diagnoses from Diagnosiss. Each list is
            // ordered the same way, and entries without usable text are dropped. Exclusion
            // statements are derived from MedicalHistoryNote.
            List<History> procedureHistories = document.Procedure;
            List<History> diagnosiss = document.Diagnosiss;
            List<History> medicalHistories = document.Histories;
            var medicalHistory = SharedHealthSummary.CreateMedicalHistory();

            string note = string.Empty;
            // The note is kept as a string. A blank note becomes the name of NotRecorded, which
            // the Enum.Parse calls below turn back into that value; any other note must be an
            // exact member name or those calls throw.
            if (document.MedicalHistoryNote == null || document.MedicalHistoryNote.Trim() == string.Empty)
            {
                note = NCTISGlobalStatementValues.NotRecorded.ToString();
            }
            else
            {
                note = document.MedicalHistoryNote.Trim();
            }
            if (!mandatorySectionsOnly)
            {
                if (procedureHistories.Count > 0)
                {
                    List<Procedure> procedures = new List<Procedure>();
                    // Ordering puts undated entries first, in their original order, followed by
                    // dated entries newest first. For inputs "A dated earlier, B undated, C dated
                    // later", the result is B, C, A.
                    var notHaseDateHistory = procedureHistories.Where(x => x.Date == null).ToList();
                    var hasDateHistory = procedureHistories.Where(z => z.Date != null).OrderByDescending(x => x.Date).ToList();
                    List<History> sortingHis = new List<History>();
                    if (notHaseDateHistory.Any())
                    {
                        sortingHis.AddRange(notHaseDateHistory);
                    }
                    if (hasDateHistory.Any())
                    {
                        sortingHis.AddRange(hasDateHistory);
                    }

                    foreach (var history in sortingHis)
                    {
                        // A procedure needs either a code or a condition. Entries with neither are
                        // skipped without any exclusion statement being added for them.
                        if (!history.HISTORY_CODE.IsNullOrEmptyWhitespace() || !history.CONDITION.IsNullOrEmptyWhitespace())
                        {

                            var procedure = SharedHealthSummary.CreateProcedure();
                            // SIDE "L" maps to Left and "R" to Right. Any other non-empty value,
                            // including lower-case letters, maps to Bilateral, and null or empty
                            // adds no side.
                            string side = string.IsNullOrEmpty(history.SIDE) ? "" : history.SIDE == "L" ? "Left" : (history.SIDE == "R" ? "Right" : "Bilateral");
                            // With a side the description reads "condition; Left". Without one it
                            // is the bare condition, which may be null when only a code was given.
                            string historyDescription = string.Format("{0}; {1}", history.CONDITION, side);
                            if (string.IsNullOrEmpty(side))
                            {
                                historyDescription = history.CONDITION;
                            }
                            if (!history.HISTORY_CODE.IsNullOrEmptyWhitespace())
                            {
                                // A code is sent as SNOMED CT with the description as display
                                // name; without one the description becomes the original text of
                                // an uncoded name.
                                procedure.ProcedureName = SharedHealthSummary.CreateProcedureName(history.HISTORY_CODE, CodingSystem.SNOMED_CT, historyDescription, null, null);
                            }
                            else
                            {
                                procedure.ProcedureName = SharedHealthSummary.CreateProcedureName(null, CodingSystem.Undefined, null, historyDescription);
                            }
                            if (!history.COMMENT.IsNullOrEmptyWhitespace())
                            {
                                procedure.Comment = history.COMMENT;
                            }
                            if (history.Date != null)
                            {
                                // Procedure start uses the full date and time with the library's
                                // default precision, whereas history items below use day
                                // precision.
                                procedure.Start = new ISO8601DateTime(history.Date.Value);
                            }
                            procedures.Add(procedure);
                        }
                    }

                    if (procedures.Count > 0)
                    {
                        medicalHistory.Procedures = procedures;
                    }
                }


                //Medical Histories
                List<IMedicalHistoryItem> MedicalHistoryItems = new List<IMedicalHistoryItem>();
                if (medicalHistories.Any())
                {
                    var notHaseDateHis = medicalHistories.Where(x => x.Date == null).ToList();
                    var hasDateHis = medicalHistories.Where(z => z.Date != null).OrderByDescending(x => x.Date).ToList();
                    List<History> sortingHis = new List<History>();
                    if (notHaseDateHis.Any())
                    {
                        sortingHis.AddRange(notHaseDateHis);
                    }
                    if (hasDateHis.Any())
                    {
                        sortingHis.AddRange(hasDateHis);
                    }

                    foreach (var his in sortingHis)
                    {
                        // History items require a condition. HistoryCode is copied as it stands,
                        // even when blank.
                        if (!his.CONDITION.IsNullOrEmptyWhitespace())
                        {
                            string side = string.IsNullOrEmpty(his.SIDE) ? "" : his.SIDE == "L" ? "Left" : (his.SIDE == "R" ? "Right" : "Bilateral");
                            string historyDescription = string.Format("{0}; {1}", his.CONDITION, side);
                            if (string.IsNullOrEmpty(side))
                            {
                                historyDescription = his.CONDITION;
                            }

                            var medicalHistoryItem = EventSummary.CreateMedicalHistoryItem();
                            medicalHistoryItem.ItemDescription = historyDescription;
                            medicalHistoryItem.HistoryCode = his.HISTORY_CODE;

                            if (!his.COMMENT.IsNullOrEmptyWhitespace())
                            {
                                medicalHistoryItem.ItemComment = his.COMMENT;
                            }

                            if (his.Date != null)
                            {
                                if (his.Date.HasValue)
                                {
                                    // Day precision with the local zone's BaseUtcOffset, which is
                                    // the standard offset and does not reflect daylight saving on
                                    // the given date.
                                    ISO8601DateTime time = new ISO8601DateTime(his.Date.Value, ISO8601DateTime.Precision.Day, TimeZoneInfo.Local.BaseUtcOffset);
                                    medicalHistoryItem.DateTimeInterval = BaseCDAModel.CreateInterval(time);
                                }
                            }

                            MedicalHistoryItems.Add(medicalHistoryItem);
                        }
                    }
                    if (MedicalHistoryItems.Count > 0)
                    {
                        // Only a non-empty list is assigned; histories that all lack a condition
                        // leave MedicalHistoryItems unset.
                        medicalHistory.MedicalHistoryItems = MedicalHistoryItems;
                    }
                }
                //Problem and Diagnosis
                if (diagnosiss.Count > 0)
                {
                    List<IProblemDiagnosis> problemDiagnoses = new List<IProblemDiagnosis>();
                    var notHaseDateHis = diagnosiss.Where(x => x.Date == null).ToList();
                    var hasDateHis = diagnosiss.Where(z => z.Date != null).OrderByDescending(x => x.Date).ToList();
                    List<History> sortingHis = new List<History>();
                    if (notHaseDateHis.Any())
                    {
                        sortingHis.AddRange(notHaseDateHis);
                    }
                    if (hasDateHis.Any())
                    {
                        sortingHis.AddRange(hasDateHis);
                    }
                    foreach (var diag in sortingHis)
                    {
                        // Diagnoses also require a condition, and otherwise follow the same side
                        // and coding rules as procedures.
                        if (!diag.CONDITION.IsNullOrEmptyWhitespace())
                        {
                            string side = string.IsNullOrEmpty(diag.SIDE) ? "" : diag.SIDE == "L" ? "Left" : (diag.SIDE == "R" ? "Right" : "Bilateral");
                            string historyDescription = string.Format("{0}; {1}", diag.CONDITION, side);
                            if (string.IsNullOrEmpty(side))
                            {
                                historyDescription = diag.CONDITION;
                            }

                            var problemDiagnosis = SharedHealthSummary.CreateProblemDiagnosis();

                            if (diag.Date != null)
                            {
                                // Onset uses the full date with default precision, like procedure
                                // start.
                                problemDiagnosis.DateOfOnset = new ISO8601DateTime(diag.Date.Value);
                            }

                            if (!diag.COMMENT.IsNullOrEmptyWhitespace())
                            {
                                problemDiagnosis.Comment = diag.COMMENT;
                            }

                            if (!diag.HISTORY_CODE.IsNullOrEmptyWhitespace())
                            {
                                problemDiagnosis.ProblemDiagnosisIdentification = SharedHealthSummary.CreateProblemDiagnosisIdentification(diag.HISTORY_CODE, CodingSystem.SNOMED_CT, historyDescription, null);
                            }
                            else
                            {
                                problemDiagnosis.ProblemDiagnosisIdentification = SharedHealthSummary.CreateProblemDiagnosisIdentification(null, CodingSystem.Undefined, null, historyDescription);
                            }
                            problemDiagnoses.Add(problemDiagnosis);
                        }
                    }

                    if (problemDiagnoses.Count > 0)
                    {
                        medicalHistory.ProblemDiagnosis = problemDiagnoses;
                    }
                    else
                    {
                        // When every diagnosis was skipped, the problem and diagnosis part states
                        // the note instead of having no entries.
                        medicalHistory.ProblemDiagnosisExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                        medicalHistory.ProblemDiagnosisExclusionStatement.Value = (NCTISGlobalStatementValues)Enum.Parse(typeof(NCTISGlobalStatementValues), note);
                    }
                }

                // Procedures get an exclusion statement only when both the procedure and history
                // lists are empty. If procedures existed but all were skipped, neither entries nor
                // an exclusion statement are set for them.
                if (!procedureHistories.Any() && !medicalHistories.Any())
                {
                    medicalHistory.ProceduresExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                    medicalHistory.ProceduresExclusionStatement.Value = (NCTISGlobalStatementValues)Enum.Parse(typeof(NCTISGlobalStatementValues), note);
                }

                // Likewise, diagnoses get an exclusion from the note only when both the diagnosis
                // and history lists are empty.
                if (!diagnosiss.Any() && !medicalHistories.Any())
                {
                    medicalHistory.ProblemDiagnosisExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                    medicalHistory.ProblemDiagnosisExclusionStatement.Value = (NCTISGlobalStatementValues)Enum.Parse(typeof(NCTISGlobalStatementValues), note);
                }

                if (!diagnosiss.Any() && !medicalHistories.Any() && !procedureHistories.Any())
                {
                    medicalHistory.ProceduresExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                    medicalHistory.ProceduresExclusionStatement.Value = (NCTISGlobalStatementValues)Enum.Parse(typeof(NCTISGlobalStatementValues), note);
                    medicalHistory.ProblemDiagnosisExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                    medicalHistory.ProblemDiagnosisExclusionStatement.Value = (NCTISGlobalStatementValues)Enum.Parse(typeof(NCTISGlobalStatementValues), note);
                }

                // Whenever medical histories exist, both exclusion statements are cleared. This
                // holds even if none of those entries had a condition and no history item was
                // produced.
                if (medicalHistories.Any())
                {
                    // Runs last, so it overrides every exclusion statement assigned above,
                    // including one set because all diagnoses were skipped.
                    medicalHistory.ProceduresExclusionStatement = null;
                    medicalHistory.ProblemDiagnosisExclusionStatement = null;
                }
            }
            else
            {
                // Mandatory-only mode records only a NotRecorded procedures exclusion; problem and
                // diagnosis content is left unset.
                medicalHistory.ProceduresExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                medicalHistory.ProceduresExclusionStatement.Value = NCTISGlobalStatementValues.NotRecorded;
            }

            return medicalHistory;
        }

        /// <summary>
        /// Converts each immunisation into an entry. A vaccine code from the Australian
        /// Immunisation Register is used only when the HIC code and type pair appears in the
        /// childhood immunisation table; otherwise the type becomes plain text. With no usable
        /// entries, the section carries an exclusion statement from ImmunisationNote, and in
        /// mandatory-only mode it is always Undertermined.
        /// </summary>
        private static Immunisations CreateImmunisations(SendDocument document, bool mandatorySectionsOnly)
        {
            Immunisations immunisations = SharedHealthSummary.CreateReviewedImmunisations();

            // Reference table of childhood immunisations, consulted only to decide whether an
            // entry may carry a coded vaccine.
            var childredImmunisations = EventDocumentCreator.InitAuChildhoodImmunisations();
            if (!mandatorySectionsOnly)
            {

                if (document.Immunisations.Count > 0)
                {
                    List<IImmunisation> im = new List<IImmunisation>();
                    foreach (var item in document.Immunisations)
                    {

                        // Entries need a type; blank types are skipped.
                        if (!item.TYPE.IsNullOrEmptyWhitespace())
                        {
                            IImmunisation i = SharedHealthSummary.CreateImmunisation();
                            // The entry is built and added only inside this date check, so
                            // immunisations without a date are dropped even when they have a type.
                            if (item.Date != null)
                            {
                                if (item.Date.HasValue)
                                {
                                    i.DateTime = new ISO8601DateTime(item.Date.Value);
                                }
                                // The sequence number is copied only for dated entries, since it
                                // sits inside the date check.
                                i.SequenceNumber = item.SEQUENCE;
                                List<AuChildhoodImmunisation> auChildhoodImmunisations = null;
                                if (item.HIC_CODE != null)
                                {//Vaccin con
                                    // Both the HIC code and the type must match, compared
                                    // case-insensitively by lower-casing each side. A matching HIC
                                    // code with a different type leaves the entry uncoded.
                                    auChildhoodImmunisations = childredImmunisations.Where(a => a.HICCode.ToLower() == item.HIC_CODE.ToLower() && a.TypeImm.ToLower() == item.TYPE.ToLower()).ToList();
                                }
                                if (auChildhoodImmunisations != null && auChildhoodImmunisations.Count() > 0)
                                {
                                    // Coded form: the HIC code under the immunisation register
                                    // vaccine code system, with the type as display name.
                                    i.Medicine = EventSummary.CreateMedicine(item.HIC_CODE, CodingSystem.AustralianImmunisationRegisterVaccineCodes, item.TYPE, null);
                                }
                                else
                                {
                                    i.Medicine = EventSummary.CreateMedicine(null, CodingSystem.Undefined, null, item.TYPE);
                                }

                                im.Add(i);
                            }
                            
                        }
                    }

                    if (im.Count > 0)
                    {
                        immunisations.AdministeredImmunisation = im;
                    }
                    else
                    {
                        immunisations.ExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                        if (string.IsNullOrEmpty(document.ImmunisationNote.Trim()))
                        {
                            immunisations.ExclusionStatement.Value = NCTISGlobalStatementValues.NotRecorded;
                        }
                        else
                        {
                            // Unlike the medication note, an unparseable immunisation note does
                            // not throw; it falls back to the default enum value.
                            immunisations.ExclusionStatement.Value = ConvertExclusionStatementType(document.ImmunisationNote);
                        }
                    }
                }
                else
                {
                    immunisations.ExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                    if (string.IsNullOrEmpty(document.ImmunisationNote.Trim()))
                    {
                        immunisations.ExclusionStatement.Value = NCTISGlobalStatementValues.NotRecorded;
                    }
                    else
                    {
                        immunisations.ExclusionStatement.Value = ConvertExclusionStatementType(document.ImmunisationNote);
                    }
                }
            }
            else
            {
                immunisations.ExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                immunisations.ExclusionStatement.Value = NCTISGlobalStatementValues.Undertermined;
            }

            return immunisations;
        }
        #endregion

        #region Sub functions

        /// <summary>
        /// Builds one reaction. The reaction event and its single manifestation, held as original
        /// text, are added only when manifestation is not blank; otherwise the reaction records
        /// only the substance.
        /// </summary>
        private static Reaction CreateAdverseReaction(string code, string name, string originalText, CodingSystem type, string manifestation)
        {
            Reaction adverseReaction = SharedHealthSummary.CreateReaction();

            adverseReaction.SubstanceOrAgent = SharedHealthSummary.CreateSubstanceOrAgent(code, type, name, originalText);

            if (!string.IsNullOrWhiteSpace(manifestation))
            {
                adverseReaction.ReactionEvent = SharedHealthSummary.CreateReactionEvent();
                adverseReaction.ReactionEvent.Manifestations = new List<ICodableText> { SharedHealthSummary.CreateManifestation(null, null, null, manifestation) };
            }

            return adverseReaction;
        }

        /// <summary>
        /// Lists each recorded reaction, resolving its ITEM text against drugs, then molecules,
        /// then substance classes, and taking the first match at each level. Only a drug match with
        /// extra drug data yields a PBS-coded substance; every other case is uncoded. With no
        /// reactions, or in mandatory-only mode, the section is an exclusion statement from
        /// ReactionNote instead.
        /// </summary>
        private static IAdverseReactions CreateAdverseReactions(bool mandatorySectionsOnly, SendDocument document)
        {
            IAdverseReactions adverseReactions = SharedHealthSummary.CreateReviewedAdverseSubstanceReactions();
            // Unlike the other sections, mandatory-only mode still uses ReactionNote here, so it
            // can state something other than Undertermined.
            if (mandatorySectionsOnly || document.Reactions == null || document.Reactions.Count <= 0)
            {
                adverseReactions.ExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                if (string.IsNullOrEmpty(document.ReactionNote.Trim()))
                {
                    adverseReactions.ExclusionStatement.Value = NCTISGlobalStatementValues.NotRecorded;
                }
                else
                {
                    adverseReactions.ExclusionStatement.Value = ConvertExclusionStatementType(document.ReactionNote);
                }

                // Returning here keeps AdverseSubstanceReaction unset, so the section carries only
                // the exclusion statement.
                return adverseReactions;
            }
            adverseReactions.AdverseSubstanceReaction = new List<Reaction>();

            foreach (var r in document.Reactions)
            {
                List<string> searchString = new List<string>() { r.ITEM };
                // The lookup takes a list of search terms, and only the reaction's ITEM text is
                // searched.
                List<IDrugInfo> lstProducts = CommonContentList.Instance.GetDrugsInfoByName(searchString);
                if (lstProducts.Count > 0)
                {
                    IDrugInfo prod = lstProducts[0];
                    DrugOtherInfo drugOtherInfo = CommonContentList.Instance.GetDrugOtherByKey(prod.DRUG_NO);

                    string pbsCode = string.Empty;
                    if (drugOtherInfo != null)
                    {
                        pbsCode = string.Format("{0}", (drugOtherInfo.PRODCODE * 10000) + (drugOtherInfo.FORMCODE * 100) + drugOtherInfo.PACKCODE);
                    }
                    if (!pbsCode.IsNullOrEmptyWhitespace())
                    {
                        // Argument order follows CreateAdverseReaction (code, name, originalText,
                        // type, manifestation). The PBS code gets ITEM as display name and the
                        // product's trade name as original text, and the reaction TYPE becomes the
                        // manifestation.
                        adverseReactions.AdverseSubstanceReaction.Add(CreateAdverseReaction(pbsCode, r.ITEM, prod.TRADE_NAME, CodingSystem.PBSSchedule, r.TYPE));
                    }
                    else
                    {
                        adverseReactions.AdverseSubstanceReaction.Add(CreateAdverseReaction(null, null, r.ITEM, CodingSystem.Undefined, r.TYPE));
                    }
                }
                else
                {
                    List<Molecule> lstModecules = CommonContentList.Instance.GetModecules(searchString);
                    if (lstModecules.Count > 0)
                    {
                        Molecule modecule = lstModecules[0];
                        // A molecule or substance-class match replaces the typed ITEM with the
                        // matched name as uncoded original text.
                        adverseReactions.AdverseSubstanceReaction.Add(CreateAdverseReaction(null, null, modecule.Name, CodingSystem.Undefined, r.TYPE));
                    }
                    else
                    {
                        List<SubstanceClass> lstSubcls = CommonContentList.Instance.GetSubstanceClasses(searchString);
                        if (lstSubcls.Count > 0)
                        {
                            SubstanceClass subcls = lstSubcls[0];
                            adverseReactions.AdverseSubstanceReaction.Add(CreateAdverseReaction(null, null, subcls.Name, CodingSystem.Undefined, r.TYPE));
                        }
                        else
                        {
                            // With no match anywhere, the text as typed is sent uncoded.
                            adverseReactions.AdverseSubstanceReaction.Add(CreateAdverseReaction(null, null, r.ITEM, CodingSystem.Undefined, r.TYPE));
                        }
                    }
                }

            }
            if (adverseReactions.AdverseSubstanceReaction.Count <= 0)
            {
                adverseReactions.AdverseSubstanceReaction = null;
            }
            if (!document.Reactions.Any() && string.IsNullOrEmpty(document.ReactionNote.Trim()))
            {
                adverseReactions.ExclusionStatement = SharedHealthSummary.CreateExclusionStatement();
                adverseReactions.ExclusionStatement.Value = NCTISGlobalStatementValues.NotRecorded;
            }
            return adverseReactions;
        }

        /// <summary>
        /// Maps a note to a statement value by member name, and Enum.Parse also accepts a numeric
        /// string such as "2". Any failure, including null, empty or unknown text, returns
        /// default(NCTISGlobalStatementValues), the enum's zero value, instead of throwing.
        /// </summary>
        private static NCTISGlobalStatementValues ConvertExclusionStatementType(string value)
        {
            try
            {
                return (NCTISGlobalStatementValues)Enum.Parse(typeof(NCTISGlobalStatementValues), value);
            }
            catch (Exception)
            {
                return default(NCTISGlobalStatementValues);
            }
        }

        #endregion
    }
}
