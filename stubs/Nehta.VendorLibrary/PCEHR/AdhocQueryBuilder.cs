// Stand-in for the NEHTA vendor library's FindDocuments query builder, written from the module's
// callers: turns the search filters into the slots of an ebXML stored query.
using System;
using System.Collections.Generic;
using System.Linq;
using Nehta.VendorLibrary.PCEHR.DocumentRegistry;

namespace Nehta.VendorLibrary.PCEHR
{
    public class AdhocQueryBuilder
    {
        internal const string FindDocumentsId = "urn:uuid:14d4debf-8f97-4251-9a74-a90016b0af0d";

        // The document types by the key the search dialog uses: { key, type code (where known), name }.
        static readonly string[][] Types =
        {
            new[] { "1", "", "Advanced Care Directive Custodian Record" },
            new[] { "2", "", "Australian Childhood Immunisation Register" },
            new[] { "3", "", "Australian OrganDonor Register" },
            new[] { "4", "", "Consumer Entered Notes" },
            new[] { "5", "", "Consumer Entered Health Summary" },
            new[] { "6", "18842-5", "Discharge Summary" },
            new[] { "7", "", "Dispense Record" },
            new[] { "8", "34133-9", "Event Summary" },
            new[] { "9", "", "Medicare DVA Benefits Report" },
            new[] { "10", "", "PCEHR Dispense Record" },
            new[] { "11", "", "PCEHR Prescription Record" },
            new[] { "12", "", "Pharmaceutical Benefits Report" },
            new[] { "13", "", "Prescription Request" },
            new[] { "14", "60591-5", "Shared Health Summary" },
            new[] { "15", "51852-2", "Specialist Letter" },
            new[] { "16", "", "ePrescription" },
            new[] { "17", "57133-1", "eReferral" }
        };
        static readonly int[] MedicareTypes = { 2, 3, 9, 12 };
        static readonly int[] PrescriptionAndDispenseTypes = { 7, 10, 11, 13, 16 };
        static readonly int[] ClinicalTypes = { 6, 7, 8, 10, 11, 13, 14, 15, 16, 17 };

        readonly string ihiNumber;
        readonly IList<DocumentStatus> documentStatus;
        readonly bool excludeMedicare;
        readonly bool excludePrescriptionAndDispense;
        readonly bool lastThreeMonths;
        readonly int documentType;
        readonly bool onlyClinical;

        // documentType is the search dialog's type key (0 = all types).
        public AdhocQueryBuilder(string ihiNumber, IList<DocumentStatus> documentStatus, bool excludeMedicareDocuments, bool excludePrescriptionAndDispense,
            bool lastThreeMonthsOnly, int documentType, bool onlyClinicalDocuments)
        {
            this.ihiNumber = ihiNumber;
            this.documentStatus = documentStatus;
            excludeMedicare = excludeMedicareDocuments;
            this.excludePrescriptionAndDispense = excludePrescriptionAndDispense;
            lastThreeMonths = lastThreeMonthsOnly;
            this.documentType = documentType;
            onlyClinical = onlyClinicalDocuments;
        }

        public AdhocQueryRequest BuildRequest()
        {
            List<SlotType1> slots = new List<SlotType1> { Slot("$XDSDocumentEntryPatientId", "'" + ihiNumber + "^^^&1.2.36.1.2001.1003.0&ISO'") };
            IEnumerable<DocumentStatus> statuses = documentStatus == null || documentStatus.Count == 0 ? new[] { DocumentStatus.approved } : documentStatus;
            slots.Add(Slot("$XDSDocumentEntryStatus", List(statuses.Select(s => DocumentEntry.StatusUrn + char.ToUpper(s.ToString()[0]) + s.ToString().Substring(1)))));
            if (documentType != 0 || onlyClinical || excludeMedicare || excludePrescriptionAndDispense)
            {
                IEnumerable<int> keys = documentType != 0 ? new[] { documentType } : Types.Select(t => int.Parse(t[0]));
                if (onlyClinical)
                    keys = keys.Intersect(ClinicalTypes);
                if (excludeMedicare)
                    keys = keys.Except(MedicareTypes);
                if (excludePrescriptionAndDispense)
                    keys = keys.Except(PrescriptionAndDispenseTypes);
                slots.Add(Slot("$XDSDocumentEntryTypeCode", List(Types.Where(t => keys.Contains(int.Parse(t[0]))).Select(t => t[1] + "^" + t[2]))));
            }
            if (lastThreeMonths)
                slots.Add(Slot("$XDSDocumentEntryCreationTimeFrom", DateTime.UtcNow.AddMonths(-3).ToString("yyyyMMddHHmmss")));
            return new AdhocQueryRequest { AdhocQuery = new AdhocQueryType { id = FindDocumentsId, Slot = slots.ToArray() } };
        }

        // The search dialog's name of a known type code, or empty.
        internal static string TypeName(string typeCode)
        {
            string[] type = Types.FirstOrDefault(t => t[1].Length > 0 && t[1] == typeCode);
            return type == null ? string.Empty : type[2];
        }

        static string List(IEnumerable<string> values)
        {
            return "(" + string.Join(",", values.Select(v => "'" + v + "'")) + ")";
        }

        static SlotType1 Slot(string name, string value)
        {
            return new SlotType1 { name = name, ValueList = new ValueListType { Value = new[] { value } } };
        }
    }
}
