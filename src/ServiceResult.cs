namespace PCEHR.Adaptor
{
    /// <summary>
    /// Outcome of a DoesPCEHRExist check, returned as int by CheckPCEHRExist; 0 (None) means the call was not made.
    /// </summary>
    public enum ServiceResult
    {
        None = 0,
        ExistWithoutCode,
        ExistWithCode,
        ACCESSCODEFAULT,
        NotExist,
        NetworkFail,
        ServiceFail
    }
}
