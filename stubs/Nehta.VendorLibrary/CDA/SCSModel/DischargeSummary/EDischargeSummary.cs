// Stand-in for the NEHTA CDA library's e-Discharge Summary model, written from the module's callers.
using Nehta.VendorLibrary.CDA.CDAModel;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Generator.Enums;

namespace Nehta.VendorLibrary.CDA.SCSModel.DischargeSummary
{
    public interface ICDAContextEDischargeSummary : ICDAContext
    {
    }

    public class EDischargeSummary : BaseCDAModel
    {
        public EDischargeSummary(DocumentStatus documentStatus)
            : base(documentStatus)
        {
        }

        public ICDAContextEDischargeSummary CDAContext { get; set; }

        public SCSContext SCSContext { get; set; }

        public static ICDAContextEDischargeSummary CreateCDAContext()
        {
            return new CDAContext();
        }

        public static SCSContext CreateSCSContext()
        {
            return new SCSContext();
        }
    }
}
