/*
 * Builds a Specialist Letter with only its header parts filled, turns it into a CDA XML document
 * and saves that to a file. PopulatedSpecialistLetter creates each participant (custodian, legal
 * authenticator, one primary recipient, author, subject of care) empty through BaseCDAModel and
 * has a DocumentCommon helper fill it from HPIO, and the subject of care also from Patient.
 * MinPopulatedSpecialistLetterSample then hands the model to CDAGenerator, writes the result to
 * the given file and returns the same document.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Common.Enums;
using Nehta.VendorLibrary.CDA.Generator;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using Nehta.VendorLibrary.CDA.SCSModel;
using Talmevik.Core.Dal;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// Builds a minimal Specialist Letter (header, author, subject of care and recipient) for the
    /// patient and writes the generated document as XML.
    /// </summary>
    class SpecialistLetterDocumentCreator
    {
        public Doctor Doctor { get; set; }

        public Patient Patient { get; set; }

        public string HPIO { get; set; }

        public static string OutputFolderPath { get; set; }

        /// <summary>
        /// Patient and HPIO must be set first. A ValidationException of the generator reaches the caller.
        /// </summary>
        public XmlDocument MinPopulatedSpecialistLetterSample(string fileName)
        {
            // Passing true asks every DocumentCommon helper below for mandatory content only.
            SpecialistLetter specialistLetter = PopulatedSpecialistLetter(true);
            // NarrativeGenerator is a static property of CDAGenerator, so this setting also holds
            // for any later generation in the process.
            CDAGenerator.NarrativeGenerator = new CDANarrativeGenerator();
            XmlDocument xmlDocument = CDAGenerator.GenerateSpecialistLetter(specialistLetter);
            // XmlWriter.Create creates or overwrites the named file; the using flushes and closes
            // it before the document is returned.
            using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings() { Indent = true }))
            {
                xmlDocument.Save(writer);
            }
            return xmlDocument;
        }

        private SpecialistLetter PopulatedSpecialistLetter(bool mandatorySectionsOnly)
        {
            SpecialistLetter specialistLetter = SpecialistLetter.CreateSpecialistLetter();
            // DateTime.Now gives local time.
            specialistLetter.DocumentCreationTime = new ISO8601DateTime(DateTime.Now);

            var context = SpecialistLetter.CreateCDAContext();
            // Each call makes fresh GUIDs for the document and its set, so two letters never share
            // ids; Version "1" is the first version within that new set.
            context.DocumentId = BaseCDAModel.CreateIdentifier(BaseCDAModel.CreateGuid(), null);
            context.SetId = BaseCDAModel.CreateIdentifier(BaseCDAModel.CreateGuid(), null);
            context.Version = "1";
            context.Custodian = BaseCDAModel.CreateCustodian();
            // The flag and HPIO are passed unchanged to every DocumentCommon helper, so the
            // participants are filled to the same level.
            DocumentCommon.HydrateCustodian(context.Custodian, mandatorySectionsOnly, HPIO);
            context.LegalAuthenticator = BaseCDAModel.CreateLegalAuthenticator();
            DocumentCommon.HydrateAuthenticator(context.LegalAuthenticator, mandatorySectionsOnly, HPIO);
            var recipient = BaseCDAModel.CreateInformationRecipient();
            DocumentCommon.HydrateRecipient(recipient, RecipientType.PrimaryRecipient, mandatorySectionsOnly, HPIO);
            // A one-element list, so the letter names exactly one recipient, the primary one.
            context.InformationRecipients = new List<IParticipationInformationRecipient>() { recipient };
            specialistLetter.CDAContext = context;

            specialistLetter.SCSContext = SpecialistLetter.CreateSCSContext();
            specialistLetter.SCSContext.Author = BaseCDAModel.CreateAuthor();
            DocumentCommon.HydrateAuthor(specialistLetter.SCSContext.Author, mandatorySectionsOnly, HPIO);
            specialistLetter.SCSContext.SubjectOfCare = BaseCDAModel.CreateSubjectOfCare();
            DocumentCommon.HydrateSubjectofCare(specialistLetter.SCSContext.SubjectOfCare, mandatorySectionsOnly, Patient, HPIO);
            // The minimal letter has no encounter and no content sections.
            specialistLetter.SCSContext.EncounterPeriodNullFlavor = NullFlavour.Unknown;
            // The content object is created but no section is added to it.
            specialistLetter.SCSContent = SpecialistLetter.CreateSCSContent();
            return specialistLetter;
        }
    }
}
