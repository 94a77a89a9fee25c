/*
 * Builds the participant blocks of CDA clinical documents (subject of care, author, legal
 * authenticator, custodian and information recipient) from the practice's patient, staff and
 * organisation records. Each Populate method asks BaseCDAModel for an empty participation, passes
 * it with the instance's Patient and HPIO to the matching static Hydrate method, and returns it.
 * The Hydrate methods read shared state: the organisation record from Helper.GetOrgInformation
 * and, for author, authenticator and recipient, the current staff member from GlobalInfo.Staff.
 * Their mandatoryOnly flag leaves most optional data out when true and adds names, addresses,
 * contact details and similar fields when false. Patient and HPIO must be set before any Populate
 * method is called.
 */
using Nehta.VendorLibrary.CDA;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Common.Enums;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using Nehta.VendorLibrary.CDA.SCSModel;
using Nehta.VendorLibrary.CDA.SCSModel.Common;
using Nehta.VendorLibrary.CDA.CDAModel;
using Nehta.VendorLibrary.CDA.SCSModel.DischargeSummary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talmevik.Core.Dal;
using Nehta.VendorLibrary.Common;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// Only the Populate methods use instance state; the Hydrate and enum lookup helpers are static
    /// and take their inputs as arguments, apart from the global staff and organisation lookups.
    /// </summary>
    public class DocumentCommon
    {
        #region Models
        /// <summary>
        /// Must be set before PopulateSubjectOfCare, which reads its HI, Dob, addresses and contact
        /// fields without null checks.
        /// </summary>
        public Patient Patient { get; set; }

        public string SerialNumberCert { get; set; }

        /// <summary>
        /// Used as the organisation identifier for author, custodian and recipient, and as the tail
        /// of the medical record number namespace for the subject of care.
        /// </summary>
        public string HPIO { get; set; }
        #endregion

        #region Base Methods
        /// <summary>
        /// Always hydrates the full record (mandatoryOnly false) from the current Patient and HPIO,
        /// and returns the participation that was filled.
        /// </summary>
        public IParticipationSubjectOfCare PopulateSubjectOfCare()
        {
            var subjectOfCare = BaseCDAModel.CreateSubjectOfCare();
            HydrateSubjectofCare(subjectOfCare, false, Patient, HPIO);

            var bso = new SpecialistLetter(DocumentStatus.Final);

            bso.SCSContext = SpecialistLetter.CreateSCSContext();
            bso.SCSContext.SubjectOfCare = subjectOfCare;

            var ds = new EDischargeSummary(DocumentStatus.Final);

            ds.SCSContext = EDischargeSummary.CreateSCSContext();
            ds.SCSContext.SubjectOfCare = subjectOfCare;
            return subjectOfCare;
        }

        /// <summary>
        /// Fills the author from the logged-in staff member and the organisation record, with
        /// optional fields included.
        /// </summary>
        public IParticipationDocumentAuthor PopulateAuthor()
        {
            var author = BaseCDAModel.CreateAuthor();

            HydrateAuthor(author, false, HPIO);

            var bso = new SpecialistLetter(DocumentStatus.Final);
            bso.SCSContext = SpecialistLetter.CreateSCSContext();
            bso.SCSContext.Author = author;

            return author;
        }

        /// <summary>
        /// Fills the legal authenticator from the logged-in staff member, stamping the current time
        /// as the authentication time.
        /// </summary>
        public IParticipationLegalAuthenticator PopulateAuthenticator()
        {
            var authenticator = BaseCDAModel.CreateAuthenticator();

            HydrateAuthenticator(authenticator, false, HPIO);

            var bso = new SpecialistLetter(DocumentStatus.Final);
            bso.CDAContext = SpecialistLetter.CreateCDAContext();
            bso.CDAContext.LegalAuthenticator = authenticator;

            var ds = new EDischargeSummary(DocumentStatus.Final);

            ds.CDAContext = EDischargeSummary.CreateCDAContext();
            ds.CDAContext.LegalAuthenticator = authenticator;

            return authenticator;
        }

        /// <summary>
        /// Fills the custodian organisation, including its identifier, business address and work
        /// phone when one is recorded.
        /// </summary>
        public IParticipationCustodian PopulateCustodian()
        {
            var participationCustodian = BaseCDAModel.CreateCustodian();

            HydrateCustodian(participationCustodian, false, HPIO);


            var bso = new SpecialistLetter(DocumentStatus.Final);
            bso.CDAContext = SpecialistLetter.CreateCDAContext();
            bso.CDAContext.Custodian = participationCustodian;

            var ds = new EDischargeSummary(DocumentStatus.Final);
            ds.CDAContext = EDischargeSummary.CreateCDAContext();
            ds.CDAContext.Custodian = participationCustodian;

            return participationCustodian;
        }

        /// <summary>
        /// The recipient is always typed as the primary recipient and is built from the same staff
        /// member as the author.
        /// </summary>
        public IParticipationInformationRecipient PopulateRecipient()
        {
            var recipient = BaseCDAModel.CreateInformationRecipient();

            HydrateRecipient(recipient, RecipientType.PrimaryRecipient, false, HPIO);

            var bso = new SpecialistLetter(DocumentStatus.Final); bso.CDAContext = SpecialistLetter.CreateCDAContext();
            ICDAContextSpecialistLetter bsoCDAContext = bso.CDAContext; bsoCDAContext.InformationRecipients = new List<IParticipationInformationRecipient>() { recipient };

            var ds = new EDischargeSummary(DocumentStatus.Final); ds.CDAContext = EDischargeSummary.CreateCDAContext();
            ICDAContextEDischargeSummary dsCDAContext = ds.CDAContext; dsCDAContext.InformationRecipients = new List<IParticipationInformationRecipient>() { recipient };

            return recipient;
        }
        #endregion

        #region Hydrate

        /// <summary>
        /// Runs the normal subject-of-care hydration first, then adds details taken from the
        /// patient's relatives when optional data is wanted.
        /// </summary>
        public static void HydrateExtendedSubjectofCare(IParticipationSubjectOfCare subjectOfCare, bool mandatoryOnly, Patient patient, string HPIO, string serialNumberCert = "")
        {
            HydrateSubjectofCare(subjectOfCare, mandatoryOnly, patient, HPIO);

            // Only the first relative in the list is consulted; a null or empty list leaves the
            // result exactly as HydrateSubjectofCare produced it.
            if (!mandatoryOnly && patient.Relatives != null && patient.Relatives.Count > 0)
            {
                var relative = patient.Relatives.FirstOrDefault();

                // When the first relative has no Contact, neither the death notification source
                // nor the family name is set.
                if (relative.Contact != null)
                {
                    subjectOfCare.Participant.Person.SourceOfDeathNotification = SourceOfDeathNotification.Recorded;
                    var name = BaseCDAModel.CreatePersonName();
                    name.FamilyName = relative.Contact.SurName;
                    subjectOfCare.Participant.Person.MothersOriginalFamilyName = name;
                }
            }

        }
        /// <summary>
        /// Builds a fresh participant and person, then attaches them to subjectOfCare only at the
        /// end, so an exception part way through leaves the caller's object without a participant.
        /// </summary>
        public static void HydrateSubjectofCare(IParticipationSubjectOfCare subjectOfCare, bool mandatoryOnly, Patient patient, string HPIO, string serialNumberCert = "")
        {
            var org = Helper.GetOrgInformation();

            //set Parrcipant Sub Of Care
            var s_of_care = BaseCDAModel.CreateParticipantForSubjectOfCare();

            var Certificate = Helper.GetCertificate(serialNumberCert, false);

            //set person for sub of care
            var personsubOfCare = BaseCDAModel.CreatePersonForSubjectOfCare();
            // The IHI is always the first identifier, which requires patient.HI to be non-null.
            personsubOfCare.Identifiers = new List<Identifier>() { BaseCDAModel.CreateHealthIdentifier(HealthIdentifierType.IHI, patient.HI.IHINumber) };

            // A medical record number is added only when the patient has a non-blank file number.
            if (!patient.FileNum.IsNullOrEmptyWhitespace())
            {
                // The identifier namespace is the fixed prefix followed by the HPIO, so an HPIO of
                // "H" gives the prefix plus ".H".
                var organizationID = string.Format("1.2.36.1.2001.1005.29.{0}", HPIO);
                var p = BaseCDAModel.CreateMedicalRecordNumber(
                        patient.FileNum, organizationID,
                        org.BusinessAddress.Branch);

                personsubOfCare.Identifiers.Add(p);
            }

            //set Address
            var HomeAddress = BaseCDAModel.CreateAddress();
            HomeAddress.AddressPurpose = AddressPurpose.PhysicalHome;
            HomeAddress.AustralianAddress = BaseCDAModel.CreateAustralianAddress();

            var PostalAddress = BaseCDAModel.CreateAddress();
            PostalAddress.AddressPurpose = AddressPurpose.Postal;
            PostalAddress.AustralianAddress = BaseCDAModel.CreateAustralianAddress();

            // The list starts with the home address only; the postal address is appended later,
            // and only in the optional branch.
            s_of_care.Addresses = new List<IAddress>() { HomeAddress };

            //set Person name
            var personName = BaseCDAModel.CreatePersonName();
            personName.FamilyName = patient.SurName;
            personName.GivenNames = new List<String>() { patient.FirstName };
            if (!patient.Title.IsNullOrEmptyWhitespace())
            {
                personName.Titles = new List<String>() { patient.Title };
            }
            personName.NameUsages = new List<NameUsage>() { NameUsage.Legal };
            personsubOfCare.PersonNames = new List<IPersonName>() { personName };

            // The comparison is exact and case-sensitive: "F" gives Female, while "f", "M", "U",
            // an empty string or null all give Male.
            personsubOfCare.Gender = patient.Gender == "F" ? Nehta.VendorLibrary.CDA.Common.Enums.Gender.Female : Nehta.VendorLibrary.CDA.Common.Enums.Gender.Male;
            // Dob.Value throws InvalidOperationException when the birth date is null, even in
            // mandatory-only mode.
            personsubOfCare.DateOfBirth = new ISO8601DateTime(patient.Dob.Value, ISO8601DateTime.Precision.Day);

            // A null ATSI fails both lifted comparisons; for 1 to 4 the number text is parsed, so
            // 3 becomes "3" and yields the IndigenousStatus member whose underlying value is 3,
            // while null, 0 or 9 fall back to NotStated.
            if (patient.ATSI >= 1 && patient.ATSI <= 4)
            {
                personsubOfCare.IndigenousStatus = (IndigenousStatus)Enum.Parse(typeof(IndigenousStatus), patient.ATSI.Value.ToString());
            }
            else
                personsubOfCare.IndigenousStatus = IndigenousStatus.NotStated;

            //set ElectronicCommunicationDetails
            s_of_care.ElectronicCommunicationDetails = new List<ElectronicCommunicationDetail>();

            // Contact details are added in this order, each only when non-blank: work phone,
            // mobile, home phone, email; a patient with none gets an empty list.
            if (!patient.WorkPhone.IsNullOrEmptyWhitespace())
            {
                s_of_care.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(patient.WorkPhone, ElectronicCommunicationMedium.Telephone, ElectronicCommunicationUsage.Work));
            }
            if (!patient.Mobile.IsNullOrEmptyWhitespace())
            {
                // The mobile number is recorded with after-hours usage, not home or work.
                s_of_care.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(patient.Mobile, ElectronicCommunicationMedium.Mobile, ElectronicCommunicationUsage.AfterHours));
            }
            if (!patient.HomePhone.IsNullOrEmptyWhitespace())
            {
                s_of_care.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(patient.HomePhone, ElectronicCommunicationMedium.Telephone, ElectronicCommunicationUsage.Home));
            }
            if (!patient.Email.IsNullOrEmptyWhitespace())
            {
                s_of_care.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(patient.Email, ElectronicCommunicationMedium.EmailAddress, ElectronicCommunicationUsage.Work));
            }

            // The optional branch fills the addresses, age, date of death and Medicare
            // entitlement; the else branch only flags both addresses as absent.
            if (!mandatoryOnly)
            {
                HomeAddress.AustralianAddress.UnstructuredAddressLines = new List<string>() { patient.ResidentAddress.StreetAddress };
                HomeAddress.AustralianAddress.SuburbTownLocality = patient.ResidentAddress.Suburb;
                // The state code found for the resident address is reused for the postal address
                // when the two are the same.
                var st = Helper.GetState(patient.ResidentAddress);
                HomeAddress.AustralianAddress.State = Helper.ConvertAddressState(st);
                HomeAddress.AustralianAddress.PostCode = patient.ResidentAddress.Postcode;
                HomeAddress.AustralianAddress.DeliveryPointId = null;

                // When the mailing address is flagged as the same, the resident address is copied
                // into the postal address rather than reading MailingAddress.
                if (patient.MASameAddress)
                {
                    PostalAddress.AustralianAddress.UnstructuredAddressLines = new List<string>() { patient.ResidentAddress.StreetAddress };
                    PostalAddress.AustralianAddress.SuburbTownLocality = patient.ResidentAddress.Suburb;
                    PostalAddress.AustralianAddress.State = Helper.ConvertAddressState(st);
                    PostalAddress.AustralianAddress.PostCode = patient.ResidentAddress.Postcode;
                    PostalAddress.AustralianAddress.DeliveryPointId = null;
                    s_of_care.Addresses.Add(PostalAddress);
                }
                else
                {
                    // A separate mailing address is included only when Helper.ValidationAddress
                    // accepts it; otherwise the list keeps just the home address.
                    if (Helper.ValidationAddress(patient.MailingAddress))
                    {
                        PostalAddress.AustralianAddress.UnstructuredAddressLines = new List<string>() { patient.MailingAddress.StreetAddress };
                        PostalAddress.AustralianAddress.SuburbTownLocality = patient.MailingAddress.Suburb;
                        var postalState = Helper.GetState(patient.MailingAddress);
                        PostalAddress.AustralianAddress.State = Helper.ConvertAddressState(postalState);
                        PostalAddress.AustralianAddress.PostCode = patient.MailingAddress.Postcode;
                        PostalAddress.AustralianAddress.DeliveryPointId = null;
                        s_of_care.Addresses.Add(PostalAddress);
                    }
                }

                personsubOfCare.DateOfBirthCalculatedFromAge = false;
                personsubOfCare.DateOfBirthAccuracyIndicator = new DateAccuracyIndicator(true, true, true);
                // The age in years is worked out from the birth date and the current time by
                // Helper.GetYearOlds, so the same record can give a different age on a later run.
                personsubOfCare.Age = Helper.GetYearOlds(patient.Dob.Value, DateTime.Now);
                personsubOfCare.AgeUnitOfMeasure = AgeUnitOfMeasure.Year;

                // DateOfDeath when the patient is archived
                if (patient.Archived && patient.DateDeceased != null)
                {
                    personsubOfCare.DateOfDeath = new ISO8601DateTime(patient.DateDeceased.Value);
                }

                // The Medicare entitlement is added only for a card that has not expired.
                if (patient.MedicareCard != null && !patient.MedicareCard.IsExpire)
                {
                    var ent = BaseCDAModel.CreateEntitlement();
                    ent.Id = BaseCDAModel.CreateMedicareNumber(MedicareNumberType.Medicare, patient.MedicareCard.Code);
                    ent.Type = EntitlementType.Medicare;
                    s_of_care.Entitlements = new List<Entitlement>() { ent };
                }
            }
            else
            {
                // Both address objects carry the absent indicator, but the list only contains the
                // home address in this case.
                HomeAddress.AddressAbsentIndicator = AddressAbsentIndicator.AddAbsent;
                PostalAddress.AddressAbsentIndicator = AddressAbsentIndicator.AddAbsent;
            }
            // Attaching the person and then the participant last means the whole block appears on
            // subjectOfCare at once.
            s_of_care.Person = personsubOfCare;
            subjectOfCare.Participant = s_of_care;
        }

        /// <summary>
        /// Reads the Code of the NameAttribute on the enum member; an undefined value has no named
        /// member, so GetMember returns an empty array and the result is an empty string, as it is
        /// for a member with no attribute.
        /// </summary>
        public static string GetCode(Occupation en)
        {
            MemberInfo[] memInfo = en.GetType().GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(NameAttribute), false);
                if (attrs != null && attrs.Length > 0)
                    return ((NameAttribute)attrs[0]).Code;
            }

            return string.Empty;
        }

        /// <summary>
        /// Same reflection lookup as GetCode but returns the attribute's Name, or an empty string
        /// when there is no member or attribute.
        /// </summary>
        public static string GetName(Occupation en)
        {
            MemberInfo[] memInfo = en.GetType().GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(NameAttribute), false);
                if (attrs != null && attrs.Length > 0)
                    return ((NameAttribute)attrs[0]).Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Linear scan over every Occupation value, comparing each code with an ordinal string
        /// match; the first value in Enum.GetValues order wins if codes repeat.
        /// </summary>
        public static Occupation GetEnumByStringValueAttribute(string value)
        {
            foreach (var val in Enum.GetValues(typeof(Occupation)).Cast<Occupation>().ToList())
            {
                if (GetCode(val) == value)
                    return val;
            }

            // Returns the zero value when no code matches, which the author and authenticator
            // hydration treat as "no role found".
            return 0;
        }

        /// <summary>
        /// Builds the author from GlobalInfo.Staff and the organisation record; the organisation
        /// identifier and name are set even in mandatory-only mode.
        /// </summary>
        public static void HydrateAuthor(IParticipationDocumentAuthor author, bool mandatoryOnly, string HPIO)
        {
            var user = GlobalInfo.Staff;

            var org = Helper.GetOrgInformation();

            var personWithOrg = BaseCDAModel.CreatePersonWithOrganisation();

            // The staff member's provider type code is mapped to an Occupation through the enum's
            // attribute codes.
            var role = GetEnumByStringValueAttribute(user.HI.ProviderTypeCode);
            if (role != 0)
            {
                author.Role = BaseCDAModel.CreateRole(role);
            }
            else
            {
                // With no matching occupation the author still gets a role, with an empty code and
                // "Undefined" as its display text.
                author.Role = BaseCDAModel.CreateRole("", null, "Undefined", "Undefined");
            }

            author.AuthorParticipationPeriodOrDateTimeAuthored = new ISO8601DateTime(DateTime.Now);

            author.Participant = BaseCDAModel.CreateParticipantForAuthor();
            // The HPII identifier is taken from the staff member's HI record, so user.HI must be
            // non-null.
            personWithOrg.Identifiers = new List<Identifier>() { BaseCDAModel.CreateHealthIdentifier(HealthIdentifierType.HPII, user.HI.IHINumber) };

            var address = BaseCDAModel.CreateAddress();
            address.AddressPurpose = AddressPurpose.Business;
            address.AustralianAddress = BaseCDAModel.CreateAustralianAddress();
            // The address is placed in the list while still empty; the optional branch later fills
            // the same instance, so in mandatory-only mode the author keeps a blank business
            // address.
            List<IAddress> addresses = new List<IAddress>() { address };
            author.Participant.Addresses = addresses;

            author.Participant.ElectronicCommunicationDetails = new List<ElectronicCommunicationDetail>();

            if (!user.WorkPhone.IsNullOrEmptyWhitespace())
            {
                author.Participant.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(user.WorkPhone, ElectronicCommunicationMedium.Telephone, ElectronicCommunicationUsage.Work));
            }
            if (!user.Email.IsNullOrEmptyWhitespace())
            {
                author.Participant.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(user.Email, ElectronicCommunicationMedium.EmailAddress, ElectronicCommunicationUsage.Work));
            }

            // Like the address, the name object is attached empty and only filled in the optional
            // branch below.
            var personName = BaseCDAModel.CreatePersonName();

            personWithOrg.PersonNames = new List<IPersonName>() { personName };

            // The employing organisation is always named after the business branch and identified
            // by the HPIO passed in.
            personWithOrg.Organisation = BaseCDAModel.CreateEmploymentOrganisation();
            personWithOrg.Organisation.Identifiers = new List<Identifier>() { BaseCDAModel.CreateHealthIdentifier(HealthIdentifierType.HPIO, HPIO) };
            personWithOrg.Organisation.Name = org.BusinessAddress.Branch;

            if (!mandatoryOnly)
            {
                author.AuthorParticipationPeriodOrDateTimeAuthored = new ISO8601DateTime(DateTime.Now);

                personWithOrg.Organisation.NameUsage = OrganisationNameUsage.Working;

                // personName
                personName.FamilyName = user.SurName;
                personName.GivenNames = new List<String>() { user.FirstName };
                if (!user.Title.IsNullOrEmptyWhitespace())
                {
                    personName.Titles = new List<String>() { user.Title };
                }
                personName.NameUsages = new List<NameUsage>() { NameUsage.Legal };

                // address
                address.AustralianAddress.UnstructuredAddressLines = new List<string>();
                address.AustralianAddress.UnstructuredAddressLines.Add(org.BusinessAddress.StreetAddress);

                address.AustralianAddress.SuburbTownLocality = org.BusinessAddress.Suburb;
                // The author's address comes from the organisation's business address, so its
                // state is resolved with GetOrgState rather than GetState.
                var st = Helper.GetOrgState(org.BusinessAddress);
                address.AustralianAddress.State = Helper.ConvertAddressState(st);
                address.AustralianAddress.PostCode = org.BusinessAddress.Postcode;
                address.AustralianAddress.DeliveryPointId = null;
            }

            // The person, with its organisation, is attached to the participant only after all its
            // fields are set.
            author.Participant.Person = personWithOrg;
        }

        /// <summary>
        /// The participant and an empty organisation are attached at once, so in mandatory-only
        /// mode the custodian exists with no identifier, name or address.
        /// </summary>
        public static void HydrateCustodian(IParticipationCustodian participationCustodian, bool mandatoryOnly, string HPIO)
        {
            var org = Helper.GetOrgInformation();
            var custodian = BaseCDAModel.CreateParticipantCustodian();
            participationCustodian.Participant = custodian;
            custodian.Organisation = BaseCDAModel.CreateOrganisationName();
            if (!mandatoryOnly)
            {
                custodian.Organisation.Identifiers = new List<Identifier>() { BaseCDAModel.CreateHealthIdentifier(HealthIdentifierType.HPIO, HPIO) };
                custodian.Organisation.Name = org.BusinessAddress.Branch;

                var HomeAddress = BaseCDAModel.CreateAddress();
                // The custodian address is built from the organisation's business address but
                // tagged with the physical home purpose.
                HomeAddress.AddressPurpose = AddressPurpose.PhysicalHome;
                HomeAddress.AustralianAddress = BaseCDAModel.CreateAustralianAddress();
                HomeAddress.AustralianAddress.UnstructuredAddressLines = new List<string>();
                HomeAddress.AustralianAddress.UnstructuredAddressLines.Add(org.BusinessAddress.StreetAddress);

                HomeAddress.AustralianAddress.SuburbTownLocality = org.BusinessAddress.Suburb;
                var st = Helper.GetOrgState(org.BusinessAddress);
                HomeAddress.AustralianAddress.State = Helper.ConvertAddressState(st);
                HomeAddress.AustralianAddress.PostCode = org.BusinessAddress.Postcode;
                HomeAddress.AustralianAddress.DeliveryPointId = null;

                custodian.Address = HomeAddress;

                // The custodian holds at most one contact detail, the business work phone, and
                // none when that phone is blank.
                if (!org.BusinessAddress.WorkPhone.IsNullOrEmptyWhitespace())
                {
                    custodian.ElectronicCommunicationDetail = BaseCDAModel.CreateElectronicCommunicationDetail(org.BusinessAddress.WorkPhone, ElectronicCommunicationMedium.Telephone, ElectronicCommunicationUsage.Work);
                }
            }
        }

        /// <summary>
        /// Builds the recipient from GlobalInfo.Staff; in mandatory-only mode it carries just the
        /// recipient type and an empty person.
        /// </summary>
        public static void HydrateRecipient(IParticipationInformationRecipient recipient, RecipientType recipientType, bool mandatoryOnly, string HPIO)
        {
            var doctor = GlobalInfo.Staff;
            var org = Helper.GetOrgInformation();
            recipient.Participant = BaseCDAModel.CreateParticipantForInformationRecipient();
            recipient.Participant.RecipientType = recipientType;


            recipient.Participant.Person = BaseCDAModel.CreatePerson();

            if (!mandatoryOnly)
            {
                // The HPII identifier comes from the staff member's HI record, which must be
                // non-null in the optional branch.
                recipient.Participant.Person.Identifiers = new List<Identifier>() { BaseCDAModel.CreateHealthIdentifier(HealthIdentifierType.HPII, doctor.HI.IHINumber) };

                var address = BaseCDAModel.CreateAddress();
                address.AddressPurpose = AddressPurpose.PhysicalHome;
                address.AustralianAddress = BaseCDAModel.CreateAustralianAddress();
                // Both address lines are added as given, so a missing second line still produces a
                // second entry.
                address.AustralianAddress.UnstructuredAddressLines = new List<string>() { doctor.ResidentAddress.Address1, doctor.ResidentAddress.Address2 };
                address.AustralianAddress.SuburbTownLocality = doctor.ResidentAddress.Suburb;
                var st = Helper.GetState(doctor.ResidentAddress);
                address.AustralianAddress.State = Helper.ConvertAddressState(st);
                address.AustralianAddress.PostCode = doctor.ResidentAddress.Postcode;
                address.AustralianAddress.DeliveryPointId = null;

                List<IAddress> addresses = new List<IAddress>() { address };
                recipient.Participant.Addresses = addresses;
                recipient.Participant.ElectronicCommunicationDetails = new List<ElectronicCommunicationDetail>();

                // Contact details follow the same rule as the author: work phone then email, each
                // only when non-blank.
                if (!doctor.WorkPhone.IsNullOrEmptyWhitespace())
                {
                    recipient.Participant.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(doctor.WorkPhone, ElectronicCommunicationMedium.Telephone, ElectronicCommunicationUsage.Work));
                }
                if (!doctor.Email.IsNullOrEmptyWhitespace())
                {
                    recipient.Participant.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(doctor.Email, ElectronicCommunicationMedium.EmailAddress, ElectronicCommunicationUsage.Work));
                }
                var name = BaseCDAModel.CreatePersonName();
                name.GivenNames = new List<String>() { doctor.FirstName };
                name.FamilyName = doctor.SurName;
                if (!doctor.Title.IsNullOrEmptyWhitespace())
                {
                    name.Titles = new List<String>() { doctor.Title };
                }
                name.NameUsages = new List<NameUsage>() { NameUsage.Legal };
                recipient.Participant.Person.PersonNames = new List<IPersonName>() { name };

                // The recipient's organisation is named after the business branch and identified
                // by the HPIO passed in.
                recipient.Participant.Organisation = BaseCDAModel.CreateOrganisationName();
                recipient.Participant.Organisation.Name = org.BusinessAddress.Branch;
                recipient.Participant.Organisation.Identifiers = new List<Identifier>() { BaseCDAModel.CreateHealthIdentifier(HealthIdentifierType.HPIO, HPIO) };
            }
        }

        /// <summary>
        /// The authentication time is set even in mandatory-only mode; all other details are added
        /// only when optional data is wanted.
        /// </summary>
        public static void HydrateAuthenticator(IParticipationLegalAuthenticator authenticator, bool mandatoryOnly, string HPIO)
        {
            var user = GlobalInfo.Staff;
            var org = Helper.GetOrgInformation();
            authenticator.Participant = BaseCDAModel.CreateParticipantForLegalAuthenticator();
            // The timestamp is taken at call time and kept to the second.
            authenticator.Participant.DateTimeAuthenticated = new ISO8601DateTime(DateTime.Now, ISO8601DateTime.Precision.Second);

            if (!mandatoryOnly)
            {
                // Unlike the author, no fallback role is created here, so an unmatched provider
                // type code leaves the authenticator without a role.
                var role = GetEnumByStringValueAttribute(user.HI.ProviderTypeCode);
                if (role != 0)
                {
                    authenticator.Role = BaseCDAModel.CreateRole(role);
                }

                authenticator.Participant.Person = BaseCDAModel.CreatePerson();
                authenticator.Participant.Person.Identifiers = new List<Identifier>() { BaseCDAModel.CreateHealthIdentifier(HealthIdentifierType.HPII, user.HI.IHINumber) };

                authenticator.Participant.ElectronicCommunicationDetails = new List<ElectronicCommunicationDetail>();
                // The staff member's PhoneNum field is used here, recorded as a work telephone,
                // while author and recipient use WorkPhone.
                if (!user.PhoneNum.IsNullOrEmptyWhitespace())
                {
                    authenticator.Participant.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(user.PhoneNum, ElectronicCommunicationMedium.Telephone, ElectronicCommunicationUsage.Work));
                }
                if (!user.Email.IsNullOrEmptyWhitespace())
                {
                    authenticator.Participant.ElectronicCommunicationDetails.Add(BaseCDAModel.CreateElectronicCommunicationDetail(user.Email, ElectronicCommunicationMedium.EmailAddress, ElectronicCommunicationUsage.Work));
                }

                var name = BaseCDAModel.CreatePersonName();
                name.GivenNames = new List<String>() { user.FirstName };
                name.FamilyName = user.SurName;
                if (!user.Title.IsNullOrEmptyWhitespace())
                {
                    name.Titles = new List<String>() { user.Title };
                }
                name.NameUsages = new List<NameUsage>() { NameUsage.Legal };
                authenticator.Participant.Person.PersonNames = new List<IPersonName>() { name };

                // The authenticator's organisation is named after the business branch and
                // identified by the HPIO passed in.
                authenticator.Participant.Organisation = BaseCDAModel.CreateOrganisationName();
                authenticator.Participant.Organisation.Name = org.BusinessAddress.Branch;
                authenticator.Participant.Organisation.Identifiers = new List<Identifier>() { BaseCDAModel.CreateHealthIdentifier(HealthIdentifierType.HPIO, HPIO) };
            }
        }

        #endregion

    }
}
