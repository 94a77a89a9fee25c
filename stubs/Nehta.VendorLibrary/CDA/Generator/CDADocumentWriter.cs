// Stand-in for the NEHTA CDA library's document generator (header, validation and sections), written from the module's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Nehta.VendorLibrary.CDA.CDAModel;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Common.Enums;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using Nehta.VendorLibrary.CDA.SCSModel;
using Nehta.VendorLibrary.CDA.SCSModel.Common;
using Nehta.VendorLibrary.Common;

namespace Nehta.VendorLibrary.CDA.Generator
{
    /// <summary>
    /// Builds an HL7 CDA ClinicalDocument from a document model, a CDA context and an SCS context,
    /// collecting problems as ValidationMessage entries rather than failing at the first one. The
    /// constructor checks the header fields at once, callers may add RequireLegalAuthenticator or
    /// RequireEncounter, and ThrowIfInvalid then raises one ValidationException holding every
    /// collected message. The AddContent overloads turn content lists into section components held
    /// in _components, or, when a Shared Health Summary carries a structured body file, store a
    /// nonXMLBody that replaces the structured body. ToXmlDocument must run after AddContent and
    /// after ThrowIfInvalid has returned, because it reads the contexts without null checks; it
    /// then assembles the header and the body, which holds the optional logo section, the added
    /// sections, or a single "No information provided." section when nothing was added.
    /// </summary>
    internal sealed class CDADocumentWriter
    {
        private const string RenderingSpecificationTemplateId = "1.2.36.1.2001.1001.101.100.16565";
        private static readonly XNamespace V = CDAGenerator.HL7Namespace;

        private readonly DocumentType _type;
        private readonly BaseCDAModel _model;
        private readonly ICDAContext _cda;
        private readonly SCSContext _scs;
        private readonly INarrativeGenerator _narrative;
        private readonly List<ValidationMessage> _messages = new List<ValidationMessage>();
        private readonly List<XElement> _components = new List<XElement>();
        private XElement _nonXmlBody;

        public CDADocumentWriter(DocumentType type, BaseCDAModel model, ICDAContext cda, SCSContext scs, INarrativeGenerator narrative)
        {
            _type = type;
            _model = model;
            _cda = cda;
            _scs = scs;
            _narrative = narrative ?? new CDANarrativeGenerator();
            ValidateHeader();
        }

        #region Validation
        public void Require(bool condition, string name, string message, string value = null)
        {
            if (!condition)
                _messages.Add(new ValidationMessage(name, message, value));
        }

        public void ThrowIfInvalid()
        {
            if (_messages.Count > 0)
                throw new ValidationException(_messages);
        }

        public void RequireLegalAuthenticator()
        {
            Require(_cda == null || _cda.LegalAuthenticator != null, "CDAContext.LegalAuthenticator", "The legal authenticator is missing");
        }

        public void RequireEncounter()
        {
            Require(_scs == null || _scs.EncounterPeriod != null && _scs.EncounterPeriod.Low != null || _scs.EncounterPeriodNullFlavor != null,
                "SCSContext.EncounterPeriod", "The encounter period (or its null flavour) is missing");
        }

