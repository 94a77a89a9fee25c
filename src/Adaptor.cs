/*
 * Two plain data holders with no logic beyond one reset method. One gathers a patient's clinical
 * sections, notes and identifiers for a document to be sent. The other gathers patient,
 * representative, staff, consent and contact details for a registration request. Code outside
 * these classes fills and reads them through public setters.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Windows.Forms;
using Talmevik.Common;
using Talmevik.EFExtension;
using ClinNet.DAL;
using Talmevik.Core.Dal;
using TXTextControl;
// ReSharper disable InconsistentNaming

namespace PCEHR.Adaptor
{
    /// <summary>
    /// Most clinical lists have a matching note property (pathology has none), so a section can
    /// hold items, a note, both or neither.
    /// </summary>
    public class SendDocument 
    {
        public List<Reaction> Reactions { get; set; }

        public List<Prescription> Prescriptions { get; set; }

        public List<Pathology> Pathologys { get; set; }

        public List<Immunisation> Immunisations { get; set; }

        /// <summary>
        /// Diagnoses, procedures and general histories all use the History type, so only the
        /// property a record sits in tells them apart.
        /// </summary>
        public List<History> Diagnosiss { get; set; }

        public List<History> Procedure { get; set; }

        public List<History> Histories { get; set; }

        public string PreviousVersionNumber { get; set; }

        public DateTime SupersedeStartTime { get; set; }

        public string SetID { get; set; }

        public Patient Patient { get; set; }

        public Staff Staff { get; set; }

        public string HPIO { get; set; }
        public string ReactionNote { get; set; }    //过敏反应note

        public string ProcedureNote { get; set; }   //过往史note

        public string DiagnosisNote { get; set; }   //诊断note

        public string MedicalHistoryNote { get; set; }  //病史note

        public string PrescriptionNote { get; set; }    //处方note

        public string ImmunisationNote { get; set; }    //免疫接种note

        public DateTime VisitDate { get; set; } 

        public string ClinicalSynopsis { get; set; }

        public List<Tuple<int, int>> BoldItemIndexs { get; set; }   //需要加粗部分（过敏，诊断，病史）

        /// <summary>
        /// Resets only the clinical content: lists become null, and notes and synopsis become empty
        /// strings, so readers after a reset must expect null lists. Patient, Staff, HPIO, SetID,
        /// version, supersede time, visit date and BoldItemIndexs keep their values, so the same
        /// context can be reused for new content.
        /// </summary>
        public void ClearData()
        {
            Reactions = null;
            Prescriptions = null;
            Pathologys = null;
            Immunisations = null;
            Diagnosiss = null;
            Procedure = null;
            Histories = null;
            ReactionNote = string.Empty;
            ProcedureNote = string.Empty;
            DiagnosisNote = string.Empty;
            MedicalHistoryNote = string.Empty;
            PrescriptionNote = string.Empty;
            ImmunisationNote = string.Empty;
            ClinicalSynopsis = string.Empty;
        }
    }

    public class PcehrRegistrationInfo
    {
        public Patient Patient { get; set; }

        /// <summary>
        /// The authorised representative is held as a Patient, so it has the same fields as the
        /// patient being registered.
        /// </summary>
        public Patient AuthorisedRepresentative { get; set; }

        public Staff Staff { get; set; }

        public string HPIO { get; set; }

        public string OrganizationName { get; set; }

        public string SignedConsentFormFilePath { get; set; }

        /// <summary>
        /// All six status properties share one assertions-document type.
        /// </summary>
        public Nehta.VendorLibrary.PCEHR.RegisterPCEHR.registerPCEHRAssertionsDocument MBSStatus { get; set; }

        public Nehta.VendorLibrary.PCEHR.RegisterPCEHR.registerPCEHRAssertionsDocument PastMBSStatus { get; set; }

        public Nehta.VendorLibrary.PCEHR.RegisterPCEHR.registerPCEHRAssertionsDocument  PBSStatus { get; set; }

        public Nehta.VendorLibrary.PCEHR.RegisterPCEHR.registerPCEHRAssertionsDocument PastPBSStatus { get; set; }

        public Nehta.VendorLibrary.PCEHR.RegisterPCEHR.registerPCEHRAssertionsDocument AODRStatus { get; set; }

        public Nehta.VendorLibrary.PCEHR.RegisterPCEHR.registerPCEHRAssertionsDocument ACIRStatus { get; set; }

        public string IndigenousStatus { get; set; }

        public string ResponseType { get; set; }

        public string ResponseMethod { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public bool IsParentalDeclaration { get; set; }

        public bool isParentalAssertion { get; set; }
    }
}
