// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using System;

namespace Nehta.VendorLibrary.PCEHR.GetAuditView
{
    public class getAuditView
    {
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
    }
}
