// Stand-in for the NEHTA CDA library's date/time value, written from the module's callers.
using System;
using System.Globalization;

namespace Nehta.VendorLibrary.CDA.Common
{
    /// <summary>A point in time written as an HL7 TS value: yyyyMMdd for Day, yyyyMMddHHmmss+zzzz for Second.</summary>
    public class ISO8601DateTime
    {
        public enum Precision
        {
            Day,
            Second
        }

        public ISO8601DateTime(DateTime dateTime, Precision precision = Precision.Second, TimeSpan? offset = null)
        {
            DateTime = dateTime;
            DatePrecision = precision;
            Offset = offset;
        }

        public DateTime DateTime { get; set; }

        public Precision DatePrecision { get; set; }

        /// <summary>Offset written after the value; null means the local offset (always written for Second, never for Day).</summary>
        public TimeSpan? Offset { get; set; }

        public override string ToString()
        {
            var text = DateTime.ToString(DatePrecision == Precision.Day ? "yyyyMMdd" : "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            if (DatePrecision == Precision.Day && Offset == null)
                return text;
            var offset = Offset ?? (DateTime.Kind == DateTimeKind.Utc ? TimeSpan.Zero : TimeZoneInfo.Local.GetUtcOffset(DateTime));
            return text + (offset < TimeSpan.Zero ? "-" : "+") + offset.Duration().ToString("hhmm", CultureInfo.InvariantCulture);
        }

        internal string ToDisplayString()
        {
            return DateTime.ToString(DatePrecision == Precision.Day ? "dd MMM yyyy" : "dd MMM yyyy HH:mm", CultureInfo.InvariantCulture);
        }
    }
}
