// Stand-in for the NEHTA CDA library's document header context, written from the module's callers.
using System.Collections.Generic;
using Nehta.VendorLibrary.CDA.SCSModel;
using Nehta.VendorLibrary.CDA.SCSModel.Common;
using Nehta.VendorLibrary.CDA.SCSModel.DischargeSummary;

namespace Nehta.VendorLibrary.CDA.CDAModel
{
    /// <summary>The CDA header parts of a document that the clinical model does not hold.</summary>
    public interface ICDAContext
    {
        Identifier DocumentId { get; set; }

        Identifier SetId { get; set; }

        string Version { get; set; }

        IParticipationCustodian Custodian { get; set; }

        IParticipationLegalAuthenticator LegalAuthenticator { get; set; }

        List<IParticipationInformationRecipient> InformationRecipients { get; set; }
    }

    public interface ICDAContextEventSummary : ICDAContext
    {
    }

    public interface ICDAContextSpecialistLetter : ICDAContext
    {
    }

    internal class CDAContext : ICDAContextEventSummary, ICDAContextSpecialistLetter, ICDAContextEDischargeSummary
    {
        public Identifier DocumentId { get; set; }

        public Identifier SetId { get; set; }

        public string Version { get; set; }

        public IParticipationCustodian Custodian { get; set; }

        public IParticipationLegalAuthenticator LegalAuthenticator { get; set; }

        public List<IParticipationInformationRecipient> InformationRecipients { get; set; }
    }
}