        private void ValidateHeader()
        {
            Require(_model.DocumentCreationTime != null, "DocumentCreationTime", "The document creation time is missing");
            Require(_cda != null, "CDAContext", "The CDA context is missing");
            if (_cda != null)
            {
                Require(_cda.DocumentId != null && !_cda.DocumentId.Root.IsNullOrEmptyWhitespace(), "CDAContext.DocumentId", "The document id is missing");
                Require(_cda.SetId != null && !_cda.SetId.Root.IsNullOrEmptyWhitespace(), "CDAContext.SetId", "The set id is missing");
                int version;
                Require(int.TryParse(_cda.Version, out version) && version > 0, "CDAContext.Version", "The version must be a whole number from 1", _cda.Version);
                Require(_cda.Custodian != null && _cda.Custodian.Participant != null && _cda.Custodian.Participant.Organisation != null, "CDAContext.Custodian", "The custodian organisation is missing");
                if (_cda.LegalAuthenticator != null)
                    Require(_cda.LegalAuthenticator.Participant != null && _cda.LegalAuthenticator.Participant.DateTimeAuthenticated != null, "CDAContext.LegalAuthenticator.Participant.DateTimeAuthenticated", "The time of authentication is missing");
            }
            Require(_scs != null, "SCSContext", "The SCS context is missing");
            if (_scs == null)
                return;
            var author = _scs.Author;
            Require(author != null && author.Participant != null && author.Participant.Person != null, "SCSContext.Author.Participant.Person", "The author is missing");
            if (author != null && author.Participant != null && author.Participant.Person != null)
            {
                Require(HasHealthIdentifier(author.Participant.Person.Identifiers, HealthIdentifierType.HPII), "SCSContext.Author.Participant.Person.Identifiers", "The author has no HPI-I");
                Require(author.AuthorParticipationPeriodOrDateTimeAuthored != null, "SCSContext.Author.AuthorParticipationPeriodOrDateTimeAuthored", "The time of authoring is missing");
            }
            var subject = _scs.SubjectOfCare;
            Require(subject != null && subject.Participant != null && subject.Participant.Person != null, "SCSContext.SubjectOfCare.Participant.Person", "The subject of care is missing");
            if (subject != null && subject.Participant != null && subject.Participant.Person != null)
            {
                var person = subject.Participant.Person;
                Require(HasHealthIdentifier(person.Identifiers, HealthIdentifierType.IHI), "SCSContext.SubjectOfCare.Participant.Person.Identifiers", "The subject of care has no IHI");
                Require(person.PersonNames != null && person.PersonNames.Any(n => n != null && !n.FamilyName.IsNullOrEmptyWhitespace()), "SCSContext.SubjectOfCare.Participant.Person.PersonNames", "The subject of care has no family name");
                Require(person.DateOfBirth != null, "SCSContext.SubjectOfCare.Participant.Person.DateOfBirth", "The subject of care has no date of birth");
            }
        }

        private static bool HasHealthIdentifier(List<Identifier> identifiers, HealthIdentifierType type)
        {
            return identifiers != null && identifiers.Any(i => i != null && i.HealthIdentifierType == type && !i.Root.IsNullOrEmptyWhitespace());
        }
        #endregion

        #region Document
        public XmlDocument ToXmlDocument(bool isReplacement)
        {
            var scs = _scs;
            var document = new XElement(V + "ClinicalDocument",
                new XElement(V + "typeId", new XAttribute("root", "2.16.840.1.113883.1.3"), new XAttribute("extension", "POCD_HD000040")),
                new XElement(V + "templateId", new XAttribute("root", _type.TemplateId), new XAttribute("extension", _type.TemplateVersion)),
                new XElement(V + "templateId", new XAttribute("root", RenderingSpecificationTemplateId), new XAttribute("extension", "1.0")),
                Id("id", _cda.DocumentId),
                new XElement(V + "code", new XAttribute("code", _type.Code), new XAttribute("codeSystem", "2.16.840.1.113883.6.1"), new XAttribute("codeSystemName", "LOINC"), new XAttribute("displayName", _type.DisplayName)),
                new XElement(V + "title", _type.DisplayName),
                Time("effectiveTime", _model.DocumentCreationTime),
                new XElement(V + "confidentialityCode", new XAttribute("nullFlavor", "NA")),
                new XElement(V + "languageCode", new XAttribute("code", "en-AU")),
                Id("setId", _cda.SetId),
                new XElement(V + "versionNumber", new XAttribute("value", _cda.Version.Trim())),
                RecordTarget(scs.SubjectOfCare.Participant),
                Author(scs.Author),
                Custodian(_cda.Custodian.Participant),
                _cda.InformationRecipients == null ? null : _cda.InformationRecipients.Where(r => r != null && r.Participant != null).Select(r => Recipient(r.Participant)),
                LegalAuthenticator(_cda.LegalAuthenticator),
                DocumentationOf(scs),
                isReplacement ? new XElement(V + "relatedDocument", new XAttribute("typeCode", "RPLC"), new XElement(V + "parentDocument", new XElement(V + "id", new XAttribute("nullFlavor", "UNK")))) : null,
                new XElement(V + "component", _nonXmlBody ?? new XElement(V + "structuredBody", Body())));

            var xml = new XmlDocument();
            using (var reader = document.CreateReader())
            {
                xml.Load(reader);
            }
            xml.InsertBefore(xml.CreateXmlDeclaration("1.0", "UTF-8", null), xml.DocumentElement);
            return xml;
        }

