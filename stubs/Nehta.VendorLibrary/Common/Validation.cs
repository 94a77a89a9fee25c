// Stand-in for the NEHTA vendor library's validation helpers, written from the module's callers.
namespace Nehta.VendorLibrary.Common
{
    public static class Validation
    {
        // Luhn check of a 16-digit identifier (IHI, HPI-I, HPI-O).
        public static bool ValidateLuhnCheckDigit(string value)
        {
            if (value == null || value.Length != 16)
                return false;
            int sum = 0;
            for (int i = 0; i < value.Length; i++)
            {
                int digit = value[value.Length - 1 - i] - '0';
                if (digit < 0 || digit > 9)
                    return false;
                if (i % 2 == 1)
                {
                    digit *= 2;
                    if (digit > 9)
                        digit -= 9;
                }
                sum += digit;
            }
            return sum % 10 == 0;
        }
    }
}
