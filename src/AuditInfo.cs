namespace PCEHR.Adaptor
{
    /// <summary>
    /// The response status of an audit view request.
    /// </summary>
    public class AuditInfo
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
}
