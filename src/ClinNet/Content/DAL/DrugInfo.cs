namespace ClinNet.Content.DAL
{
    /// <summary>
    /// A product of the drug list.
    /// </summary>
    public interface IDrugInfo
    {
        int DRUG_NO { get; }

        string TRADE_NAME { get; }

        string GENERIC { get; }

        string STRENGTH { get; }

        string FORM { get; }

        string PACK_SIZE { get; }

        /// <summary>"PBS", "RB" (restricted), "RPBS", "RPBS AUTH", or a "$" (private) type.</summary>
        string PBS_TYPE { get; }

        /// <summary>The PBS item code.</summary>
        string PBS { get; }

        /// <summary>"Y" when the product is on the veterans' schedule.</summary>
        string RPBS { get; }

        /// <summary>The poisons schedule, for example "4" or "8".</summary>
        string SCHEDULE { get; }
    }

    public class DrugInfo : IDrugInfo
    {
        public int DRUG_NO { get; set; }

        public string TRADE_NAME { get; set; }

        public string GENERIC { get; set; }

        public string STRENGTH { get; set; }

        public string FORM { get; set; }

        public string PACK_SIZE { get; set; }

        public string PBS_TYPE { get; set; }

        public string PBS { get; set; }

        public string RPBS { get; set; }

        public string SCHEDULE { get; set; }
    }

    /// <summary>
    /// A product's PBS catalogue numbers (its code is PRODCODE * 10000 + FORMCODE * 100 + PACKCODE).
    /// </summary>
    public class DrugOtherInfo
    {
        public int DRUG_NO { get; set; }

        public int PRODCODE { get; set; }

        public int FORMCODE { get; set; }

        public int PACKCODE { get; set; }
    }

    public class Molecule
    {
        public string Name { get; set; }
    }

    public class SubstanceClass
    {
        public string Name { get; set; }
    }
}
