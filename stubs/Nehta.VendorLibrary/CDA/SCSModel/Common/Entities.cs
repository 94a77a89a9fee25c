// Stand-in for the NEHTA CDA library's persons, organisations, addresses and identifiers, written from the module's callers.
using System.Collections.Generic;
using Nehta.VendorLibrary.CDA.Common;
using Nehta.VendorLibrary.CDA.Common.Enums;

namespace Nehta.VendorLibrary.CDA.SCSModel.Common
{
    public class Identifier
    {
        public string Root { get; set; }

        public string Extension { get; set; }

        public string AssigningAuthorityName { get; set; }

        /// <summary>Set for IHI, HPI-I and HPI-O identifiers.</summary>
        public HealthIdentifierType? HealthIdentifierType { get; set; }

        /// <summary>The root, or root^extension.</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(Extension) ? Root : Root + "^" + Extension;
        }
    }

    public interface IPersonName
    {
        string FamilyName { get; set; }

        List<string> GivenNames { get; set; }

        List<string> Titles { get; set; }

        List<NameUsage> NameUsages { get; set; }
    }

    internal class PersonName : IPersonName
    {
        public string FamilyName { get; set; }

        public List<string> GivenNames { get; set; }

        public List<string> Titles { get; set; }

        public List<NameUsage> NameUsages { get; set; }
    }

    public class Person
    {
        public List<Identifier> Identifiers { get; set; }

        public List<IPersonName> PersonNames { get; set; }
    }

    public class PersonWithOrganisation : Person
    {
        public Organisation Organisation { get; set; }
    }

    public class SubjectOfCarePerson : Person
    {
        public Gender Gender { get; set; }

        public ISO8601DateTime DateOfBirth { get; set; }

        public bool? DateOfBirthCalculatedFromAge { get; set; }

        public DateAccuracyIndicator DateOfBirthAccuracyIndicator { get; set; }

        public int? Age { get; set; }

        public AgeUnitOfMeasure? AgeUnitOfMeasure { get; set; }

        public ISO8601DateTime DateOfDeath { get; set; }

        public SourceOfDeathNotification? SourceOfDeathNotification { get; set; }

        public IPersonName MothersOriginalFamilyName { get; set; }

        public IndigenousStatus IndigenousStatus { get; set; }
    }

    public class Organisation
    {
        public List<Identifier> Identifiers { get; set; }

        public string Name { get; set; }

        public OrganisationNameUsage? NameUsage { get; set; }
    }

    public class DateAccuracyIndicator
    {
        public DateAccuracyIndicator(bool dayAccurate, bool monthAccurate, bool yearAccurate)
        {
            DayAccurate = dayAccurate;
            MonthAccurate = monthAccurate;
            YearAccurate = yearAccurate;
        }

        public bool DayAccurate { get; set; }

        public bool MonthAccurate { get; set; }

        public bool YearAccurate { get; set; }
    }

    public interface IAddress
    {
        AddressPurpose AddressPurpose { get; set; }

        AustralianAddress AustralianAddress { get; set; }

        AddressAbsentIndicator? AddressAbsentIndicator { get; set; }
    }

    internal class Address : IAddress
    {
        public AddressPurpose AddressPurpose { get; set; }

        public AustralianAddress AustralianAddress { get; set; }

        public AddressAbsentIndicator? AddressAbsentIndicator { get; set; }
    }

    public class AustralianAddress
    {
        public List<string> UnstructuredAddressLines { get; set; }

        public string SuburbTownLocality { get; set; }

        public AustralianState? State { get; set; }

        public string PostCode { get; set; }

        public int? DeliveryPointId { get; set; }
    }

    public class ElectronicCommunicationDetail
    {
        public string Address { get; set; }

        public ElectronicCommunicationMedium Medium { get; set; }

        public ElectronicCommunicationUsage Usage { get; set; }
    }

    public class Entitlement
    {
        public Identifier Id { get; set; }

        public EntitlementType Type { get; set; }
    }
}
