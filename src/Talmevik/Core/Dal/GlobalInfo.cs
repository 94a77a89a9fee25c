using System.Configuration;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// The session: the logged-in user (set by the program) and the practice's appSettings.
    /// </summary>
    public static class GlobalInfo
    {
        public static Staff Staff { get; set; }

        /// <summary>appSetting IsAllowPCEHR ("true" when the practice uses the national record).</summary>
        public static bool IsAllowPCEHR
        {
            get
            {
                bool allow;
                return bool.TryParse(ConfigurationManager.AppSettings["IsAllowPCEHR"], out allow) && allow;
            }
        }

        /// <summary>appSetting BusinessState: the practice's state, for example "VIC"; "" when not set.</summary>
        public static string BusinessState
        {
            get { return ConfigurationManager.AppSettings["BusinessState"] ?? string.Empty; }
        }
    }
}