        private IEnumerable<XElement> Body()
        {
            if (_model.IncludeLogo)
            {
                yield return new XElement(V + "component", new XElement(V + "section",
                    new XElement(V + "text", new XElement(V + "renderMultiMedia", new XAttribute("referencedObject", "LOGO"))),
                    new XElement(V + "entry", new XElement(V + "observationMedia", new XAttribute("classCode", "OBS"), new XAttribute("moodCode", "EVN"), new XAttribute("ID", "LOGO"),
                        new XElement(V + "value", new XAttribute("mediaType", "image/png"), new XElement(V + "reference", new XAttribute("value", "logo.png")))))));
            }
            foreach (var component in _components)
                yield return component;
            if (_components.Count == 0)
                yield return Section(_type.DisplayName, new List<XElement> { _narrative.CreateParagraph(null, "No information provided.", null) }, null);
        }

        private XElement RecordTarget(SubjectOfCare participant)
        {
            var person = participant.Person;
            var gender = person.Gender.GetNameAttribute();
            var indigenous = person.IndigenousStatus.GetNameAttribute();
            return new XElement(V + "recordTarget", new XElement(V + "patientRole",
                Ids(person.Identifiers),
                Addresses(participant.Addresses),
                Telecoms(participant.ElectronicCommunicationDetails),
                new XElement(V + "patient",
                    Names(person.PersonNames),
                    new XElement(V + "administrativeGenderCode", new XAttribute("code", gender.Code), new XAttribute("codeSystem", "2.16.840.1.113883.13.68"),
                        new XAttribute("codeSystemName", "AS 5017-2006 Health Care Client Identifier Sex"), new XAttribute("displayName", gender.Name)),
                    Time("birthTime", person.DateOfBirth),
                    new XElement(V + "ethnicGroupCode", new XAttribute("code", indigenous.Code), new XAttribute("codeSystem", "2.16.840.1.113883.3.879.291036"),
                        new XAttribute("codeSystemName", "METeOR Indigenous Status"), new XAttribute("displayName", indigenous.Name)))));
        }

        private XElement Author(IParticipationDocumentAuthor author)
        {
            var participant = author.Participant;
            return new XElement(V + "author",
                Time("time", author.AuthorParticipationPeriodOrDateTimeAuthored),
                new XElement(V + "assignedAuthor",
                    Ids(participant.Person.Identifiers),
                    Code("code", author.Role),
                    Addresses(participant.Addresses),
                    Telecoms(participant.ElectronicCommunicationDetails),
                    new XElement(V + "assignedPerson", Names(participant.Person.PersonNames)),
                    Organisation("representedOrganization", participant.Person.Organisation)));
        }

        private XElement Custodian(Custodian custodian)
        {
            var organisation = custodian.Organisation;
            return new XElement(V + "custodian", new XElement(V + "assignedCustodian", new XElement(V + "representedCustodianOrganization",
                Ids(organisation.Identifiers),
                organisation.Name == null ? null : new XElement(V + "name", organisation.Name),
                Telecoms(custodian.ElectronicCommunicationDetail == null ? null : new List<ElectronicCommunicationDetail> { custodian.ElectronicCommunicationDetail }),
                custodian.Address == null ? null : Addresses(new List<IAddress> { custodian.Address }))));
        }

