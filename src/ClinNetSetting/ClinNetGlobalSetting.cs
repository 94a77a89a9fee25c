using System;
using System.Configuration;
using System.IO;

namespace ClinNetSetting
{
    /// <summary>
    /// The clinic program's settings: the appSettings of the same names.
    /// </summary>
    public class ClinNetGlobalSetting
    {
        private static readonly ClinNetGlobalSetting _instance = new ClinNetGlobalSetting();

        public static ClinNetGlobalSetting Instance
        {
            get { return _instance; }
        }

        /// <summary>"true" when one user may keep several progress notes open on several computers.</summary>
        public bool AllowConcurrentProgressNote
        {
            get
            {
                bool allow;
                return bool.TryParse(ConfigurationManager.AppSettings["AllowConcurrentProgressNote"], out allow) && allow;
            }
        }

        /// <summary>The folder of the patients' stored documents, relative to the program's folder; "" when not set.</summary>
        public string General_DocumentPath
        {
            get
            {
                var path = ConfigurationManager.AppSettings["General_DocumentPath"];
                return string.IsNullOrEmpty(path) ? string.Empty : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
        }
    }
}
