// Stand-in for the NEHTA CDA library's document models, written from the module's callers.
using Nehta.VendorLibrary.CDA.CDAModel;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using Nehta.VendorLibrary.CDA.SCSModel;
using Nehta.VendorLibrary.CDA.SCSModel.Common;

namespace Nehta.VendorLibrary.CDA.Common
{
    public class EventSummary : BaseCDAModel
    {
        public EventSummary(DocumentStatus documentStatus = DocumentStatus.Final)
            : base(documentStatus)
        {
        }

        public ICDAContextEventSummary CDAContext { get; set; }

        public SCSContext SCSContext { get; set; }

        public SCSContent SCSContent { get; set; }

        public static EventSummary CreateEventSummary()
        {
            return new EventSummary();
        }

        public static ICDAContextEventSummary CreateCDAContext()
        {
            return new CDAContext();
        }

        public static SCSContext CreateSCSContext()
        {
            return new SCSContext();
        }

        public static SCSContent CreateSCSContent()
        {
            return new SCSContent();
        }
    }

    /// <summary>A Specialist Letter; its parts are those of an Event Summary, with information recipients in the CDA context.</summary>
    public class SpecialistLetter : BaseCDAModel
    {
        public SpecialistLetter(DocumentStatus documentStatus = DocumentStatus.Final)
            : base(documentStatus)
        {
        }

        public ICDAContextSpecialistLetter CDAContext { get; set; }

        public SCSContext SCSContext { get; set; }

        public SCSContent SCSContent { get; set; }

        public static SpecialistLetter CreateSpecialistLetter()
        {
            return new SpecialistLetter();
        }

        public static ICDAContextSpecialistLetter CreateCDAContext()
        {
            return new CDAContext();
        }

        public static SCSContext CreateSCSContext()
        {
            return new SCSContext();
        }

        public static SCSContent CreateSCSContent()
        {
            return new SCSContent();
        }
    }

    public class SharedHealthSummary : BaseCDAModel
    {
        public SharedHealthSummary(DocumentStatus documentStatus)
            : base(documentStatus)
        {
        }

        public ICDAContext CDAContext { get; set; }

        public SCSContext SCSContext { get; set; }

        public SharedHealthSummaryContent SCSContent { get; set; }

        public static SharedHealthSummary CreateSharedHealthSummary(DocumentStatus documentStatus)
        {
            return new SharedHealthSummary(documentStatus);
        }

        public static ICDAContext CreateCDAContext()
        {
            return new CDAContext();
        }

        public static SCSContext CreateSCSContext()
        {
            return new SCSContext();
        }

        public static SharedHealthSummaryContent CreateSCSContent()
        {
            return new SharedHealthSummaryContent();
        }

        public static Statement CreateExclusionStatement()
        {
            return new Statement();
        }

        public static IAdverseReactions CreateReviewedAdverseSubstanceReactions()
        {
            return new AdverseReactions();
        }

        public static IMedications CreateMedications()
        {
            return new MedicationList();
        }

        public static IMedicalHistory CreateMedicalHistory()
        {
            return new MedicalHistory();
        }

        public static Immunisations CreateReviewedImmunisations()
        {
            return new Immunisations();
        }
    }
}
