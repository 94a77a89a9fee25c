// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.PCEHRProfile
{
    // The individual part of the gainPCEHRAccess answer; the callers read none of its details.
    public class gainPCEHRAccessResponseIndividual
    {
    }
}
