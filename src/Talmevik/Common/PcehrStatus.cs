namespace Talmevik.Common
{
    /// <summary>
    /// The user's standing with the patient's record: Sign_Off until access has been gained.
    /// </summary>
    public enum PcehrStatus
    {
        Sign_Off = 0,
        Sign_On = 1
    }
}
