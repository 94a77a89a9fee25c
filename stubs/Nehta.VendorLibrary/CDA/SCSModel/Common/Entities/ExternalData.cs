// Stand-in for the NEHTA CDA library's attached-file entity, written from the module's callers.
using Nehta.VendorLibrary.CDA.Generator.Enums;

namespace Nehta.VendorLibrary.CDA.SCSModel.Common.Entities
{
    /// <summary>A file that travels with the document; the document refers to it by file name.</summary>
    public class ExternalData
    {
        public MediaType ExternalDataMediaType { get; set; }

        public string Path { get; set; }

        public string Caption { get; set; }
    }
}
