// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
namespace Nehta.VendorLibrary.PCEHR.Enums
{
    public enum PracticeSettingTypes
    {
        GeneralPracticeMedicalClinicService
    }
}
