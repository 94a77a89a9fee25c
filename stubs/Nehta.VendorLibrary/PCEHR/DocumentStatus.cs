// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR
{
    public enum DocumentStatus
    {
        approved,
        deprecated,
        withdrawn
    }
}