        private XElement Recipient(InformationRecipient recipient)
        {
            return new XElement(V + "informationRecipient", new XAttribute("typeCode", recipient.RecipientType.GetNameAttribute().Code),
                new XElement(V + "intendedRecipient",
                    recipient.Person == null ? null : Ids(recipient.Person.Identifiers),
                    Addresses(recipient.Addresses),
                    Telecoms(recipient.ElectronicCommunicationDetails),
                    recipient.Person == null ? null : new XElement(V + "informationRecipient", Names(recipient.Person.PersonNames)),
                    Organisation("receivedOrganization", recipient.Organisation)));
        }

        private XElement LegalAuthenticator(IParticipationLegalAuthenticator authenticator)
        {
            if (authenticator == null)
                return null;
            var participant = authenticator.Participant;
            return new XElement(V + "legalAuthenticator",
                Time("time", participant.DateTimeAuthenticated),
                new XElement(V + "signatureCode", new XAttribute("code", "S")),
                new XElement(V + "assignedEntity",
                    Ids(participant.Person == null ? null : participant.Person.Identifiers),
                    Code("code", authenticator.Role),
                    Telecoms(participant.ElectronicCommunicationDetails),
                    participant.Person == null ? null : new XElement(V + "assignedPerson", Names(participant.Person.PersonNames)),
                    Organisation("representedOrganization", participant.Organisation)));
        }

        private XElement DocumentationOf(SCSContext scs)
        {
            XElement effectiveTime;
            if (scs.EncounterPeriod != null)
                effectiveTime = new XElement(V + "effectiveTime", Time("low", scs.EncounterPeriod.Low), scs.EncounterPeriod.High == null ? null : Time("high", scs.EncounterPeriod.High));
            else if (scs.EncounterPeriodNullFlavor != null)
                effectiveTime = new XElement(V + "effectiveTime", new XAttribute("nullFlavor", scs.EncounterPeriodNullFlavor.Value.GetNameAttribute().Code));
            else
                return null;
            return new XElement(V + "documentationOf", new XElement(V + "serviceEvent", effectiveTime));
        }
        #endregion

        #region Data types
        private static XElement Id(string name, Identifier identifier)
        {
            if (identifier == null || identifier.Root.IsNullOrEmptyWhitespace())
                return new XElement(V + name, new XAttribute("nullFlavor", "NI"));
            return new XElement(V + name, new XAttribute("root", identifier.Root),
                identifier.Extension.IsNullOrEmptyWhitespace() ? null : new XAttribute("extension", identifier.Extension),
                identifier.AssigningAuthorityName.IsNullOrEmptyWhitespace() ? null : new XAttribute("assigningAuthorityName", identifier.AssigningAuthorityName));
        }

        private static IEnumerable<XElement> Ids(List<Identifier> identifiers)
        {
            var ids = identifiers == null ? new List<Identifier>() : identifiers.Where(i => i != null && !i.Root.IsNullOrEmptyWhitespace()).ToList();
            return ids.Count == 0 ? new[] { Id("id", null) } : ids.Select(i => Id("id", i));
        }

        private static XElement Time(string name, ISO8601DateTime time)
        {
            return new XElement(V + name, time == null ? new XAttribute("nullFlavor", "UNK") : new XAttribute("value", time.ToString()));
        }

        private static IEnumerable<XElement> Names(List<IPersonName> names)
        {
            if (names == null)
                yield break;
            foreach (var name in names.Where(n => n != null))
            {
                yield return new XElement(V + "name",
                    name.NameUsages == null || name.NameUsages.Count == 0 ? null : new XAttribute("use", string.Join(" ", name.NameUsages.Select(u => u.GetNameAttribute().Code))),
                    name.Titles == null ? null : name.Titles.Where(t => !t.IsNullOrEmptyWhitespace()).Select(t => new XElement(V + "prefix", t)),
                    name.GivenNames == null ? null : name.GivenNames.Where(g => !g.IsNullOrEmptyWhitespace()).Select(g => new XElement(V + "given", g)),
                    name.FamilyName.IsNullOrEmptyWhitespace() ? null : new XElement(V + "family", name.FamilyName));
            }
        }

