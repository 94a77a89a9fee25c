using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// A person the clinic knows: a patient, a staff member or a relative.
    /// </summary>
    public class Contact
    {
        public Guid ContactGUID { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string SurName { get; set; }

        public string FullName
        {
            get { return string.Format("{0} {1}", FirstName, SurName).Trim(); }
        }

        public string WorkPhone { get; set; }

        public string Email { get; set; }

        public Address ResidentAddress { get; set; }

        /// <summary>The health identifier: the IHI of a patient, the HPI-I of a provider.</summary>
        public HI HI { get; set; }
    }

    public class Patient : Contact
    {
        public DateTime? Dob { get; set; }

        /// <summary>"M", "F", "I" or "U".</summary>
        public string Gender { get; set; }

        /// <summary>Indigenous status: 1 Aboriginal, 2 Torres Strait Islander, 3 both, 4 neither, 9 not stated.</summary>
        public int? ATSI { get; set; }

        public string HomePhone { get; set; }

        public string Mobile { get; set; }

        public Address MailingAddress { get; set; }

        /// <summary>The mailing address is the residential address.</summary>
        public bool MASameAddress { get; set; }

        public MedicareCard MedicareCard { get; set; }

        public VeteranCard VeteranCard { get; set; }

        /// <summary>The practice's medical record number.</summary>
        public string FileNum { get; set; }

        public bool Archived { get; set; }

        public DateTime? DateDeceased { get; set; }

        public List<Relative> Relatives { get; set; }
    }

    public class Staff : Contact
    {
        public string PhoneNum { get; set; }
    }

    public class Doctor : Staff
    {
    }

    public class Relative
    {
        public Contact Contact { get; set; }
    }

    /// <summary>
    /// A health identifier. Shown as its number (the designers bind "HI" to a text box).
    /// </summary>
    [TypeConverter(typeof(HIConverter))]
    public class HI
    {
        public string IHINumber { get; set; }

        /// <summary>A provider's occupation code (ANZSCO), for example "253111" for a general practitioner.</summary>
        public string ProviderTypeCode { get; set; }

        public override string ToString()
        {
            return IHINumber;
        }
    }

    public class MedicareCard
    {
        public string Code { get; set; }

        /// <summary>The patient's reference number on the card.</summary>
        public string Order { get; set; }

        /// <summary>Set when the card has expired; only a current card is sent as the patient's Medicare entitlement.</summary>
        public bool IsExpire { get; set; }
    }

    /// <summary>
    /// A DVA card. Shown as its number (the designers bind "VeteranCard" to a text box).
    /// </summary>
    [TypeConverter(typeof(VeteranCardConverter))]
    public class VeteranCard
    {
        public string Code { get; set; }

        public override string ToString()
        {
            return Code;
        }
    }

    /// <summary>
    /// Reads a bound text box's number back as the value it shows: Mono's data binding writes the
    /// text back to the property each time it shows it.
    /// </summary>
    internal abstract class TextConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }
            return text.Length == 0 ? null : FromText(text);
        }

        protected abstract object FromText(string text);
    }

    internal class HIConverter : TextConverter
    {
        protected override object FromText(string text)
        {
            return new HI { IHINumber = text };
        }
    }

    internal class VeteranCardConverter : TextConverter
    {
        protected override object FromText(string text)
        {
            return new VeteranCard { Code = text };
        }
    }
}
