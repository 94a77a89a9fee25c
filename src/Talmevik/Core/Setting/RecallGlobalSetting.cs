using System.Configuration;

namespace Talmevik.Core.Setting
{
    /// <summary>
    /// The practice's record-service settings: the appSettings of the same names ("" when not set).
    /// </summary>
    public class RecallGlobalSetting
    {
        private static readonly RecallGlobalSetting _instance = new RecallGlobalSetting();

        public static RecallGlobalSetting Instance
        {
            get { return _instance; }
        }

        /// <summary>The practice's address: "street, suburb, state, postcode".</summary>
        public string HIService_Addr
        {
            get { return Read("HIService_Addr"); }
        }

        /// <summary>The practice's name.</summary>
        public string HIService_OrgName
        {
            get { return Read("HIService_OrgName"); }
        }

        /// <summary>The practice's HPI-O.</summary>
        public string HIService_HPIO
        {
            get { return Read("HIService_HPIO"); }
        }

        /// <summary>The record service's address, ending with "/"; the call's name is appended to it.</summary>
        public string PCEHRURI
        {
            get { return Read("PCEHRURI"); }
        }

        /// <summary>The serial number of the practice certificate that signs the calls and documents.</summary>
        public string PCEHRCertSerialNumber
        {
            get { return Read("PCEHRCertSerialNumber"); }
        }

        /// <summary>A templateId value (root or extension) a document must carry to be shown without a question.</summary>
        public string PCEHRStySheetVersion
        {
            get { return Read("PCEHRStySheetVersion"); }
        }

        private static string Read(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }
    }
}