        private static IEnumerable<XElement> Addresses(List<IAddress> addresses)
        {
            if (addresses == null)
                yield break;
            foreach (var address in addresses.Where(a => a != null))
            {
                var au = address.AustralianAddress;
                if (address.AddressAbsentIndicator != null || au == null)
                {
                    yield return new XElement(V + "addr", new XAttribute("nullFlavor", "NI"));
                    continue;
                }
                yield return new XElement(V + "addr", new XAttribute("use", address.AddressPurpose.GetNameAttribute().Code),
                    au.UnstructuredAddressLines == null ? null : au.UnstructuredAddressLines.Where(l => !l.IsNullOrEmptyWhitespace()).Select(l => new XElement(V + "streetAddressLine", l)),
                    au.SuburbTownLocality.IsNullOrEmptyWhitespace() ? null : new XElement(V + "city", au.SuburbTownLocality),
                    au.State == null ? null : new XElement(V + "state", au.State.Value.ToString()),
                    au.PostCode.IsNullOrEmptyWhitespace() ? null : new XElement(V + "postalCode", au.PostCode),
                    au.DeliveryPointId == null ? null : new XElement(V + "additionalLocator", au.DeliveryPointId.Value));
            }
        }

        private static IEnumerable<XElement> Telecoms(List<ElectronicCommunicationDetail> details)
        {
            if (details == null)
                yield break;
            foreach (var detail in details.Where(d => d != null && !d.Address.IsNullOrEmptyWhitespace()))
            {
                var uses = new[] { detail.Usage.GetNameAttribute().Code, detail.Medium == ElectronicCommunicationMedium.Mobile ? "MC" : "" }.Where(u => u != "").ToList();
                var address = detail.Medium == ElectronicCommunicationMedium.EmailAddress ? detail.Address.Trim() : string.Concat(detail.Address.Where(c => !char.IsWhiteSpace(c)));
                yield return new XElement(V + "telecom", uses.Count == 0 ? null : new XAttribute("use", string.Join(" ", uses)),
                    new XAttribute("value", detail.Medium.GetNameAttribute().Code + address));
            }
        }

        private static XElement Organisation(string name, Organisation organisation)
        {
            if (organisation == null)
                return null;
            return new XElement(V + name, Ids(organisation.Identifiers), organisation.Name == null ? null : new XElement(V + "name", organisation.Name));
        }

        private static XElement Code(string name, ICodableText text)
        {
            if (text == null)
                return null;
            var coded = !text.Code.IsNullOrEmptyWhitespace();
            var system = coded && text.CodeSystem != null && text.CodeSystem != CodingSystem.Undefined ? text.CodeSystem.Value.GetNameAttribute() : null;
            return new XElement(V + name,
                coded ? new XAttribute("code", text.Code) : null,
                system == null ? null : new XAttribute("codeSystem", system.Code),
                system == null ? null : new XAttribute("codeSystemName", system.Name),
                coded && !text.DisplayName.IsNullOrEmptyWhitespace() ? new XAttribute("displayName", text.DisplayName) : null,
                text.NullFlavour == null ? null : new XAttribute("nullFlavor", text.NullFlavour.Value.GetNameAttribute().Code),
                text.OriginalText.IsNullOrEmptyWhitespace() ? null : new XElement(V + "originalText", text.OriginalText),
                text.Translations == null ? null : text.Translations.Select(t => Code("translation", t)));
        }

