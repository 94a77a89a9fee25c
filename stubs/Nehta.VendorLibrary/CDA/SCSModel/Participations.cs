// Stand-in for the NEHTA CDA library's participations, written from the module's callers.
using System.Collections.Generic;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Common.Enums;
using Nehta.VendorLibrary.CDA.SCSModel.Common;

namespace Nehta.VendorLibrary.CDA.SCSModel
{
    public interface IParticipationSubjectOfCare
    {
        SubjectOfCare Participant { get; set; }
    }

    public interface IParticipationDocumentAuthor
    {
        ICodableText Role { get; set; }

        ISO8601DateTime AuthorParticipationPeriodOrDateTimeAuthored { get; set; }

        Author Participant { get; set; }
    }

    public interface IParticipationLegalAuthenticator
    {
        ICodableText Role { get; set; }

        LegalAuthenticator Participant { get; set; }
    }

    public interface IParticipationCustodian
    {
        Custodian Participant { get; set; }
    }

    public interface IParticipationInformationRecipient
    {
        InformationRecipient Participant { get; set; }
    }

    internal class SubjectOfCareParticipation : IParticipationSubjectOfCare
    {
        public SubjectOfCare Participant { get; set; }
    }

    internal class AuthorParticipation : IParticipationDocumentAuthor
    {
        public ICodableText Role { get; set; }

        public ISO8601DateTime AuthorParticipationPeriodOrDateTimeAuthored { get; set; }

        public Author Participant { get; set; }
    }

    internal class LegalAuthenticatorParticipation : IParticipationLegalAuthenticator
    {
        public ICodableText Role { get; set; }

        public LegalAuthenticator Participant { get; set; }
    }

    internal class CustodianParticipation : IParticipationCustodian
    {
        public Custodian Participant { get; set; }
    }

    internal class InformationRecipientParticipation : IParticipationInformationRecipient
    {
        public InformationRecipient Participant { get; set; }
    }

    public class SubjectOfCare
    {
        public List<IAddress> Addresses { get; set; }

        public List<ElectronicCommunicationDetail> ElectronicCommunicationDetails { get; set; }

        public List<Entitlement> Entitlements { get; set; }

        public SubjectOfCarePerson Person { get; set; }
    }

    public class Author
    {
        public List<IAddress> Addresses { get; set; }

        public List<ElectronicCommunicationDetail> ElectronicCommunicationDetails { get; set; }

        public PersonWithOrganisation Person { get; set; }
    }

    public class LegalAuthenticator
    {
        public ISO8601DateTime DateTimeAuthenticated { get; set; }

        public Person Person { get; set; }

        public List<ElectronicCommunicationDetail> ElectronicCommunicationDetails { get; set; }

        public Organisation Organisation { get; set; }
    }

    public class Custodian
    {
        public Organisation Organisation { get; set; }

        public IAddress Address { get; set; }

        public ElectronicCommunicationDetail ElectronicCommunicationDetail { get; set; }
    }

    public class InformationRecipient
    {
        public RecipientType RecipientType { get; set; }

        public Person Person { get; set; }

        public List<IAddress> Addresses { get; set; }

        public List<ElectronicCommunicationDetail> ElectronicCommunicationDetails { get; set; }

        public Organisation Organisation { get; set; }
    }
}
