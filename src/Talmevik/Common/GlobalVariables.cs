using System.Net;

namespace Talmevik.Common
{
    public static class GlobalVariables
    {
        /// <summary>
        /// Encodes the text for HTML and turns its line breaks into &lt;br /&gt;; null gives "".
        /// </summary>
        public static string ConvertToHtmlText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            return WebUtility.HtmlEncode(text).Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<br />");
        }
    }
}