        private static string Display(ICodableText text)
        {
            if (text == null)
                return string.Empty;
            if (!text.DisplayName.IsNullOrEmptyWhitespace())
                return text.DisplayName;
            if (!text.OriginalText.IsNullOrEmptyWhitespace())
                return text.OriginalText;
            return text.Code ?? (text.NullFlavour == null ? string.Empty : text.NullFlavour.Value.GetNameAttribute().Name);
        }

        private static string Display(ISO8601DateTime time)
        {
            return time == null ? string.Empty : time.ToDisplayString();
        }

        private static string Display(CdaInterval interval)
        {
            if (interval == null)
                return string.Empty;
            return interval.High == null ? Display(interval.Low) : Display(interval.Low) + " - " + Display(interval.High);
        }

        private static string Display<T>(T? value) where T : struct
        {
            return value == null ? string.Empty : ((Enum)(object)value.Value).GetNameAttribute().Name;
        }
        #endregion

        #region Sections
        public void AddContent(SCSContent content, List<Tuple<int, int>> boldRanges)
        {
            var synopsis = content.EventDetails == null ? null : content.EventDetails.ClinicalSynopsisDescription;
            if (synopsis != null)
            {
                var text = synopsis.OriginalText ?? Display(synopsis);
                AddSection("Event Details", new List<XElement> { _narrative.CreateParagraph("Clinical Synopsis", text, boldRanges) }, null);
            }
            if (content.AdverseReactions != null)
                AddAdverseReactions(content.AdverseReactions.AdverseSubstanceReaction, null);
            if (content.Medications != null)
                AddMedications(content.Medications.Cast<IMedication>().ToList(), null);
            var diagnoses = content.DiagnosesIntervention;
            if (diagnoses != null)
                AddMedicalHistory("Diagnoses/Interventions", diagnoses.ProblemDiagnosis, diagnoses.Procedures, diagnoses.MedicalHistoryItem, null, null);
            if (content.Immunisations != null)
                AddImmunisations(content.Immunisations, null);
            if (content.DiagnosticInvestigations != null)
                AddDiagnosticInvestigations(content.DiagnosticInvestigations);
        }

        public void AddContent(SharedHealthSummaryContent content)
        {
            var file = content.StructuredBodyFiles == null ? null : content.StructuredBodyFiles.FirstOrDefault(f => f != null);
            if (file != null)
            {
                var fileName = (file.Path ?? string.Empty).Substring((file.Path ?? string.Empty).LastIndexOfAny(new[] { '/', '\\' }) + 1);
                _nonXmlBody = new XElement(V + "nonXMLBody", new XElement(V + "text", new XAttribute("mediaType", file.ExternalDataMediaType.GetNameAttribute().Code),
                    new XElement(V + "reference", new XAttribute("value", fileName))));
                return;
            }
            AddAdverseReactions(content.AdverseReactions.AdverseSubstanceReaction, content.AdverseReactions.ExclusionStatement);
            AddMedications(content.Medications.Medications, content.Medications.ExclusionStatement);
            var history = content.MedicalHistory;
            AddMedicalHistory("Medical History", history.ProblemDiagnosis, history.Procedures, history.MedicalHistoryItems, history.ProblemDiagnosisExclusionStatement, history.ProceduresExclusionStatement);
            AddImmunisations(content.Imunisations.AdministeredImmunisation, content.Imunisations.ExclusionStatement);
        }

        private void AddAdverseReactions(List<Reaction> reactions, Statement statement)
        {
            var narrative = new List<XElement>();
            var entries = new List<XElement>();
            var items = (reactions ?? new List<Reaction>()).Where(r => r != null).ToList();
            if (items.Count > 0)
            {
                narrative.Add(_narrative.CreateTable(null, new[] { "Substance/Agent", "Manifestations" }, items.Select(r => new[]
                {
                    Display(r.SubstanceOrAgent),
                    r.ReactionEvent == null || r.ReactionEvent.Manifestations == null ? string.Empty : string.Join(", ", r.ReactionEvent.Manifestations.Select(Display))
                })));
                entries.AddRange(items.Select(r => Entry(r.SubstanceOrAgent, null)));
            }
            AddStatement(narrative, null, statement);
            AddSection("Adverse Reactions", narrative, entries);
        }

