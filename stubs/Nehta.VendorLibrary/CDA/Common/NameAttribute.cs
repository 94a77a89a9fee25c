// Stand-in for the NEHTA CDA library's enum code attribute, written from the module's callers.
using System;

namespace Nehta.VendorLibrary.CDA.Common
{
    /// <summary>Code and display name of an enum member (for Occupation the code is the provider type code).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NameAttribute : Attribute
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    internal static class EnumExtensions
    {
        internal static NameAttribute GetNameAttribute(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attrs = field == null ? null : field.GetCustomAttributes(typeof(NameAttribute), false);
            return attrs != null && attrs.Length > 0 ? (NameAttribute)attrs[0] : new NameAttribute { Code = value.ToString(), Name = value.ToString() };
        }
    }
}
