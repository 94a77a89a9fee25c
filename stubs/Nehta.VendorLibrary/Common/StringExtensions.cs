// Stand-in for the NEHTA vendor library's string helpers, written from the module's callers.
namespace Nehta.VendorLibrary.Common
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmptyWhitespace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
