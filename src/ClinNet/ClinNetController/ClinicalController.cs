using System;
using System.Collections.Generic;
using System.Linq;
using ClinNet.DAL;

namespace ClinNet.ClinNetController
{
    /// <summary>
    /// The clinical records of one patient as at a date.
    /// </summary>
    public class ClinicalController
    {
        public ClinicalController(Guid patientGuid, DateTime date)
        {
            PatientGUID = patientGuid;
            Date = date;
        }

        public Guid PatientGUID { get; private set; }

        public DateTime Date { get; private set; }

        /// <summary>
        /// The patient's live progress notes visited before Date, newest first.
        /// </summary>
        public List<Progress> GetOldProgress()
        {
            using (var model = new ClinicalModel())
            {
                return model.ProgressSet.Where(p => p.PatientGUID == PatientGUID && p.DeletedDate == null && p.VISIT_DATE < Date)
                    .OrderByDescending(p => p.VISIT_DATE).ToList();
            }
        }
    }
}
