/*
 * Builds an event summary clinical document (CDA) from a SendDocument's patient data and writes it
 * out as XML. The three public generators call the static PopulatedEventSummary, which fills the
 * header context and, unless limited to mandatory sections, the content sections; each section
 * comes from a private converter that reads one source list. The CDA library's generator then
 * turns the model into an XmlDocument, and the file is optionally saved. Drug and reaction codes
 * come from a shared content catalogue, and immunisation codes are checked against a tab-separated
 * table read from an embedded resource. Other builders produce fixed sample imaging, pathology and
 * attachment results from files in the application folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClinNet.DAL;
using System.Xml;
using Nehta.VendorLibrary.CDA.CDAModel;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Common.Enums;
using Nehta.VendorLibrary.CDA.Generator;
using Nehta.VendorLibrary.CDA.SCSModel;
using Nehta.VendorLibrary.CDA.SCSModel.Common;
using Nehta.VendorLibrary.CDA.SCSModel.Common.Entities;
using Nehta.VendorLibrary.Common;
using Talmevik.Common.Utility;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using System.IO;
using System.Reflection;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// Instance state is the source document and the last generated document ID. All content
    /// building is static and shares no state except the static output folder path.
    /// </summary>
    class EventDocumentCreator
    {
        private const string DELIMITERBREAK = "<BR>";
        /// <summary>
        /// Source data read by all three public generators. It must be set before any of them is
        /// called, because each one dereferences it while building the header.
        /// </summary>
        public SendDocument Document { get; set; }

        #region 自定义
        public static string OutputFolderPath { get; set; }
        /// <summary>
        /// Output path for the parameterless PopulatedEventSummary. When OutputFolderPath is unset,
        /// concatenating null leaves just a backslash and the file name, which is a root-relative
        /// path.
        /// </summary>
        public static string OutputFileNameAndPath
        {
            get { return OutputFolderPath + "\\EventSummary.xml"; }
        }

        /// <summary>
        /// The image and PDF paths here resolve under the application's base directory. They feed
        /// the sample imaging, pathology and attachment builders below.
        /// </summary>
        public static string ImageFileNameAndPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\x-ray.jpg"; }
        }

        public static string PitNameAndPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\PIT.txt"; }
        }

        public static string StructuredFileAttachment
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\attachment.pdf"; }
        }

        public static string ResultFileNameAndPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\path1234.pdf"; }
        }

        /// <summary>
        /// Set by MaxPopulatedEventSummary from the newly created document identifier before
        /// generation runs. It therefore holds the new ID even when validation then fails and null
        /// is returned.
        /// </summary>
        public string DocumentID { get; set; }


        /// <summary>
        /// Copies the first embedded resource whose manifest name ends with rcName into a temp file
        /// and returns that file's path. It returns an empty string when no resource matches.
        /// Matching by suffix lets callers pass a bare file name without the assembly's namespace
        /// prefix.
        /// </summary>
        private static string CopyFileFromResource(string rcName)
        {
            //生成一个随机文件名
            Assembly assembly = Assembly.GetExecutingAssembly();
            String[] resNames = assembly.GetManifestResourceNames();
            // Each call writes to a new GUID-named file in the temp folder, so repeated calls
            // never overwrite each other. The caller deletes the file once it has read it.
            String temp = string.Format("{0}\\{1}", System.IO.Path.GetTempPath(), Guid.NewGuid());
            foreach (string rc in resNames)
            {
                // EndsWith here is ordinal and case-sensitive, and it accepts any prefix.
                // 'Immunisations.dat' would also match a resource whose name only ends that way
                // after some other text.
                if (rc.EndsWith(rcName))
                {
                    // OpenWrite creates the new GUID-named file. Because the name has not been
                    // used before, there is no older content left to truncate.
                    FileInfo fileToSave = new FileInfo(temp);
                    FileStream outputFile = fileToSave.OpenWrite();

                    Stream fromStream = assembly.GetManifestResourceStream(rc);

                    // Copies in chunks of up to 4096 bytes until Read returns 0, so the resource
                    // is never held in memory whole. For example, a 10,000-byte resource can
                    // arrive as reads of 4096, 4096 and 1808 bytes.
                    byte[] buffer = new Byte[4096];
                    int bytesRead;
                    while ((bytesRead = fromStream.Read(buffer, 0, 4096)) > 0)
                    {
                        outputFile.Write(buffer, 0, bytesRead);
                    }
                    outputFile.Close();
                    fromStream.Close();

                    // Returns on the first match, so any later resources with the same suffix are
                    // never read.
                    return temp;
                }
            }
            // Reached only when no resource name matches. Callers detect this with File.Exists,
            // which is false for an empty path.
            return string.Empty;
        }

        /// <summary>
        /// Loads the immunisation lookup table from the embedded Immunisations.dat resource. Each
        /// line with exactly two tab-separated fields becomes one entry, HIC code first and type
        /// second; for example, 'A1&lt;tab&gt;TypeX' gives HICCode 'A1' and TypeImm 'TypeX'. Lines
        /// with any other field count, such as blank lines, are skipped. A missing resource gives
        /// an empty list, and an exception returns the entries read before it.
        /// </summary>
        public static List<AuChildhoodImmunisation> InitAuChildhoodImmunisations()
        {
            List<AuChildhoodImmunisation> result = new List<AuChildhoodImmunisation>();
            try
            {
                string resourceFile = CopyFileFromResource("Immunisations.dat");
                // An empty path from CopyFileFromResource means the resource is absent.
                // File.Exists is false for it, so the empty list is returned here.
                if (!File.Exists(resourceFile))
                    return result;

                if (File.Exists(resourceFile))
                {
                    string[] lines = File.ReadAllLines(resourceFile);
                    // The temp copy is deleted as soon as its lines are in memory, so a successful
                    // read leaves no file behind.
                    File.Delete(resourceFile);
                    foreach (string s in lines)
                    {
                        var split = s.Split('\t');
                        if (split.Count() == 2)
                        {
                            result.Add(new AuChildhoodImmunisation
                            {
                                HICCode = split[0],
                                TypeImm = split[1],
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Builds the model with mandatorySectionsOnly true, so it holds only header context and an
        /// Unknown encounter period, with no content sections. It then generates the XML.
        /// Validation errors from the library reach the caller unchanged, and all other exceptions
        /// propagate as well.
        /// </summary>
        public System.Xml.XmlDocument MinPopulatedEventSummary(string fileName)
        {
            System.Xml.XmlDocument xmlDocument = null;
            // The model is built outside the try block, so errors raised while building it are not
            // seen by the validation handler below.
            Nehta.VendorLibrary.CDA.Common.EventSummary eventSummary = PopulatedEventSummary(true, Document);
            try
            {
                // NarrativeGenerator is a static setting on CDAGenerator. It is assigned before
                // each generation so the human-readable text in the XML comes from
                // CDANarrativeGenerator.
                CDAGenerator.NarrativeGenerator = new CDANarrativeGenerator();
                xmlDocument = CDAGenerator.GenerateEventSummary(eventSummary, mandatorySectionsOnly: false);
                // The file is written with indentation; a blank fileName writes no file.
                if (!fileName.IsNullOrEmptyWhitespace())
                    using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(fileName,
                        new System.Xml.XmlWriterSettings() { Indent = true }))
                    {
                        xmlDocument.Save(writer);
                    }
            }
            catch (Nehta.VendorLibrary.Common.ValidationException ex)
            {
                ex.GetMessagesString();
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller can still read the library's validation messages.
                throw;
            }

            return xmlDocument;

        }

        /// <summary>
        /// Builds the full model, including content sections from Document, and passes the
        /// document's bold item indexes and the replace flag to the generator. With isReplace true,
        /// the version is the previous version plus one and the encounter starts at
        /// SupersedeStartTime. Validation failures are shown in a message box and become a null
        /// return, so callers must check for null. A blank fileName skips writing the file.
        /// </summary>
        public System.Xml.XmlDocument MaxPopulatedEventSummary(string fileName, bool isReplace = false)
        {
            System.Xml.XmlDocument xmlDocument = null;
            // Built outside the try block. With isReplace true, a non-numeric
            // PreviousVersionNumber throws straight to the caller instead of reaching the message
            // box.
            Nehta.VendorLibrary.CDA.Common.EventSummary eventSummary = PopulatedEventSummary(false, Document, isReplace);
            this.DocumentID = eventSummary.CDAContext.DocumentId.ToString();
            try
            {
                CDAGenerator.NarrativeGenerator = new CDANarrativeGenerator();
                xmlDocument = CDAGenerator.GenerateEventSummary(eventSummary, Document.BoldItemIndexs, isReplace);
                // As in MinPopulatedEventSummary, a blank fileName writes no file, but the
                // generated document is still returned.
                if (!fileName.IsNullOrEmptyWhitespace())
                    using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(fileName,
                        new System.Xml.XmlWriterSettings() { Indent = true }))
                    {
                        xmlDocument.Save(writer);
                    }
            }
            catch (Nehta.VendorLibrary.Common.ValidationException ex)
            {
                // Each validation message is appended as 'message-> name -> value' with no
                // separator between messages, so several messages run together in one line of the
                // message box.
                string message = string.Empty;
                foreach (Nehta.VendorLibrary.Common.ValidationMessage mess in ex.Messages)
                {
                    message += mess.Message + "-> " + mess.Name + " -> " + mess.Value;
                }
                MessageBox.Show("Error create document: " + message);
                // Null signals failure. The message box has already reported the problem, so the
                // exception goes no further.
                return null;
            }
            return xmlDocument;
        }

        /// <summary>
        /// Generates the mandatory-only model and saves it to OutputFileNameAndPath when generation
        /// succeeds. On a validation error the message box reports it, xmlDocument stays null, and
        /// null is returned. Errors raised while saving are not caught here.
        /// </summary>
        public System.Xml.XmlDocument PopulatedEventSummary()
        {
            System.Xml.XmlDocument xmlDocument = null;
            Nehta.VendorLibrary.CDA.Common.EventSummary eventSummary = PopulatedEventSummary(true, Document);
            try
            {
                CDAGenerator.NarrativeGenerator = new CDANarrativeGenerator();
                xmlDocument = CDAGenerator.GenerateEventSummary(eventSummary, mandatorySectionsOnly: false);
                // XmlDocument.Save with a path overwrites any existing file there, so each call
                // replaces the previous EventSummary.xml.
                xmlDocument.Save(OutputFileNameAndPath);
            }
            catch (Nehta.VendorLibrary.Common.ValidationException ex)
            {
                string message = string.Empty;
                foreach (Nehta.VendorLibrary.Common.ValidationMessage mess in ex.Messages)
                {
                    message += mess.Message + "-> " + mess.Name + " -> " + mess.Value;
                }

                MessageBox.Show("Error create document: " + message);
            }

            return xmlDocument;
        }

        /// <summary>
        /// Builds the event summary model in two stages. The first is header context: identifiers,
        /// version, custodian, legal authenticator, author and subject of care, each filled by a
        /// DocumentCommon hydrate call with the document's HPIO. The second, run only when
        /// mandatorySectionsOnly is false, adds the encounter period and the content sections.
        /// Sections whose source data is empty stay unset.
        /// </summary>
        internal static Nehta.VendorLibrary.CDA.Common.EventSummary PopulatedEventSummary(bool mandatorySectionsOnly, SendDocument document, bool isReplaceDocument = false)
        {
            Nehta.VendorLibrary.CDA.Common.EventSummary eventSummary = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateEventSummary();
            // Taken once here. The encounter period below ends at this same value, so the two
            // always agree exactly.
            eventSummary.DocumentCreationTime = new ISO8601DateTime(DateTime.Now);
            ICDAContextEventSummary context = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateCDAContext();
            
            // Every call gets a new document ID, replacements included. The set ID below is what
            // ties versions of one document together.
            context.DocumentId = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateIdentifier(Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid(), null);
            // A stored SetID is reused, so a new version joins the existing set. Without one, a
            // fresh GUID starts a new set.
            if (!string.IsNullOrEmpty(document.SetID))
            {
                context.SetId = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateIdentifier(Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid(document.SetID), null);
            }
            else
                context.SetId = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateIdentifier(Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid(), null);

            if (isReplaceDocument)
            {
                // For example, PreviousVersionNumber '3' gives version '4'. A null or non-numeric
                // value makes int.Parse throw, and that exception reaches the caller because this
                // runs before the callers' try blocks.
                int version = int.Parse(document.PreviousVersionNumber) + 1;
                context.Version = version.ToString();
            }
            else
                context.Version = "1";

            // Each hydrate call fills the object created on the line just before it, so creation
            // must come first. The context is attached to the model only after custodian and
            // authenticator are both filled.
            context.Custodian = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateCustodian();
            DocumentCommon.HydrateCustodian(context.Custodian, mandatorySectionsOnly, document.HPIO);
            context.LegalAuthenticator = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateLegalAuthenticator();
            DocumentCommon.HydrateAuthenticator(context.LegalAuthenticator, mandatorySectionsOnly, document.HPIO);
            eventSummary.CDAContext = context;
            eventSummary.SCSContext = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateSCSContext();
            eventSummary.SCSContext.Author = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateAuthor();
            DocumentCommon.HydrateAuthor(eventSummary.SCSContext.Author, mandatorySectionsOnly, document.HPIO);
            eventSummary.SCSContext.SubjectOfCare = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateSubjectOfCare();
            DocumentCommon.HydrateSubjectofCare(eventSummary.SCSContext.SubjectOfCare, mandatorySectionsOnly, document.Patient, document.HPIO, "");

            if (!mandatorySectionsOnly)
            {
                // The encounter runs from the visit date to the document creation time. For a
                // replacement, the start is SupersedeStartTime instead of the visit date.
                ISO8601DateTime startDateI = new ISO8601DateTime(document.VisitDate);
                if (isReplaceDocument)
                    startDateI = new ISO8601DateTime(document.SupersedeStartTime);

                eventSummary.SCSContext.EncounterPeriod = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInterval(startDateI, eventSummary.DocumentCreationTime);
            }
            else
            {
                // In mandatory-only mode no interval is given, and the period is marked unknown
                // through the null flavour.
                eventSummary.SCSContext.EncounterPeriodNullFlavor = NullFlavour.Unknown;
            }

            // The content object is created in both modes but stays empty when
            // mandatorySectionsOnly is true.
            eventSummary.SCSContent = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateSCSContent();
            if (!mandatorySectionsOnly)
            {
                // Each section is assigned only when its source has data, so an empty source
                // leaves that section unset in the model.
                if (!string.IsNullOrEmpty(document.ClinicalSynopsis))
                {
                    eventSummary.SCSContent.EventDetails = CreateEventDetails(document.ClinicalSynopsis); // 1 max
                }
                if (document.Reactions.Count > 0)
                {
                    eventSummary.SCSContent.AdverseReactions = CreateAdverseReactions(document.Reactions); // 1 max
                }
                if (document.Prescriptions.Count > 0)
                {
                    // CreateMedications can drop every prescription, for example when no drug is
                    // found or no directions text exists. The section is therefore set only if at
                    // least one item remains.
                    List<IMedicationItem> ms = CreateMedications(document.Prescriptions);
                    if (ms.Count > 0)
                        eventSummary.SCSContent.Medications = ms;
                }
                // One combined section is built from three History lists.
                // CreateDiagnosesIntervention returns null when no entry has a condition, and that
                // null is assigned as is.
                if (document.Diagnosiss.Count > 0 || document.Histories.Count > 0 || document.Procedure.Count > 0)
                    eventSummary.SCSContent.DiagnosesIntervention = CreateDiagnosesIntervention(document.Diagnosiss, document.Histories, document.Procedure);
                if (document.Immunisations.Count > 0)
                {
                    List<IImmunisation> im = CreateImmunisations(document.Immunisations);
                    if (im.Count > 0)
                        eventSummary.SCSContent.Immunisations = im;
                }
                // mandatorySectionsOnly is always false inside this block. The section is set even
                // if no pathology row qualifies, in which case its result lists are empty.
                if (document.Pathologys.Count > 0)
                    eventSummary.SCSContent.DiagnosticInvestigations = CreateDiagnosticInvestigations(document.Pathologys, mandatorySectionsOnly, document.HPIO);
            }

            return eventSummary;
        }

        /// <summary>
        /// 病历概要
        /// </summary>
        /// <param name="clinicalSynopsis">clinical synopsis text</param>
        private static Nehta.VendorLibrary.CDA.SCSModel.Common.EventDetails CreateEventDetails(string clinicalSynopsis)
        {
            // The synopsis goes in as original text only. Code and display name are null and the
            // coding system is Undefined, so no coded concept is produced.
            string originalText = clinicalSynopsis;
            CodingSystem type = CodingSystem.Undefined;
            string code = null;
            const string name = null;
            string manifestation = null;
            EventDetails eventDetail = CreateClinicalSynopsis(code, name, originalText, type, manifestation);
            return eventDetail;
        }

        /// <summary>
        /// Builds one reference range whose high, low and units are stored as the given strings
        /// without numeric parsing. Its meaning is coded in SNOMED CT. For example, ('x', 'normal
        /// range', 'ml', '17', '13') gives High '17', Low '13' and Units 'ml'.
        /// </summary>
        private static ResultValueReferenceRangeDetail CreateReferenceRange(string code, string name, string units, string high, string low)
        {
            ResultValueReferenceRangeDetail referenceRange = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultValueReferenceRangeDetail();
            referenceRange.Range = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateQuantityRange();
            referenceRange.Range.High = high;
            referenceRange.Range.Low = low;
            referenceRange.Range.Units = units;
            referenceRange.ResultValueReferenceRangeMeaning = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultValueReferenceRangeMeaning(code, CodingSystem.SnomedCT, name, null, null);
            return referenceRange;
        }

        /// <summary>
        /// Returns a volume quantity only when both value and units are non-blank, and null
        /// otherwise. For example, ('6', 'ml') gives a volume of 6 ml, while ('6', '') gives null.
        /// </summary>
        private static PhysicalDetails CreatePhysicalDetails(string value, string units)
        {
            PhysicalDetails physicalDetails = null;
            if (!value.IsNullOrEmptyWhitespace() && !units.IsNullOrEmptyWhitespace())
            {
                physicalDetails = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreatePhysicalDetails();
                physicalDetails.Volume = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateQuantity();
                physicalDetails.Volume.Value = value;
                physicalDetails.Volume.Units = units;
            }
            return physicalDetails;
        }

        /// <summary>
        /// Produces event details with a null synopsis description, unlike the overload that wraps
        /// a synopsis string.
        /// </summary>
        private static Nehta.VendorLibrary.CDA.SCSModel.Common.EventDetails CreateEventDetails()
        {
            EventDetails eventDetail = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateEventDetails();
            eventDetail.ClinicalSynopsisDescription = null;
            return eventDetail;
        }

        /// <summary>
        /// 免疫项
        /// </summary>
        private static List<IImmunisation> CreateImmunisations(IList<ClinNet.DAL.Immunisation> Immunisations)
        {
            // The lookup table is reloaded from the embedded resource on every call. Each call
            // therefore writes, reads and deletes a temp file.
            List<AuChildhoodImmunisation> auChildhoodImmunisations = InitAuChildhoodImmunisations();

            List<IImmunisation> im = new List<IImmunisation>();
            try
            {
                foreach (ClinNet.DAL.Immunisation immunisation in Immunisations)
                {
                    // Entries without a TYPE, and below those without a Date, are skipped
                    // entirely, because the medicine name and the immunisation date come from
                    // these fields.
                    if (immunisation.TYPE.IsNullOrEmptyWhitespace())
                        continue;

                    if (immunisation.Date.HasValue)
                    {
                        List<AuChildhoodImmunisation> auChildhoodImmunisation = null;
                        // The match is case-insensitive on both HIC code and type, so an entry
                        // keeps its code only when that exact pair is in the table. For example,
                        // HIC_CODE 'abc' with TYPE 'X' matches a row 'ABC' and 'x'. A null
                        // HIC_CODE leaves the list null and goes to the uncoded branch.
                        if (immunisation.HIC_CODE != null)
                            auChildhoodImmunisation = auChildhoodImmunisations.Where(am => am.HICCode.ToLower() == immunisation.HIC_CODE.ToLower() && am.TypeImm.ToLower() == immunisation.TYPE.ToLower()).ToList();
                        if (auChildhoodImmunisation != null && auChildhoodImmunisation.Count() > 0)
                        {
                            // On a match, the code is sent with the Australian Immunisation
                            // Register coding system and TYPE as the display name.
                            im.Add(CreateImmunisation(immunisation.Date.Value, immunisation.HIC_CODE, CodingSystem.AustralianImmunisationRegister,
                                immunisation.TYPE, immunisation.SEQUENCE));
                        }
                        else
                        {
                            // With no match, the empty code makes CreateImmunisation fall back to
                            // a name-only medicine. The coding system passed here is then not
                            // applied.
                            im.Add(CreateImmunisation(immunisation.Date.Value, string.Empty, CodingSystem.AustralianImmunisationRegister,
                                immunisation.TYPE, immunisation.SEQUENCE));
                        }
                    }
                }
            }
            catch(Exception ex)
            {
            }
            // If an exception occurs during the loop, the method returns the immunisations added
            // before it.
            return im;
        }

        /// <summary>
        /// Builds one immunisation with the given date and an optional sequence number. A non-blank
        /// code gives a coded medicine with name as the display name. Otherwise the name becomes
        /// original text under coding system Undefined.
        /// </summary>
        private static IImmunisation CreateImmunisation(DateTime date, string code, Nehta.VendorLibrary.CDA.Generator.Enums.CodingSystem codingSystem,
            string name, int? sequenceNumber)
        {
            IImmunisation immunisation = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImmunisation();
            immunisation.DateTime = new ISO8601DateTime(date);
            immunisation.SequenceNumber = sequenceNumber;

            if (!code.IsNullOrEmptyWhitespace())
            {
                immunisation.Medicine = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateMedicine(code, codingSystem, name, null);
            }
            else
            {
                immunisation.Medicine = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateMedicine(null, CodingSystem.Undefined, null, name, null); // some name
            }
                return immunisation;
        }

        /// <summary>
        /// 46.	Medications
        /// </summary>
        private static List<IMedicationItem> CreateMedications(IList<Prescription> Prescriptions)
        {
            // Each prescription's drug is looked up by DRUG_NO in the shared content catalogue,
            // falling back to the recipe list when the catalogue has no entry. Prescriptions whose
            // drug is found in neither are dropped.
            List<IMedicationItem> medications = new List<IMedicationItem>();
            foreach (Prescription p in Prescriptions)
            {
                ClinNet.Content.DAL.IDrugInfo drug = ClinNet.Content.DAL.BLL.CommonContentList.Instance.GetDrugInfoByKey(p.DRUG_NO) as ClinNet.Content.DAL.DrugInfo;
                // This extra drug record supplies the numeric parts of the medicine code. It is
                // fetched by DRUG_NO whichever source supplies the drug itself.
                ClinNet.Content.DAL.DrugOtherInfo drugOther = ClinNet.Content.DAL.BLL.CommonContentList.Instance.GetDrugOtherByKey(p.DRUG_NO);
                if (drug == null)
                {
                    drug = ClinNet.Content.DAL.BLL.CommonContentList.Instance.Recipes.Where(d => d.DRUG_NO == p.DRUG_NO).FirstOrDefault();
                }
                if (drug != null)
                {
                    // For example, DOSE '1 tab', frequency 'twice daily' and instruction 'with
                    // food' give '1 tab, twice daily with food'. With a blank DOSE only 'twice
                    // daily with food' remains, and with blank frequency and instruction only '1
                    // tab' remains.
                    string directions = string.Format("{0}, {1} {2}", p.DOSE, p.FrequencyDescription,
                        p.InstructionDescription).Trim();
                    string frequencyAndInstructions = string.Format("{0} {1}", p.FrequencyDescription, p.InstructionDescription).Trim();
                    if (string.IsNullOrWhiteSpace(p.DOSE))
                    {
                        directions = frequencyAndInstructions;
                    }
                    else if (string.IsNullOrEmpty(frequencyAndInstructions))
                    {
                        directions = string.Format("{0}", p.DOSE);
                    }

                    // A prescription with no dose, frequency or instruction text at all gets no
                    // medication item.
                    if (!string.Format("{0}{1}{2}", p.DOSE, p.FrequencyDescription, p.InstructionDescription).IsNullOrEmptyWhitespace())
                    {
                        // For example, trade name 'Brand', strength '10mg', form 'tablet' and
                        // quantity 30 give 'Brand 10mg tablet 30'. When GENERIC_SUBSTITUTION is
                        // true, the generic name replaces the trade name; false or null keeps the
                        // trade name.
                        string name = string.Format("{0} {1} {2} {3}", drug.TRADE_NAME, drug.STRENGTH, drug.FORM, p.QUANTITY);
                        if (p.GENERIC_SUBSTITUTION.HasValue)
                        {
                            if (p.GENERIC_SUBSTITUTION.Value)
                            {
                                string generic = drug.GENERIC;
                                name = string.Format("{0} {1} {2} {3}", generic, drug.STRENGTH, drug.FORM, p.QUANTITY);
                            }
                        }
                        if (drugOther != null)
                        {
                            // The code packs three parts into decimal places. PRODCODE 12,
                            // FORMCODE 3 and PACKCODE 5 give 12*10000 + 3*100 + 5 = 120305. The
                            // parts stay separate only while FORMCODE and PACKCODE are each below
                            // 100.
                            string code = string.Format("{0}", ((drugOther.PRODCODE*10000 + drugOther.FORMCODE*100) + drugOther.PACKCODE));
                            medications.Add(CreateMedication(code, name, null, null, null, directions, p.REASON));
                        }
                        else
                        {
                            // Without the extra drug record the item has no code, and the medicine
                            // carries the built name as original text only.
                            medications.Add(CreateMedication(null, name, null, null, null, directions, p.REASON)); // some name
                        }
                    }
                }
            }
            return medications;
        }

        /// <summary>
        /// Builds one medication item. A directions null flavour, when given, is set in place of
        /// the directions text. A blank reason leaves the clinical indication unset.
        /// Recommendation-or-change and change type are set to the Undefined null flavour on every
        /// item.
        /// </summary>
        private static IMedicationItem CreateMedication(string code, string name, NullFlavour? directionsNullFlavour, NullFlavour? recomendationOrChangeNullFlavour, NullFlavour? changeTypeNullFlavour, string directions = "", string reason = "")
        {
            if (directions == "")
                directions = string.Empty;
            if (reason == "")
                reason = string.Empty;

            IMedicationItem medication = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateMedication();
            if (directionsNullFlavour != null)
            {
                medication.DirectionsNullFlavour = directionsNullFlavour;
            }
            else
            {
                medication.Directions = directions;
            }

            if (!reason.IsNullOrEmptyWhitespace())
                medication.ClinicalIndication = reason;

            medication.RecommendationOrChangeNullFlavour = NullFlavour.Undefined;
            medication.ChangeTypeNullFlavour = NullFlavour.Undefined;
            // if there is no medication detail, report a medication item where Medicine includes OriginalTextOnly with some name
            if (!code.IsNullOrEmptyWhitespace())
            {
                // A coded medicine uses the PBS schedule coding system, with the same name as both
                // display name and original text.
                medication.Medicine = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateMedicine(code, 
                    CodingSystem.PBSSchedule,
                   name,  name, null);
            }
            else
            {
                medication.Medicine = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateMedicine(null, CodingSystem.Undefined, null, name, null);
            }

            return medication;
        }

        /// <summary>
        /// 痛证史
        /// </summary>
        private static Nehta.VendorLibrary.CDA.SCSModel.Common.DiagnosesIntervention CreateDiagnosesIntervention(IList<History> Diagnosiss, IList<History> Histories, IList<History> procedure)
        {
            // Converts three History lists into medical history items, procedures and problem
            // diagnoses. Each list is first ordered by BuildSortingList, and entries with a blank
            // CONDITION are skipped. Only non-empty lists are attached. When all three are empty
            // the method returns null rather than an empty section.
            DiagnosesIntervention diagnoses = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateDiagnosesInterventions();

            List<IMedicalHistoryItem> medicalHistoryItems = new List<IMedicalHistoryItem>();
            if (Histories.Any())
            {
                foreach (History h in BuildSortingList(Histories))
                {
                    if (!h.CONDITION.IsNullOrEmptyWhitespace())
                    {
                        // SIDE maps 'L' to Left, 'R' to Right, and any other non-empty value to
                        // Bilateral. For example, CONDITION 'Fracture' with SIDE 'L' gives
                        // 'Fracture; Left'. With SIDE empty or null the text is just 'Fracture'.
                        string side = string.IsNullOrEmpty(h.SIDE) ? "" : h.SIDE == "L" ? "Left" : h.SIDE == "R" ? "Right" : "Bilateral";
                        string cs = string.Format("{0}; {1}", h.CONDITION, side);
                        if (string.IsNullOrEmpty(side))
                        {
                            cs = h.CONDITION;
                        }
                        // Unlike procedures and diagnoses below, history items carry only the
                        // text, comment and date, with no code.
                        medicalHistoryItems.Add(CreateMedicalHistoryItem(h.COMMENT, cs, h.Date));
                    }
                }
            }

            List<Nehta.VendorLibrary.CDA.SCSModel.Common.Procedure> procedures = new List<Nehta.VendorLibrary.CDA.SCSModel.Common.Procedure>();
            if (procedure.Any())
            {
                foreach (History h in BuildSortingList(procedure))
                {
                    DateTime? time = h.Date;
                    if (!h.CONDITION.IsNullOrEmptyWhitespace())
                    {
                        string side = string.IsNullOrEmpty(h.SIDE) ? "" : h.SIDE == "L" ? "Left" : h.SIDE == "R" ? "Right" : "Bilateral";
                        string cs = string.Format("{0}; {1}", h.CONDITION, side);
                        if (string.IsNullOrEmpty(side))
                        {
                            cs = h.CONDITION;
                        }
                        // With a HISTORY_CODE, the procedure is coded in SNOMED CT-AU with the
                        // side-qualified text as display name. Without one, that text becomes
                        // original text under Undefined.
                        if (!h.HISTORY_CODE.IsNullOrEmptyWhitespace())
                        {
                            procedures.Add(CreateProcedure(h.COMMENT, h.HISTORY_CODE, cs, null, time, CodingSystem.SnomedCTAU));
                        }
                        else
                        {
                            procedures.Add(CreateProcedure(h.COMMENT, null, null, cs, time, CodingSystem.Undefined));
                        }
                    }
                }
            }

            List<IProblemDiagnosis> problemDiagnoses = new List<IProblemDiagnosis>();
            if (Diagnosiss.Any())
            {
                foreach (History h in BuildSortingList(Diagnosiss))
                {
                    DateTime? time = h.Date;
                    if (!h.CONDITION.IsNullOrEmptyWhitespace())
                    {
                        string side = string.IsNullOrEmpty(h.SIDE) ? "" : h.SIDE == "L" ? "Left" : h.SIDE == "R" ? "Right" : "Bilateral";
                        string cs = string.Format("{0}; {1}", h.CONDITION, side);
                        if (string.IsNullOrEmpty(side))
                        {
                            cs = h.CONDITION;
                        }
                        if (!h.HISTORY_CODE.IsNullOrEmptyWhitespace())
                        {
                            // Same coded-or-text rule as for procedures, with the entry's date
                            // used as the onset.
                            problemDiagnoses.Add(CreateProblemDiagnosis(h.COMMENT, h.HISTORY_CODE, cs, null, time, CodingSystem.SnomedCTAU));
                        }
                        else
                        {
                            problemDiagnoses.Add(CreateProblemDiagnosis(h.COMMENT, null, null, cs, time, CodingSystem.Undefined));
                        }
                    }
                }
            }

            if (procedures.Count > 0)
            {
                diagnoses.Procedures = procedures;
            }

            if (medicalHistoryItems.Count > 0)
            {
                diagnoses.MedicalHistoryItem = medicalHistoryItems;
            }

            if (problemDiagnoses.Count > 0)
            {
                diagnoses.ProblemDiagnosis = problemDiagnoses;
            }
            if (procedures.Count > 0 || medicalHistoryItems.Count > 0 || problemDiagnoses.Count > 0)
            {
                return diagnoses;
            } 
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new list with undated entries first, in their input order, followed by dated
        /// entries newest first. For example, A (no date), B (10 days ago), C (2 days ago), D (no
        /// date) come out as A, D, C, B. The sort is stable, so equal dates keep their input order,
        /// and the input list is left unchanged.
        /// </summary>
        private static List<History> BuildSortingList(IList<History> sortingList)
        {
            List<History> listNull = sortingList.Where(x => x.Date == null).ToList();
            List<History> listSelected = sortingList.Where(x => x.Date != null).OrderByDescending(y => y.Date).ToList();
            List<History> list = new List<History>();
            if (listNull.Any())
                list.AddRange(listNull);
            if (listSelected.Any())
                list.AddRange(listSelected);

            return list;
        }

        /// <summary>
        /// Builds one problem or diagnosis. The identification takes code, coding system, display
        /// name and original text as given, so callers pass either a code with a name or only
        /// original text. A null date leaves the onset unset.
        /// </summary>
        private static IProblemDiagnosis CreateProblemDiagnosis(string comment, string code, string name, string ogrText,
            DateTime? date, CodingSystem type)
        {
            IProblemDiagnosis problemDiagnosisItem = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateProblemDiagnosis();
            problemDiagnosisItem.Comment = comment;
            problemDiagnosisItem.ProblemDiagnosisIdentification =
                Nehta.VendorLibrary.CDA.Common.EventSummary.CreateProblemDiagnosisIdentification(code, type, name,
                    ogrText);
            if (date != null)
            {
                problemDiagnosisItem.DateOfOnset = new ISO8601DateTime(date.Value);
            }

            return problemDiagnosisItem;
        }

        /// <summary>
        /// Follows the same pattern as CreateProblemDiagnosis, with the date used as the procedure
        /// start. A null date leaves Start unset.
        /// </summary>
        private static Nehta.VendorLibrary.CDA.SCSModel.Common.Procedure CreateProcedure(string comment, string code, string name, string orgText, 
            DateTime? start, CodingSystem type)
        {
            Nehta.VendorLibrary.CDA.SCSModel.Common.Procedure procedure = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateProcedure();
            procedure.Comment = comment;
            procedure.ProcedureName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateProcedureName(code, type, name, orgText, null);

            if (start != null)
            {
                procedure.Start = new ISO8601DateTime(start.Value);
            }

            return procedure;
        }

        /// <summary>
        /// Builds one medical history item. A date becomes a start-only interval at day precision,
        /// using the local zone's base UTC offset, which leaves out any daylight-saving shift. A
        /// blank comment is stored as null.
        /// </summary>
        private static IMedicalHistoryItem CreateMedicalHistoryItem(string comment, string description, DateTime? date)
        {
            IMedicalHistoryItem item = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateMedicalHistoryItem();
            if (date != null)
            {
                ISO8601DateTime startDate = new ISO8601DateTime(date.Value, precision: ISO8601DateTime.Precision.Day, offset: TimeZoneInfo.Local.BaseUtcOffset);

                item.DateTimeInterval = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInterval(startDate);
            }
            item.ItemDescription = description;
            item.ItemComment = comment.IsNullOrEmptyWhitespace() ? null : comment;

            return item;
        }

        /// <summary>
        /// Builds one reaction per source entry, in source order, looking each up by its ITEM name
        /// in the content catalogue. A reaction is coded only when a drug matches the name and its
        /// extra record exists. Every other path adds an uncoded reaction with ITEM as original
        /// text, so no entry is dropped. TYPE is passed as the manifestation.
        /// </summary>
        private static IAdverseReactionsWithoutExclusions CreateAdverseReactions(IList<ClinNet.DAL.Reaction> Reactions)
        {
            IAdverseReactionsWithoutExclusions arwe = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateAdverseReactions();
            arwe.AdverseSubstanceReaction = new List<Nehta.VendorLibrary.CDA.SCSModel.Common.Reaction>();
            foreach (ClinNet.DAL.Reaction a in Reactions)
            {
                List<string> drugs = new List<string> { a.ITEM };
                List<ClinNet.Content.DAL.IDrugInfo> drugInfo = ClinNet.Content.DAL.BLL.CommonContentList.Instance.GetDrugsInfoByName(drugs);
                if (drugInfo.Count > 0)
                {
                    // When several drugs match the name, the first one returned is used.
                    ClinNet.Content.DAL.IDrugInfo drug = drugInfo[0];
                    ClinNet.Content.DAL.DrugOtherInfo drugOther = ClinNet.Content.DAL.BLL.CommonContentList.Instance.GetDrugOtherByKey(drug.DRUG_NO);
                    string cs = string.Empty;
                    if (drugOther != null)
                    {
                        // Packed the same way as the medication code in CreateMedications.
                        cs = string.Format("{0}", ((drugOther.PRODCODE * 10000 + drugOther.FORMCODE * 100) + drugOther.PACKCODE));
                    }
                    if (!cs.IsNullOrEmptyWhitespace())
                    {
                        // In the coded case ITEM goes in as the display name and the catalogue
                        // trade name as original text.
                        arwe.AdverseSubstanceReaction.Add(CreateAdverseReaction(cs, a.ITEM, drug.TRADE_NAME, CodingSystem.AustralianVaccineProductCodes, a.TYPE));
                    }
                    else
                    {
                        arwe.AdverseSubstanceReaction.Add(CreateAdverseReaction(null, null, a.ITEM, CodingSystem.Undefined, a.TYPE)); // some name
                    }
                }
                else
                {
                    List<ClinNet.Content.DAL.Molecule> molecules = ClinNet.Content.DAL.BLL.CommonContentList.Instance.GetModecules(drugs);
                    if (molecules.Count > 0)
                    {
                        arwe.AdverseSubstanceReaction.Add(CreateAdverseReaction(null, null, a.ITEM, CodingSystem.Undefined, a.TYPE)); // some name
                    }
                    else
                    {
                        List<ClinNet.Content.DAL.SubstanceClass> classes = ClinNet.Content.DAL.BLL.CommonContentList.Instance.GetSubstanceClasses(drugs);
                        if (classes.Count > 0)
                        {
                            arwe.AdverseSubstanceReaction.Add(CreateAdverseReaction(null, null, a.ITEM, CodingSystem.Undefined, a.TYPE)); // some name
                        }
                        else
                        {
                            arwe.AdverseSubstanceReaction.Add(CreateAdverseReaction(null, null, a.ITEM, CodingSystem.Undefined, a.TYPE)); // some name
                        }
                    }
                }
                // if it is not known, report an InstanceOf where OriginalTextOnly with some name
            }

            return arwe;
        }

        //这个块信息是对其它内容的索引、提示、医嘱指导或使用说明。对本次就诊医疗机构的宣传信息，如医院级别、特色专科等宣传信息不应包含在此部分。应描述确诊或推测病人该次就诊的原因
        private static EventDetails CreateClinicalSynopsis(string code, string name, string originalText, CodingSystem type, string manifestation)
        {
            // The reason-for-encounter description is used as the synopsis. With the values sent
            // by CreateEventDetails, it holds only original text.
            EventDetails eventDetail = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateEventDetails();

            eventDetail.ClinicalSynopsisDescription = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateReasonForEncounterDescription(code, type, name, originalText);
            return eventDetail;
        }

        /// <summary>
        /// Builds a reaction for one substance. A non-blank manifestation adds a reaction event
        /// with that text as a single uncoded manifestation; a blank one leaves ReactionEvent
        /// unset.
        /// </summary>
        private static Nehta.VendorLibrary.CDA.SCSModel.Common.Reaction CreateAdverseReaction(string code, string name, string originalText, CodingSystem type, string manifestation)
        {
            Nehta.VendorLibrary.CDA.SCSModel.Common.Reaction reaction = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateReaction();
            reaction.SubstanceOrAgent = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateSubstanceOrAgent(code, type, name, originalText);
            if (!string.IsNullOrWhiteSpace(manifestation))
            {
                reaction.ReactionEvent = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateReactionEvent();
                reaction.ReactionEvent.Manifestations = new List<ICodableText> { Nehta.VendorLibrary.CDA.Common.EventSummary.CreateManifestation(null, null, null, manifestation) };
            }
            return reaction;
        }

        /// <summary>
        /// Only pathology rows with a TEST_NAME and no FileType become pathology results, and the
        /// imaging list stays empty. The investigations object is returned even when no row
        /// qualifies.
        /// </summary>
        private static IDiagnosticInvestigations CreateDiagnosticInvestigations(IList<Pathology> Pathologys, bool mandatorySectionsOnly, string HPIO)
        {
            IDiagnosticInvestigations di = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateDiagnosticInvestigations();

            di.PathologyTestResult = new List<Nehta.VendorLibrary.CDA.SCSModel.Common.PathologyTestResult>();
            di.ImagingExaminationResult = new List<IImagingExaminationResult>();

            foreach (Pathology p in Pathologys)
            {
                if (!p.TEST_NAME.IsNullOrEmptyWhitespace() && string.IsNullOrEmpty(p.FileType))
                {
                    // A missing COLLECTION_DATE falls back to the current time. Either way, the
                    // result date and the collection date receive the same value.
                    di.PathologyTestResult.Add(CreatePathologyResults(p.TEST_NAME, p.REPORT_TEXT, p.COLLECTION_DATE == null ? DateTime.Now : (DateTime)p.COLLECTION_DATE, p.COLLECTION_DATE == null ? DateTime.Now : (DateTime)p.COLLECTION_DATE));
                }
            }

            return di;
        }

        /// <summary>
        /// Resolves a local file for a pathology row. It asks GeneralUtils.GetZippedFiles for the
        /// names listed for FileName under the configured document path and uses only the first.
        /// That name is returned if it already exists under the application's Documents folder;
        /// otherwise the path from extracting it is returned. A null row, a blank FileName or an
        /// empty list gives an empty string.
        /// </summary>
        private static string GetPathologyFilePath(Pathology patho)
        {
            string filePath = string.Empty;
            if (patho == null)
            {
                return string.Empty;
            }
            if (!string.IsNullOrEmpty(patho.FileName))
            {
                string documentFolder = AppDomain.CurrentDomain.BaseDirectory + "Documents\\";
                string documentPath = ClinNetSetting.ClinNetGlobalSetting.Instance.General_DocumentPath;
                List<string> files = GeneralUtils.GetZippedFiles(patho.FileName, documentPath);
                if (files != null && files.Count > 0)
                {
                    string fullPath = System.IO.Path.Combine(documentFolder, files[0]);
                    if (File.Exists(fullPath))
                    {
                        filePath = fullPath;
                    }
                    else
                    {
                        filePath = GeneralUtils.ExtractFile(patho.FileName, documentPath);
                    }
                }
            }
            return filePath;
        }

        /// <summary>
        /// bk not used
        /// </summary>
        private static Nehta.VendorLibrary.CDA.SCSModel.Common.OtherTestResult CreateOtherTestResultAttachment()
        {
            // Builds a fixed result that embeds the PDF at ResultFileNameAndPath as external data.
            // The report status is SufficientOfReport and the report date is two days before now.
            Nehta.VendorLibrary.CDA.SCSModel.Common.OtherTestResult otherTestResult = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateOtherTestResult();
            otherTestResult.ReportName = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateCodableText(null, null, null, "Report with Attachment");
            otherTestResult.ReportStatus = Nehta.VendorLibrary.CDA.Common.Enums.ResultStatus.SufficientOfReport;

            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            externalData.ExternalDataMediaType = MediaType.Pdf;
            externalData.Path = ResultFileNameAndPath;
            externalData.Caption = "Path File";

            otherTestResult.ReportContent = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateEncapsulatedData();
            otherTestResult.ReportContent.ExternalData = externalData;
            otherTestResult.ReportDate = new ISO8601DateTime(DateTime.Now.AddDays(-2));
            return otherTestResult;
        }
        /// <summary>
        /// Builds a text-only result: the name as original text, status complete, and the RTF
        /// narrative converted to HTML by Helper. The report date uses day precision, so the time
        /// of day is dropped.
        /// </summary>
        private static Nehta.VendorLibrary.CDA.SCSModel.Common.OtherTestResult CreateOtherTestResultText(string name, string simpleNarrative, DateTime resultDate, DateTime colDate)
        {
            Nehta.VendorLibrary.CDA.SCSModel.Common.OtherTestResult otherTestResult = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateOtherTestResult();
            otherTestResult.ReportName = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateCodableText(null, CodingSystem.Undefined, null, name);
            otherTestResult.ReportStatus = Nehta.VendorLibrary.CDA.Common.Enums.ResultStatus.CompleteReport;
            otherTestResult.ReportContent = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateEncapsulatedData();
            Helper help = new Helper();
            otherTestResult.ReportContent.Text = help.ConvertRtfToHtm(simpleNarrative);
            otherTestResult.ReportDate = new ISO8601DateTime(resultDate, precision: ISO8601DateTime.Precision.Day);
            return otherTestResult;
        }

        /// <summary>
        /// Wraps one file as external data of the given media type and nests it as anatomical site,
        /// then one imaging result, one result group and one examination result. The given name is
        /// reused as caption, site description, location name and every display name, while the
        /// codes stay fixed. The result date is the current time.
        /// </summary>
        private static IImagingExaminationResult CreateImagingResults(string name ,string filePath, MediaType type)
        {
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            externalData.ExternalDataMediaType = type;
            externalData.Path = filePath;
            externalData.Caption = name;

            // add anatomial location for the imaging result
            AnatomicalSite anatomicalSite = CreateAnatomicalSite(name, "50496004", CodingSystem.SnomedCT,
                name, name, new List<ExternalData> { externalData });

            IImagingResult imagingResult = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImagingResult();
            imagingResult.ResultName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultName("16310003", CodingSystem.SnomedCT, name,
                null);
            imagingResult.ResultValue = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultValue();
            imagingResult.ResultValue.ValueAsCodableText = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateCodableText("765676767", CodingSystem.SnomedCT, name, null);
            imagingResult.ResultValueStatus = Nehta.VendorLibrary.CDA.Generator.Enums.HL7ObservationInterpretationNormality.Abnormal;

            // combine one imaging result and anatomical location in the one result group
            IImagingResultGroup imagingResultGroup = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImagingResultGroup();
            imagingResultGroup.Results = new List<IImagingResult> { imagingResult };
            imagingResultGroup.AnatomicalSite = anatomicalSite;
            imagingResultGroup.ResultGroupName = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateResultGroupName("268445003", CodingSystem.SnomedCT,
                name, null);

            // combine one result group in the one examination result
            Nehta.VendorLibrary.CDA.SCSModel.Common.ImagingExaminationResult imagingExaminationResult = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImagingExaminationResult();
            imagingExaminationResult.ExaminationResultName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateExaminationResultName("1234", CodingSystem.SnomedCT, name, 
                name, null);
            imagingExaminationResult.ResultDateTime = new ISO8601DateTime(DateTime.Now);
            imagingExaminationResult.ExaminationResultStatus = Nehta.VendorLibrary.CDA.Common.Enums.ResultStatus.CompleteReport;
            imagingExaminationResult.ExaminationResultRepresentation = "Result Representation";
            imagingExaminationResult.ResultGroup = new List<IImagingResultGroup> { imagingResultGroup };

            return imagingExaminationResult;
        }

        /// <summary>
        /// Builds a fixed sample examination result with two result groups, each pairing one
        /// imaging result with an anatomical site, and two examination requests carrying three
        /// image details. Only the examination result name comes from the argument, and every image
        /// points at ImageFileNameAndPath.
        /// </summary>
        private static IImagingExaminationResult CreateImagingResultsbk(string name)
        {
            // sample image results with associated anatomical sites and images
            // this is just example examination results to demonstrate usage of image view names

            // add two examples of the same image
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData1 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            externalData1.ExternalDataMediaType = MediaType.Jpeg;
            externalData1.Path = ImageFileNameAndPath;
            externalData1.Caption = "X-Ray";
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData2 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            externalData2.ExternalDataMediaType = MediaType.Jpeg;
            externalData2.Path = ImageFileNameAndPath;
            externalData2.Caption = "X-Ray - Left Femur";
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData3 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            externalData3.ExternalDataMediaType = MediaType.Jpeg;
            externalData3.Path = ImageFileNameAndPath;
            externalData3.Caption = "X-Ray - Right Arm";

            // add anatomical location for each imaging result
            AnatomicalSite anatomicalSite1 = CreateAnatomicalSite("Femur Length", "50496004", CodingSystem.SnomedCT, "left Femur", "left", new List<ExternalData> { externalData1, externalData2 });
            AnatomicalSite anatomicalSite2 = CreateAnatomicalSite("Arm Length", "50496005", CodingSystem.SnomedCT, "right Arm", "right", new List<ExternalData> { externalData3 });

            IImagingResult imagingResult1 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImagingResult();
            imagingResult1.Comments = new List<string> { "Femur measured during ultrasound scan.", "Legs measured during ultrasound scan." };
            imagingResult1.ResultName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultName("16310003", CodingSystem.SnomedCT, "ultrasound scan",
                null);
            imagingResult1.ResultValue = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultValue();
            imagingResult1.ResultValue.ValueAsCodableText = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateCodableText("765676767", CodingSystem.SnomedCT, "ultrasound scan description", null);
            imagingResult1.ResultValueStatus = Nehta.VendorLibrary.CDA.Generator.Enums.HL7ObservationInterpretationNormality.Abnormal;
            // Each result carries two reference ranges built by CreateReferenceRange from fixed
            // strings.
            imagingResult1.ResultValueReferenceRangeDetails = new List<ResultValueReferenceRangeDetail> { CreateReferenceRange("86228006", "normal range", "ml", "17", "13"), CreateReferenceRange("86228007", "high range", "ml", "50", "100") };

            IImagingResult imagingResult2 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImagingResult();
            imagingResult2.Comments = new List<string> { "Neck measured during ultrasound scan.", "Neck measured during ultrasound scan." };
            imagingResult2.ResultName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultName("16310040", CodingSystem.SnomedCT, "neck ultrasound scan", null);
            imagingResult2.ResultValue = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultValue();
            imagingResult2.ResultValue.ValueAsCodableText = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateCodableText("77777", CodingSystem.SnomedCT, "x-ray description", null);
            imagingResult2.ResultValueStatus = Nehta.VendorLibrary.CDA.Generator.Enums.HL7ObservationInterpretationNormality.Abnormal;
            imagingResult2.ResultValueReferenceRangeDetails = new List<ResultValueReferenceRangeDetail> { CreateReferenceRange("86228006", "normal range", "kg", "15", "18"), CreateReferenceRange("86228007", "high range", "kg", "60", "110") };

            IImagingResult imagingResult3 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImagingResult();
            imagingResult3.Comments = new List<string> { "Waist measured during ultrasound scan.", "Waist measured during ultrasound scan." };
            imagingResult3.ResultName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultName("16310042", CodingSystem.SnomedCT, "waist ultrasound scan", null);
            imagingResult3.ResultValue = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultValue();
            imagingResult3.ResultValue.ValueAsCodableText = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateCodableText("765676767", CodingSystem.SnomedCT, "ultrasound scan description", null);
            imagingResult3.ResultValueStatus = Nehta.VendorLibrary.CDA.Generator.Enums.HL7ObservationInterpretationNormality.Abnormal;
            imagingResult3.ResultValueReferenceRangeDetails = new List<ResultValueReferenceRangeDetail> { CreateReferenceRange("86228006", "normal range", "ml", "15", "18"), CreateReferenceRange("86228007", "high range", "ml", "60", "110") };

            // add an image with no associated findings that should appear in the structured document
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData imageDataNoResult = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            imageDataNoResult.ExternalDataMediaType = MediaType.Jpeg;
            imageDataNoResult.Path = ImageFileNameAndPath;
            imageDataNoResult.Caption = "4 X-Ray";

            // This image has details but no finding, so it appears only through an examination
            // request and not in a result group.
            IImageDetails imageDetails1 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImageDetails();
            imageDetails1.DateTime = new ISO8601DateTime(DateTime.Now);
            imageDetails1.SubjectPosition = "Supine";
            imageDetails1.SeriesIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.3.1.2.2654654654654564", "Series Identifier");
            imageDetails1.Image = imageDataNoResult;

            // add an image like any other image for the examination, but with no findings
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData4 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            externalData4.ExternalDataMediaType = MediaType.Jpeg;
            externalData4.Path = ImageFileNameAndPath;
            externalData4.Caption = "5 X-Ray";
            IImageDetails imageDetails2 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImageDetails();
            imageDetails2.DateTime = new ISO8601DateTime(DateTime.Now);
            imageDetails2.Image = externalData4;

            // add another examination result group with an image with no result, but image has details typically associated with an image result
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData5 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            externalData5.ExternalDataMediaType = MediaType.Jpeg;
            externalData5.Path = ImageFileNameAndPath;
            externalData5.Caption = "6 X-Ray";
            IImageDetails imageDetails3 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImageDetails();
            imageDetails3.DateTime = new ISO8601DateTime(DateTime.Now);
            imageDetails3.SubjectPosition = "Head";
            imageDetails3.SeriesIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.3.1.2.2654654654654564", "Series Identifier");
            imageDetails3.Image = externalData5;

            // combine one imaging result and anatomical location in the one result group
            IImagingResultGroup imagingResultGroup1 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImagingResultGroup();
            imagingResultGroup1.Results = new List<IImagingResult> { imagingResult1 };
            imagingResultGroup1.AnatomicalSite = anatomicalSite1;
            imagingResultGroup1.ResultGroupName = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateResultGroupName("268445003", CodingSystem.SnomedCT,
                "ultrasound scan - obstetric", null);

            IImagingResultGroup imagingResultGroup2 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImagingResultGroup();
            imagingResultGroup2.Results = new List<IImagingResult> { imagingResult3 };
            imagingResultGroup2.AnatomicalSite = anatomicalSite2;
            imagingResultGroup2.ResultGroupName = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateResultGroupName("268445333", CodingSystem.SnomedCT,
                "ultrasound scan - other", null);

            // combine one result group in the one examination result
            Nehta.VendorLibrary.CDA.SCSModel.Common.ImagingExaminationResult imagingExaminationResult = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImagingExaminationResult();
            imagingExaminationResult.ClinicalInformationProvided = "Patient pregnant. Confirm dates. Estimate from LNMP 18 weeks.";
            // CreateImagingExaminationRequest renames the images it receives. The first request
            // labels imageDetails1 '1 X-Ray - A/U Obstetric - Dating'. The second labels
            // imageDetails2 and imageDetails3 '1 X-Ray - A/U Skin - Stuff' and '2 X-Ray - A/U Skin
            // - Stuff', overwriting the captions set above.
            imagingExaminationResult.ExaminationRequestDetails = new List<IImagingExaminationRequest> { CreateImagingExaminationRequest("A/U Obstetric - Dating", imageDetails1), CreateImagingExaminationRequest("A/U Skin - Stuff", new List<IImageDetails> { imageDetails2, imageDetails3 }) };
            imagingExaminationResult.ExaminationResultName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateExaminationResultName("1234", CodingSystem.Undefined, name, 
                name, null);
            imagingExaminationResult.Findings = "Normal obstetric ultrasound with foetal biometry indicating getational age of 18W0D.";
            imagingExaminationResult.Modality = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateModality("16310003", CodingSystem.SnomedCT, "ultrasound",
                null);
            imagingExaminationResult.ResultDateTime = new ISO8601DateTime(DateTime.Now.AddDays(-2));
            imagingExaminationResult.ExaminationResultStatus = Nehta.VendorLibrary.CDA.Common.Enums.ResultStatus.CompleteReport;
            imagingExaminationResult.ExaminationResultRepresentation = "ResultRepresentation";
            imagingExaminationResult.ResultGroup = new List<IImagingResultGroup> { imagingResultGroup1, imagingResultGroup2 };

            return imagingExaminationResult;
        }

        /// <summary>
        /// Builds the pathology result used for real rows: the RTF report converted to HTML as the
        /// narrative, one specimen holding the collection date, status complete, and the test name
        /// as original text only. Both dates use day precision.
        /// </summary>
        private static Nehta.VendorLibrary.CDA.SCSModel.Common.PathologyTestResult CreatePathologyResults(string name, string simpleNarrative, DateTime resultDate, DateTime colDate)
        {
            Nehta.VendorLibrary.CDA.SCSModel.Common.PathologyTestResult ptr = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreatePathologyTestResult();
            Helper help = new Helper();
            ptr.xPreNarrative = help.ConvertRtfToHtm(simpleNarrative);
            ptr.TestResultDateTime = new ISO8601DateTime(resultDate, precision: ISO8601DateTime.Precision.Day);
            ptr.OverallTestResultStatus = Nehta.VendorLibrary.CDA.Common.Enums.ResultStatus.CompleteReport;
            Nehta.VendorLibrary.CDA.SCSModel.Common.SpecimenDetail sd = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateSpecimenDetail();
            sd.CollectionDateTime = new ISO8601DateTime(colDate, precision: ISO8601DateTime.Precision.Day);
            ptr.PathologyTestSpecimenDetail = new List<Nehta.VendorLibrary.CDA.SCSModel.Common.SpecimenDetail> { sd };
            ptr.TestResultName = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateCodableText(null, CodingSystem.Undefined, null, name);
            return ptr;
        }

        /// <summary>
        /// bk not used
        /// </summary>
        /// <param name="name">name of the pathology test result</param>
        /// <returns>returns a sample pathology test result</returns>
        private static Nehta.VendorLibrary.CDA.SCSModel.Common.PathologyTestResult CreatePathologyResults(string name)
        {
            // add two examples of the same image
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData1 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            // Sample pathology result built from fixed specimens, tests and groups. Only the test
            // result name comes from the argument, and the PDF at ResultFileNameAndPath becomes
            // its representation.
            externalData1.ExternalDataMediaType = MediaType.Jpeg;
            externalData1.Path = ImageFileNameAndPath;
            externalData1.Caption = "X-Ray";
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData2 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            externalData2.ExternalDataMediaType = MediaType.Jpeg;
            externalData2.Path = ImageFileNameAndPath;
            externalData2.Caption = "X-Ray";
            Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData externalData3 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateExternalData();
            externalData3.ExternalDataMediaType = MediaType.Pdf;
            externalData3.Path = ResultFileNameAndPath;
            externalData3.Caption = "Results";

            // add anatomical location for each image
            AnatomicalSite anatomicalSite1 = CreateAnatomicalSite("Femur Length", "50496004", CodingSystem.SnomedCT, "left Femur", "left", new List<ExternalData> { externalData1 });
            AnatomicalSite anatomicalSite2 = CreateAnatomicalSite("Cubital fossa", "50496076", CodingSystem.SnomedCT, "right Femur", "right", null);
            AnatomicalSite anatomicalSite3 = CreateAnatomicalSite("Rotia vossa", "50496080", CodingSystem.SnomedCT, "left Arm", "left", null);

            SpecimenDetail specimenDetail1 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateSpecimenDetail();
            specimenDetail1.AnatomicalSite = new List<AnatomicalSite> { anatomicalSite1 };
            specimenDetail1.CollectionDateTime = new ISO8601DateTime(DateTime.Now.AddDays(-22));
            specimenDetail1.CollectionProcedure = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateCollectionProcedure("82078001", CodingSystem.SnomedCT, "blood draw", null);
            specimenDetail1.CollectionSetting = "Ward 1A";
            specimenDetail1.ContainerIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.36.45364", "CNH45218964");
            specimenDetail1.ParentSpecimenIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.36.45364", Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid());
            specimenDetail1.SpecimenDescription = "physicalDetails-Description";
            // CreatePhysicalDetails('6', 'ml') gives a single volume of 6 ml for this specimen.
            specimenDetail1.PhysicalDetails = new List<PhysicalDetails> { CreatePhysicalDetails("6", "ml") };
            specimenDetail1.ReceivedDateTime = new ISO8601DateTime(DateTime.Now);
            specimenDetail1.SamplingPreconditions = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateSamplingPreconditions("16985007", CodingSystem.SnomedCT, "fasting", null);
            specimenDetail1.SpecimenIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.36.45364", Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid());
            specimenDetail1.SpecimenTissueType = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateSpecimenTissueType("specimenDetail-SpecimenTissueType-someCode", CodingSystem.SnomedCT, "DisplayName", null);

            SpecimenDetail specimenDetail2 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateSpecimenDetail();
            specimenDetail2.AnatomicalSite = new List<AnatomicalSite> { anatomicalSite2, anatomicalSite3 };
            specimenDetail2.CollectionDateTime = new ISO8601DateTime(DateTime.Now.AddDays(-12));
            specimenDetail2.CollectionProcedure = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateCollectionProcedure("82078002", CodingSystem.SnomedCT, "Urine sample", null);
            specimenDetail2.CollectionSetting = "Ward 3B";
            specimenDetail2.ContainerIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.36.45364", "AZH45218964");
            specimenDetail2.ParentSpecimenIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.36.45364", Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid());
            specimenDetail2.SpecimenDescription = "Urine sample";
            specimenDetail2.PhysicalDetails = new List<PhysicalDetails> { CreatePhysicalDetails("20", "kg") };
            specimenDetail2.ReceivedDateTime = new ISO8601DateTime(DateTime.Now);
            specimenDetail2.SamplingPreconditions = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateSamplingPreconditions("16985007", CodingSystem.SnomedCT, "fasting", null);
            specimenDetail2.SpecimenIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.36.45364", Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid());

            SpecimenDetail specimenDetail3 = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateSpecimenDetail();
            specimenDetail3.CollectionDateTime = new ISO8601DateTime(DateTime.Now.AddDays(-12));
            specimenDetail3.CollectionProcedure = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateCollectionProcedure("82078002", CodingSystem.SnomedCT, "Urine sample", null);
            specimenDetail3.CollectionSetting = "Ward 3B";
            specimenDetail3.ContainerIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.36.45364", "AZH45218964");
            specimenDetail3.ParentSpecimenIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.36.45364", Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid());
            specimenDetail3.SpecimenDescription = "Urine sample";
            specimenDetail3.PhysicalDetails = new List<PhysicalDetails> { CreatePhysicalDetails("20", "kg") };
            specimenDetail3.ReceivedDateTime = new ISO8601DateTime(DateTime.Now);
            specimenDetail3.SamplingPreconditions = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateSamplingPreconditions("16985007", CodingSystem.SnomedCT, "fasting", null);
            specimenDetail3.SpecimenIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier("1.2.36.45364", Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid());

            // add some tests
            ITestResult testResult1 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestResult();
            testResult1.Comments = new List<string> { "Sodium test result comments", "More comments", "Another comment" };
            testResult1.ReferenceRangeGuidance = "Reference range guidance comments for Sodium; eg. the quantity should be between the high and low values";
            testResult1.ResultName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultName("2951-2", CodingSystem.SnomedCT, "Sodium", null);
            testResult1.ResultStatus = Nehta.VendorLibrary.CDA.Common.Enums.ResultStatus.SufficientOfReport;
            testResult1.ResultValue = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultValue();
            testResult1.ResultValue.ValueAsQuantity = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateQuantity();
            testResult1.ResultValue.ValueAsQuantity.Value = "12";
            testResult1.ResultValue.ValueAsQuantity.Units = "ml";
            testResult1.ResultValueStatus = HL7ObservationInterpretationNormality.Abnormal;
            testResult1.ResultValueReferenceRangeDetails = new List<ResultValueReferenceRangeDetail> { CreateReferenceRange("86228007", "high range", "ml", "50", "100"), CreateReferenceRange("86228008", "low range", "ml", "10", "20") };

            ITestResult testResult2 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestResult();
            testResult2.Comments = new List<string> { "Blood test result comments", "More comments", "Another comment" };
            testResult2.ReferenceRangeGuidance = "Reference range guidance comments for blood; eg. the quantity should be between the high and low values";
            testResult2.ResultName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultName("2951-2", CodingSystem.SnomedCT, "Blood", null);
            testResult2.ResultStatus = Nehta.VendorLibrary.CDA.Common.Enums.ResultStatus.CompleteReport;
            testResult2.ResultValue = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultValue();
            testResult2.ResultValue.ValueAsQuantity = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateQuantity();
            testResult2.ResultValue.ValueAsQuantity.Value = "5";
            testResult2.ResultValue.ValueAsQuantity.Units = "km";
            testResult2.ResultValueStatus = HL7ObservationInterpretationNormality.Abnormal;
            testResult2.ResultValueReferenceRangeDetails = new List<ResultValueReferenceRangeDetail> { CreateReferenceRange("86228007", "high range", "ml", "50", "100"), CreateReferenceRange("86228008", "low range", "ml", "10", "20") };

            ITestResult testResult3 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestResult();
            testResult3.Comments = new List<string> { "Heart test result comments", "More comments", "Another comment" };
            testResult3.ReferenceRangeGuidance = "Reference range guidance comments for heart; eg. the quantity should be between the high and low values";
            testResult3.ResultName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultName("2951-2", CodingSystem.SnomedCT, "Blood", null);
            testResult3.ResultStatus = Nehta.VendorLibrary.CDA.Common.Enums.ResultStatus.CompleteReport;
            testResult3.ResultValue = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateResultValue();
            testResult3.ResultValue.ValueAsQuantity = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateQuantity();
            testResult3.ResultValue.ValueAsQuantity.Value = "5";
            testResult3.ResultValue.ValueAsQuantity.Units = "km";
            testResult3.ResultValueStatus = HL7ObservationInterpretationNormality.Abnormal;
            testResult3.ResultValueReferenceRangeDetails = new List<ResultValueReferenceRangeDetail> { CreateReferenceRange("86228007", "high range", "psi", "2", "150"), CreateReferenceRange("86228008", "low range", "psi", "15", "200") };

            ITestRequest test1 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestRequest();
            test1.LaboratoryTestResultIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier(Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid(), "Laboratory Test Result Identifier");
            test1.TestsRequested = new List<ICodableText> { Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestRequestName("275707000", CodingSystem.SnomedCT, "blood serum tests"),
                Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestRequestName("275707001", CodingSystem.SnomedCT, "blood pressure tests") };

            ITestRequest test2 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestRequest();
            test2.LaboratoryTestResultIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier(Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid(), "Laboratory Test Result Identifier");
            test2.TestsRequested = new List<ICodableText> { Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestRequestName("275707005", CodingSystem.SnomedCT, "heart serum tests"),
                Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestRequestName("275707006", CodingSystem.SnomedCT, "heart pressure tests") };

            ITestResultGroup testResultGroup1 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestResultGroup();
            testResultGroup1.Results = new List<ITestResult> { testResult1, testResult2 };
            testResultGroup1.ResultGroupSpecimenDetail = specimenDetail1;
            testResultGroup1.ResultGroupName = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateResultGroupName("18719-5", CodingSystem.LOINC, "Chemistry Studies (Set)", null);

            ITestResultGroup testResultGroup2 = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateTestResultGroup();
            testResultGroup2.Results = new List<ITestResult> { testResult3 };
            testResultGroup2.ResultGroupSpecimenDetail = specimenDetail2;
            // This group's name carries only a null flavour instead of a code and display name.
            testResultGroup2.ResultGroupName = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateResultGroupName(NullFlavour.UnknownMedicareCode);

            Nehta.VendorLibrary.CDA.SCSModel.Common.PathologyTestResult ptr = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreatePathologyTestResult();
            ptr.Comment = "testResultGroup-Comment";
            ptr.Conclusion = "testResultGroup-Conclusion";
            ptr.TestResultDateTime = new ISO8601DateTime(DateTime.Now.AddDays(-2));
            ptr.PathologicalDiagnosis = new List<ICodableText> { Nehta.VendorLibrary.CDA.Common.EventSummary.CreatePathologicalDiagnois("17621005", CodingSystem.SnomedCT, "normal", null),
                Nehta.VendorLibrary.CDA.Common.EventSummary.CreatePathologicalDiagnois("17621002", CodingSystem.SnomedCT, "abnormal", null) };
            ptr.OverallTestResultStatus = Nehta.VendorLibrary.CDA.Common.Enums.ResultStatus.CompleteReport;
            ptr.ClinicalInformationProvided = "Hepatitus";
            ptr.DiagnosticService = Nehta.VendorLibrary.CDA.Common.Enums.DiagnosticServiceSectionID.Pathology;
            ptr.PathologyTestSpecimenDetail = new List<Nehta.VendorLibrary.CDA.SCSModel.Common.SpecimenDetail> { specimenDetail3 };
            ptr.TestResultName = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateCodableText("18719-5", CodingSystem.LOINC, name, null);
            ptr.TestResultRepresentation = externalData3;
            ptr.PathologyTestResultGroup = new List<ITestResultGroup> { testResultGroup1, testResultGroup2 };
            return ptr;
        }

        /// <summary>
        /// Builds an anatomical site from a description, a coded location name and the given
        /// images, which may be null. The side is always coded with one fixed code, with the side
        /// text as its display name.
        /// </summary>
        private static AnatomicalSite CreateAnatomicalSite(string description, string code, CodingSystem codingSystem, string name, string side, List<Nehta.VendorLibrary.CDA.SCSModel.Common.Entities.ExternalData> images)
        {
            AnatomicalSite anatomicalSite = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateAnatomicalSite();
            anatomicalSite.Description = description;
            anatomicalSite.AnatomicalLocation = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateAnatomicalLocation();
            anatomicalSite.AnatomicalLocation.NameOfLocation = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateAnatomicLocationName(code, codingSystem, name, null);
            anatomicalSite.AnatomicalLocation.Side = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateAnatomicLocationSide("8006542", CodingSystem.SnomedCT, side, null);
            anatomicalSite.Images = images;

            return anatomicalSite;
        }

        /// <summary>
        /// Builds a request with the given name plus a fixed second name, and new GUID-based report
        /// and study identifiers. It numbers the given image details from 1 and overwrites each
        /// one's view name and image caption, so the caller's objects are changed. A null or empty
        /// list leaves ImageDetails unset.
        /// </summary>
        private static IImagingExaminationRequest CreateImagingExaminationRequest(string examinationRequestName, List<IImageDetails> imageDetails)
        {
            IImagingExaminationRequest ier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateImagingExaminationRequest();
            ier.ExaminationRequestedName = new List<string> { examinationRequestName, "another name" };
            ier.ReportIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier(Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid(), "3355552BHU-23.3");

            if (imageDetails != null && imageDetails.Any())
            {
                int imageNumber = 1;
                foreach (IImageDetails id in imageDetails)
                {
                    id.ImageViewName = Nehta.VendorLibrary.CDA.Common.EventSummary.CreateImageViewName(null, null, null, imageNumber + " X-Ray - " + examinationRequestName);
                    // The caption copies the view name's original text, so both read the same, for
                    // example '2 X-Ray - A/U Skin - Stuff'. Each image detail must already have
                    // Image set, or this line throws.
                    id.Image.Caption = id.ImageViewName.OriginalText;

                    imageNumber++;
                }

                ier.ImageDetails = imageDetails;
            }

            ier.StudyIdentifier = Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateInstanceIdentifier(Nehta.VendorLibrary.CDA.Common.BaseCDAModel.CreateGuid(), "Accession Number Group: 0008  Element: 0050");

            return ier;
        }

        private static IImagingExaminationRequest CreateImagingExaminationRequest(string examinationRequestName, IImageDetails imageDetails)
        {
            // Wraps the single image detail in a one-item list, so it is numbered 1.
            return CreateImagingExaminationRequest(examinationRequestName, new List<IImageDetails> { imageDetails });
        }
    }
}
