// Stand-in for the NEHTA vendor library's certificate store helper, written from the module's callers.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Nehta.VendorLibrary.Common
{
    public static class X509CertificateUtil
    {
        public static X509Certificate2 GetCertificate(string findValue, X509FindType findType, StoreName storeName, StoreLocation storeLocation, bool validOnly)
        {
            X509Store store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // validOnly: the chain must build to a trusted root (under Mono, the user's or the machine's "Trust" store).
                foreach (X509Certificate2 certificate in store.Certificates.Find(findType, findValue, false))
                {
                    if (!validOnly || new X509Chain().Build(certificate))
                        return certificate;
                }
                throw new CryptographicException(string.Format("No {0}certificate found for '{1}' in {2}/{3}.", validOnly ? "valid " : string.Empty, findValue, storeLocation, storeName));
            }
            finally
            {
                store.Close();
            }
        }
    }
}
