/*
 * Loads the drug content from the clinic data file into in-memory lists the first time Instance is
 * read, and keeps it for the rest of the process. Lookups by drug number return the first match or
 * null. Lookups by name return every entry whose name matches one of the given names whole, after
 * trimming and ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.Core.Dal;

namespace ClinNet.Content.DAL.BLL
{
    /// <summary>
    /// The drug content of the data file (DrugInfo, Recipe, DrugOtherInfo, Molecule and
    /// SubstanceClass records), read on first use. Names are matched whole, ignoring case.
    /// </summary>
    public class CommonContentList
    {
        private static CommonContentList _instance;
        private readonly List<DrugInfo> _drugs;
        private readonly List<DrugOtherInfo> _drugOthers;
        private readonly List<Molecule> _molecules;
        private readonly List<SubstanceClass> _substanceClasses;

        private CommonContentList()
        {
            // The file is opened once and shared by all five reads.
            var file = ClinicDataStore.Open();
            _drugs = ClinicDataStore.Read<DrugInfo>(file);
            _drugOthers = ClinicDataStore.Read<DrugOtherInfo>(file);
            _molecules = ClinicDataStore.Read<Molecule>(file);
            _substanceClasses = ClinicDataStore.Read<SubstanceClass>(file);
            // Recipes are read from the "Recipe" records and are built as DrugInfo objects.
            Recipes = ClinicDataStore.Read<IDrugInfo>(file, "Recipe", typeof(DrugInfo));
        }

        public static CommonContentList Instance
        {
            // Built on first use; every later read returns the same lists.
            get { return _instance ?? (_instance = new CommonContentList()); }
        }

        /// <summary>The practice's own preparations, outside the drug list.</summary>
        public List<IDrugInfo> Recipes { get; private set; }

        public IDrugInfo GetDrugInfoByKey(int drugNo)
        {
            return _drugs.FirstOrDefault(d => d.DRUG_NO == drugNo);
        }

        public DrugOtherInfo GetDrugOtherByKey(int drugNo)
        {
            return _drugOthers.FirstOrDefault(d => d.DRUG_NO == drugNo);
        }

        /// <summary>The products whose trade name is one of the names.</summary>
        public List<IDrugInfo> GetDrugsInfoByName(IEnumerable<string> names)
        {
            return _drugs.Where(d => IsOneOf(d.TRADE_NAME, names)).Cast<IDrugInfo>().ToList();
        }

        public List<Molecule> GetModecules(IEnumerable<string> names)
        {
            return _molecules.Where(m => IsOneOf(m.Name, names)).ToList();
        }

        public List<SubstanceClass> GetSubstanceClasses(IEnumerable<string> names)
        {
            return _substanceClasses.Where(c => IsOneOf(c.Name, names)).ToList();
        }

        private static bool IsOneOf(string name, IEnumerable<string> names)
        {
            // " Panadol " matches "PANADOL", but "Pana" does not. Null entries on either side
            // never match, and an empty names list matches nothing.
            return name != null && names.Any(n => n != null && string.Equals(n.Trim(), name.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
