// Stand-in for the NEHTA vendor library's CDA package approver, written from the module's callers.
using System;
using System.Collections.Generic;

namespace Nehta.VendorLibrary.CDAPackage
{
    public class Approver
    {
        public Uri PersonId { get; set; }
        public string PersonFamilyName { get; set; }
        public List<string> PersonGivenNames { get; set; }
    }
}
