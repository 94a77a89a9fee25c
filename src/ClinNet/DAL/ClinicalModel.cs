/*
 * Reads all seven clinical record types from the data file each time a model is constructed, and
 * wraps each list in a StoreQuery for LINQ queries. Dispose does nothing and exists so that
 * callers can hold a model in a using block.
 */
using System;
using Talmevik.Core.Dal;
using Talmevik.EFExtension;

namespace ClinNet.DAL
{
    /// <summary>
    /// The clinical records of the data file, read when the model is made.
    /// </summary>
    public class ClinicalModel : IDisposable
    {
        public ClinicalModel()
        {
            // One open file serves every read below, so all seven sets come from the same open.
            var file = ClinicDataStore.Open();
            HistorySet = new StoreQuery<History>(ClinicDataStore.Read<History>(file));
            ReactionSet = new StoreQuery<Reaction>(ClinicDataStore.Read<Reaction>(file));
            PathologySet = new StoreQuery<Pathology>(ClinicDataStore.Read<Pathology>(file));
            ImmunisationSet = new StoreQuery<Immunisation>(ClinicDataStore.Read<Immunisation>(file));
            RxSet = new StoreQuery<Rx>(ClinicDataStore.Read<Rx>(file));
            ProgressSet = new StoreQuery<Progress>(ClinicDataStore.Read<Progress>(file));
            ProgressDatas = new StoreQuery<ProgressData>(ClinicDataStore.Read<ProgressData>(file));
        }

        public StoreQuery<History> HistorySet { get; private set; }

        public StoreQuery<Reaction> ReactionSet { get; private set; }

        public StoreQuery<Pathology> PathologySet { get; private set; }

        public StoreQuery<Immunisation> ImmunisationSet { get; private set; }

        public StoreQuery<Rx> RxSet { get; private set; }

        public StoreQuery<Progress> ProgressSet { get; private set; }

        public StoreQuery<ProgressData> ProgressDatas { get; private set; }

        /// <summary>
        /// Nothing is released; after Dispose the sets can still be read.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
