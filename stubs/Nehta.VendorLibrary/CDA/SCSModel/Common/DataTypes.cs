// Stand-in for the NEHTA CDA library's coded text, interval and quantity types, written from the module's callers.
using System.Collections.Generic;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Generator.Enums;
using Nehta.VendorLibrary.CDA.SCSModel.Common.Entities;

namespace Nehta.VendorLibrary.CDA.SCSModel.Common
{
    public interface ICodableText
    {
        string Code { get; set; }

        CodingSystem? CodeSystem { get; set; }

        string DisplayName { get; set; }

        string OriginalText { get; set; }

        NullFlavour? NullFlavour { get; set; }

        List<ICodableText> Translations { get; set; }
    }

    internal class CodableText : ICodableText
    {
        public string Code { get; set; }

        public CodingSystem? CodeSystem { get; set; }

        public string DisplayName { get; set; }

        public string OriginalText { get; set; }

        public NullFlavour? NullFlavour { get; set; }

        public List<ICodableText> Translations { get; set; }
    }

    public class CdaInterval
    {
        public ISO8601DateTime Low { get; set; }

        public ISO8601DateTime High { get; set; }
    }

    public class Quantity
    {
        public string Value { get; set; }

        public string Units { get; set; }
    }

    public class QuantityRange
    {
        public string High { get; set; }

        public string Low { get; set; }

        public string Units { get; set; }
    }

    public class EncapsulatedData
    {
        public ExternalData ExternalData { get; set; }

        public string Text { get; set; }
    }

    /// <summary>The value of a Shared Health Summary section that holds no items.</summary>
    public class Statement
    {
        public NCTISGlobalStatementValues Value { get; set; }
    }
}
