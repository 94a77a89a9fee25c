/*
 * Declares two enums: document kinds and service outcome codes.
 */
namespace PCEHR.Adaptor
{
    public enum DocumentType { EventSummary, ShareHealthSummary }
    public enum PcehrServiceResult
    {
        /// <summary>
        /// As the first member, Success is the default value, 0.
        /// </summary>
        Success,
        AccessCodeFail,
        NetworkFail,
        Error,
        ExistWithCode,
        ExistWithoutCode,
        NotExist
    }
}
