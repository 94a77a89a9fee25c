namespace Talmevik.Core.Dal
{
    public class Address
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Suburb { get; set; }

        public string State { get; set; }

        public string Postcode { get; set; }

        /// <summary>The two address lines joined with ", " (an empty second line is left out).</summary>
        public string StreetAddress
        {
            get { return string.IsNullOrWhiteSpace(Address2) ? Address1 : string.Format("{0}, {1}", Address1, Address2); }
        }
    }

    /// <summary>
    /// A practice location.
    /// </summary>
    public class Location
    {
        public BusinessAddress BusinessAddress { get; set; }
    }

    public class BusinessAddress
    {
        /// <summary>The practice's name.</summary>
        public string Branch { get; set; }

        public string StreetAddress { get; set; }

        public string Suburb { get; set; }

        public string State { get; set; }

        public string Postcode { get; set; }

        public string WorkPhone { get; set; }
    }
}