        private void AddMedications(List<IMedication> medications, Statement statement)
        {
            var narrative = new List<XElement>();
            var items = (medications ?? new List<IMedication>()).Where(m => m != null).ToList();
            if (items.Count > 0)
            {
                narrative.Add(_narrative.CreateTable(null, new[] { "Medicine", "Directions", "Clinical Indication" }, items.Select(m => new[]
                {
                    Display(m.Medicine),
                    m.Directions ?? (m is IMedicationItem ? Display(((IMedicationItem)m).DirectionsNullFlavour) : string.Empty),
                    m.ClinicalIndication ?? string.Empty
                })));
            }
            AddStatement(narrative, null, statement);
            AddSection("Medications", narrative, items.Select(m => Entry(m.Medicine, null)));
        }

        private void AddMedicalHistory(string title, List<IProblemDiagnosis> problems, List<Procedure> procedures, List<IMedicalHistoryItem> historyItems, Statement problemStatement, Statement procedureStatement)
        {
            var narrative = new List<XElement>();
            var entries = new List<XElement>();
            var problemItems = (problems ?? new List<IProblemDiagnosis>()).Where(p => p != null).ToList();
            if (problemItems.Count > 0)
            {
                narrative.Add(_narrative.CreateTable("Problem/Diagnosis", new[] { "Problem/Diagnosis", "Date of Onset", "Comment" },
                    problemItems.Select(p => new[] { Display(p.ProblemDiagnosisIdentification), Display(p.DateOfOnset), p.Comment ?? string.Empty })));
                entries.AddRange(problemItems.Select(p => Entry(p.ProblemDiagnosisIdentification, p.DateOfOnset)));
            }
            AddStatement(narrative, "Problem/Diagnosis", problemStatement);
            var procedureItems = (procedures ?? new List<Procedure>()).Where(p => p != null).ToList();
            if (procedureItems.Count > 0)
            {
                narrative.Add(_narrative.CreateTable("Procedures", new[] { "Procedure", "Date", "Comment" },
                    procedureItems.Select(p => new[] { Display(p.ProcedureName), Display(p.Start), p.Comment ?? string.Empty })));
                entries.AddRange(procedureItems.Select(p => Entry(p.ProcedureName, p.Start)));
            }
            AddStatement(narrative, "Procedures", procedureStatement);
            var otherItems = (historyItems ?? new List<IMedicalHistoryItem>()).Where(h => h != null).ToList();
            if (otherItems.Count > 0)
            {
                narrative.Add(_narrative.CreateTable("Medical History", new[] { "Medical History Item", "Date", "Comment" },
                    otherItems.Select(h => new[] { h.ItemDescription ?? string.Empty, Display(h.DateTimeInterval), h.ItemComment ?? string.Empty })));
                entries.AddRange(otherItems.Select(h => Entry(BaseCDAModel.CreateCodableText(null, null, null, h.ItemDescription), h.DateTimeInterval == null ? null : h.DateTimeInterval.Low)));
            }
            AddSection(title, narrative, entries);
        }

        private void AddImmunisations(List<IImmunisation> immunisations, Statement statement)
        {
            var narrative = new List<XElement>();
            var items = (immunisations ?? new List<IImmunisation>()).Where(i => i != null).ToList();
            if (items.Count > 0)
            {
                narrative.Add(_narrative.CreateTable(null, new[] { "Vaccine", "Date", "Sequence Number" },
                    items.Select(i => new[] { Display(i.Medicine), Display(i.DateTime), i.SequenceNumber == null ? string.Empty : i.SequenceNumber.Value.ToString() })));
            }
            AddStatement(narrative, null, statement);
            AddSection("Immunisations", narrative, items.Select(i => Entry(i.Medicine, i.DateTime)));
        }

        private void AddDiagnosticInvestigations(IDiagnosticInvestigations investigations)
        {
            var narrative = new List<XElement>();
            var entries = new List<XElement>();
            var pathology = (investigations.PathologyTestResult ?? new List<PathologyTestResult>()).Where(p => p != null).ToList();
            if (pathology.Count > 0)
            {
                narrative.Add(_narrative.CreateTable("Pathology Test Results", new[] { "Test", "Collection Date", "Result Date", "Status" }, pathology.Select(p => new[]
                {
                    Display(p.TestResultName),
                    p.PathologyTestSpecimenDetail == null ? string.Empty : string.Join(", ", p.PathologyTestSpecimenDetail.Where(s => s != null && s.CollectionDateTime != null).Select(s => Display(s.CollectionDateTime))),
                    Display(p.TestResultDateTime),
                    Display(p.OverallTestResultStatus)
                })));
                var results = pathology.Where(p => p.PathologyTestResultGroup != null).SelectMany(p => p.PathologyTestResultGroup.Where(g => g != null && g.Results != null)
                    .SelectMany(g => g.Results.Where(r => r != null).Select(r => new[] { Display(p.TestResultName), Display(g.ResultGroupName), Display(r.ResultName), ResultValueText(r.ResultValue), Display(r.ResultValueStatus) }))).ToList();
                if (results.Count > 0)
                    narrative.Add(_narrative.CreateTable("Results", new[] { "Test", "Result Group", "Result", "Value", "Interpretation" }, results));
                foreach (var report in pathology.Where(p => !p.xPreNarrative.IsNullOrEmptyWhitespace()))
                    narrative.Add(_narrative.CreateParagraph(Display(report.TestResultName), report.xPreNarrative, null));
                entries.AddRange(pathology.Select(p => Entry(p.TestResultName, p.TestResultDateTime)));
            }
            var imaging = (investigations.ImagingExaminationResult ?? new List<IImagingExaminationResult>()).Where(i => i != null).ToList();
            if (imaging.Count > 0)
            {
                narrative.Add(_narrative.CreateTable("Imaging Examination Results", new[] { "Examination", "Result Date", "Status", "Findings" },
                    imaging.Select(i => new[] { Display(i.ExaminationResultName), Display(i.ResultDateTime), Display(i.ExaminationResultStatus), i.Findings ?? string.Empty })));
                entries.AddRange(imaging.Select(i => Entry(i.ExaminationResultName, i.ResultDateTime)));
            }
            AddSection("Diagnostic Investigations", narrative, entries);
        }

        private static string ResultValueText(ResultValue value)
        {
            if (value == null)
                return string.Empty;
            if (value.ValueAsQuantity != null)
                return (value.ValueAsQuantity.Value + " " + value.ValueAsQuantity.Units).Trim();
            return Display(value.ValueAsCodableText);
        }

        private void AddStatement(List<XElement> narrative, string caption, Statement statement)
        {
            if (statement != null)
                narrative.Add(_narrative.CreateParagraph(caption, statement.Value.GetNameAttribute().Name, null));
        }

        private void AddSection(string title, List<XElement> narrative, IEnumerable<XElement> entries)
        {
            if (narrative.Count > 0)
                _components.Add(Section(title, narrative, entries));
        }

        private static XElement Section(string title, List<XElement> narrative, IEnumerable<XElement> entries)
        {
            return new XElement(V + "component", new XElement(V + "section", new XElement(V + "title", title), new XElement(V + "text", narrative), entries));
        }

        /// <summary>The coded entry of a narrative item (left out of the level 1B form).</summary>
        private static XElement Entry(ICodableText code, ISO8601DateTime time)
        {
            return new XElement(V + "entry", new XElement(V + "act", new XAttribute("classCode", "ACT"), new XAttribute("moodCode", "EVN"),
                Code("code", code) ?? new XElement(V + "code", new XAttribute("nullFlavor", "NI")),
                time == null ? null : Time("effectiveTime", time)));
        }
        #endregion
    }
}
