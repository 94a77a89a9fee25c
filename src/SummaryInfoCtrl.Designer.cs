namespace PCEHR.Adaptor
{
    partial class SummaryInfoCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("History", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("YEAR_TRANSPIRED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MONTH_TRANSPIRED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONDITION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HISTORY_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIDE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTIVE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONFIDENTIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMMARY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DoctorGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HISTORYGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoSignificantPMH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Coded");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomSide");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RtfSumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SelInfo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LogToProgressNote");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("History", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("YEAR_TRANSPIRED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MONTH_TRANSPIRED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONDITION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HISTORY_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIDE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTIVE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONFIDENTIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMMARY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DoctorGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HISTORYGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoSignificantPMH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Coded");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomSide");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RtfSumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SelInfo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LogToProgressNote");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("History", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("YEAR_TRANSPIRED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MONTH_TRANSPIRED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONDITION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HISTORY_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIDE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTIVE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONFIDENTIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMMARY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DoctorGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HISTORYGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoSignificantPMH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Coded");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomSide");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RtfSumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SelInfo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LogToProgressNote");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Pathology", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQUEST_NO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQUEST_BY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQUEST_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQUESTED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPORT_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LAB_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COLLECTION_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEST_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SPECIMEN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REPORT_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LAB_NORMAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FINISHED_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONFIDENTIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED_BY_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED_BY_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn120 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTATION_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn121 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTIFIED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn122 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PRINTED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn123 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LAB_SERVICE_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn124 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PATIENT_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn125 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn126 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GENDER_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn127 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADDRESS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUBURB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn129 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POSTCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn130 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MEDICARE_NO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn131 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHART_NO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn132 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LINK_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn133 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEST_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn134 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEST_NO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn135 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LAB_REFERENCE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn136 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENT_BY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn137 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRANSPORT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn138 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn139 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn140 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn141 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LAB_PATIENTID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn142 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn143 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED_BYGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn144 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PATHOLOGYGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn145 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn146 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn147 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn148 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn149 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn150 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NotifiedBy");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OldPathologyGuid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnAssign");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompletedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompletedGuid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PathologyATOMs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NotifiedByName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompletedBy");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DoctorID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RtfSumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn165 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SelInfo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn167 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REPORT_HEAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn168 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REPORT_TEXT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn169 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PathologyATOMs", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn170 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RESULT_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn171 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PATH_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn172 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LOINC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn173 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEST_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn174 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RESULT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn175 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UNITS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn176 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NORMAL_RANGE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn177 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ABNORMAL_FLAGS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn178 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn179 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn180 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn181 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PATHOLOGYGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn182 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PATHOLOGY_ATOMGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn183 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn184 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn185 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn186 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pathology");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Immunisation", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn187 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATETIME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn188 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PRINTED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn189 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn190 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BATCH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn191 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SEQUENCE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn192 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GIVEN_HERE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn193 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONSENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn194 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SITE_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn195 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRUG_NO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn196 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn197 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CAN_CLAIM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn198 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HIC_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn199 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTERNAL_AGE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn200 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTERNAL_IMM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn201 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HIC_DOCTOR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn202 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn203 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn204 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn205 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn206 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DoctorGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn207 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMMUNISATIONGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn208 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn209 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn210 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn211 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConsentProvider");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn212 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PracnetImmunisationGuid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn213 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProviderGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn214 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImmunisingProviderGuid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn215 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateOfImmunisation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn216 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Consented");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn217 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn218 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn219 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn220 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RtfSumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn221 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn222 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Reaction", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn223 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ITEM", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn224 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn225 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SEVERITY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn226 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn227 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn228 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn229 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DoctorGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn230 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REACTIONGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn231 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn232 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn233 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn234 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientClinical");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn235 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Prescription", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn236 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRUG_NO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn237 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SCRIPT_NO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn238 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AUTHORITY_NO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn239 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APPROVAL_NO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn240 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SCRIPT_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn241 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ITEM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn242 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STRENGTH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn243 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOSE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn244 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FREQUENCY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn245 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INSTRUCTIONS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn246 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QUANTITY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn247 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REPEATS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn248 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GENERIC_SUBSTITUTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn249 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REASON");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn250 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REASON_AUTHORITY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn251 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REASON_DELETION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn252 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BMMS_MFR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn253 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BMMS_MIR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn254 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DURATION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn255 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REPEAT_INTERVAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn256 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SCRIPT_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn257 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OTHER_INFO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn258 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SOURCE_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn259 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn260 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Regulation_24");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn261 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HistoricalPatientId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn262 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HistoricalPractitionerId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn263 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn264 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn265 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn266 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn267 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DoctorGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn268 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PRESCRIPTIONGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn269 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn270 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UpdatedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn271 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeletedGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn272 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CTGCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn273 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Barcode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn274 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NPDR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn275 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Generic");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn276 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn277 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn278 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn279 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RtfSumary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn280 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn281 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FrequencyDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn282 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstructionDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn283 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            this.grpMedicalHistory = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.grdProcedure = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.procedureBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.grdDiagnosis = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.diagnosisBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.historyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnlMedicalHistory = new System.Windows.Forms.Panel();
            this.cboMedicalHistory = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.grpPathology = new System.Windows.Forms.GroupBox();
            this.grdPathology = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pathologyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnlInvestigation = new System.Windows.Forms.Panel();
            this.grpImmunisation = new System.Windows.Forms.GroupBox();
            this.grdImmunisation = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.immunisationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnlImmunisation = new System.Windows.Forms.Panel();
            this.cboImmunisation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.grpAdverseReactions = new System.Windows.Forms.GroupBox();
            this.grdReaction = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.reactionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnlReaction = new System.Windows.Forms.Panel();
            this.cboReactionsReason = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.grpMedication = new System.Windows.Forms.GroupBox();
            this.grdMedication = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.prescriptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnlMedication = new System.Windows.Forms.Panel();
            this.cboMedications = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.grpClinicalSynopsis = new System.Windows.Forms.GroupBox();
            this.txtClinicalSynopsis = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnImportProgress = new System.Windows.Forms.Button();
            this.patientBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grpMedicalHistory.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProcedure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.procedureBindingSource)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDiagnosis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).BeginInit();
            this.pnlMedicalHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalHistory)).BeginInit();
            this.grpPathology.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPathology)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pathologyBindingSource)).BeginInit();
            this.grpImmunisation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdImmunisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.immunisationBindingSource)).BeginInit();
            this.pnlImmunisation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboImmunisation)).BeginInit();
            this.grpAdverseReactions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reactionBindingSource)).BeginInit();
            this.pnlReaction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboReactionsReason)).BeginInit();
            this.grpMedication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMedication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prescriptionBindingSource)).BeginInit();
            this.pnlMedication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedications)).BeginInit();
            this.grpClinicalSynopsis.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.patientBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMedicalHistory
            // 
            this.grpMedicalHistory.Controls.Add(this.groupBox6);
            this.grpMedicalHistory.Controls.Add(this.groupBox5);
            this.grpMedicalHistory.Controls.Add(this.groupBox1);
            this.grpMedicalHistory.Controls.Add(this.pnlMedicalHistory);
            this.grpMedicalHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMedicalHistory.Location = new System.Drawing.Point(0, 595);
            this.grpMedicalHistory.Name = "grpMedicalHistory";
            this.grpMedicalHistory.Size = new System.Drawing.Size(1208, 426);
            this.grpMedicalHistory.TabIndex = 10;
            this.grpMedicalHistory.TabStop = false;
            this.grpMedicalHistory.Text = "Medical history";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.grdProcedure);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(114, 299);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(1091, 124);
            this.groupBox6.TabIndex = 14;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Procedure";
            // 
            // grdProcedure
            // 
            this.grdProcedure.DataSource = this.procedureBindingSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdProcedure.DisplayLayout.Appearance = appearance1;
            this.grdProcedure.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 349;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 9;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn13.Header.VisiblePosition = 10;
            ultraGridColumn13.Width = 242;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn15.Header.VisiblePosition = 6;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn16.Header.VisiblePosition = 7;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn19.Header.VisiblePosition = 8;
            ultraGridColumn20.Header.VisiblePosition = 11;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 12;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 13;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.VisiblePosition = 14;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 15;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 16;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 17;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 18;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.VisiblePosition = 19;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.Header.VisiblePosition = 20;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn31.Header.VisiblePosition = 21;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn32.Header.VisiblePosition = 22;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.VisiblePosition = 23;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn34.Header.Caption = "DATE";
            ultraGridColumn34.Header.VisiblePosition = 3;
            ultraGridColumn34.Width = 76;
            ultraGridColumn35.Header.VisiblePosition = 24;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn37.Header.VisiblePosition = 25;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn39.Header.VisiblePosition = 26;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.VisiblePosition = 27;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn42.Header.VisiblePosition = 28;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn43.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn43.DataType = typeof(bool);
            ultraGridColumn43.Header.Caption = "";
            ultraGridColumn43.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn43.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn43.Header.VisiblePosition = 0;
            ultraGridColumn43.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn8,
            ultraGridColumn13,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn37,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn42,
            ultraGridColumn43});
            this.grdProcedure.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdProcedure.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdProcedure.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.grdProcedure.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdProcedure.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.grdProcedure.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdProcedure.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdProcedure.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.grdProcedure.DisplayLayout.MaxColScrollRegions = 1;
            this.grdProcedure.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdProcedure.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdProcedure.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grdProcedure.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdProcedure.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdProcedure.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdProcedure.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.grdProcedure.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdProcedure.DisplayLayout.Override.CellAppearance = appearance8;
            this.grdProcedure.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdProcedure.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.grdProcedure.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.grdProcedure.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.grdProcedure.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdProcedure.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.grdProcedure.DisplayLayout.Override.RowAppearance = appearance11;
            this.grdProcedure.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdProcedure.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.grdProcedure.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdProcedure.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdProcedure.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdProcedure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProcedure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdProcedure.Location = new System.Drawing.Point(3, 16);
            this.grdProcedure.Name = "grdProcedure";
            this.grdProcedure.Size = new System.Drawing.Size(1085, 105);
            this.grdProcedure.TabIndex = 2;
            this.grdProcedure.Text = "grdAdverseReactions";
            this.grdProcedure.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdProcedure_InitializeRow);
            this.grdProcedure.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdProcedure_CellChange);
            this.grdProcedure.AfterHeaderCheckStateChanged += new Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventHandler(this.grdProcedure_AfterHeaderCheckStateChanged);
            // 
            // procedureBindingSource
            // 
            this.procedureBindingSource.DataSource = typeof(ClinNet.DAL.History);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.grdDiagnosis);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(114, 152);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(1091, 147);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Problem/Diagnosis";
            // 
            // grdDiagnosis
            // 
            this.grdDiagnosis.DataSource = this.diagnosisBindingSource;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdDiagnosis.DisplayLayout.Appearance = appearance13;
            this.grdDiagnosis.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn44.Header.VisiblePosition = 1;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn45.Header.VisiblePosition = 3;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn46.Header.VisiblePosition = 4;
            ultraGridColumn46.Width = 346;
            ultraGridColumn47.Header.VisiblePosition = 8;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn48.Header.VisiblePosition = 9;
            ultraGridColumn49.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn49.Header.VisiblePosition = 10;
            ultraGridColumn49.Width = 241;
            ultraGridColumn50.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn50.Header.VisiblePosition = 5;
            ultraGridColumn51.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn51.Header.VisiblePosition = 6;
            ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn52.Header.VisiblePosition = 7;
            ultraGridColumn53.Header.VisiblePosition = 11;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn54.Header.VisiblePosition = 12;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn55.Header.VisiblePosition = 13;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn56.Header.VisiblePosition = 14;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn57.Header.VisiblePosition = 15;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn58.Header.VisiblePosition = 16;
            ultraGridColumn58.Hidden = true;
            ultraGridColumn59.Header.VisiblePosition = 17;
            ultraGridColumn59.Hidden = true;
            ultraGridColumn60.Header.VisiblePosition = 18;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn61.Header.VisiblePosition = 19;
            ultraGridColumn61.Hidden = true;
            ultraGridColumn62.Header.VisiblePosition = 20;
            ultraGridColumn62.Hidden = true;
            ultraGridColumn63.Header.VisiblePosition = 21;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn64.Header.VisiblePosition = 22;
            ultraGridColumn64.Hidden = true;
            ultraGridColumn65.Header.VisiblePosition = 23;
            ultraGridColumn65.Hidden = true;
            ultraGridColumn66.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn66.Header.Caption = "DATE";
            ultraGridColumn66.Header.VisiblePosition = 2;
            ultraGridColumn66.Width = 76;
            ultraGridColumn67.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn67.Header.VisiblePosition = 24;
            ultraGridColumn67.Hidden = true;
            ultraGridColumn68.Header.VisiblePosition = 25;
            ultraGridColumn68.Hidden = true;
            ultraGridColumn69.Header.VisiblePosition = 26;
            ultraGridColumn69.Hidden = true;
            ultraGridColumn70.Header.VisiblePosition = 27;
            ultraGridColumn70.Hidden = true;
            ultraGridColumn71.Header.VisiblePosition = 28;
            ultraGridColumn71.Hidden = true;
            ultraGridColumn72.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn72.DataType = typeof(bool);
            ultraGridColumn72.Header.Caption = "";
            ultraGridColumn72.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn72.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn72.Header.VisiblePosition = 0;
            ultraGridColumn72.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn72});
            this.grdDiagnosis.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdDiagnosis.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdDiagnosis.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.grdDiagnosis.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdDiagnosis.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.grdDiagnosis.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdDiagnosis.DisplayLayout.GroupByBox.Hidden = true;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdDiagnosis.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.grdDiagnosis.DisplayLayout.MaxColScrollRegions = 1;
            this.grdDiagnosis.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdDiagnosis.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdDiagnosis.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.grdDiagnosis.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdDiagnosis.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDiagnosis.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdDiagnosis.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.grdDiagnosis.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdDiagnosis.DisplayLayout.Override.CellAppearance = appearance20;
            this.grdDiagnosis.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdDiagnosis.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.grdDiagnosis.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.grdDiagnosis.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.grdDiagnosis.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDiagnosis.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.grdDiagnosis.DisplayLayout.Override.RowAppearance = appearance23;
            this.grdDiagnosis.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdDiagnosis.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.grdDiagnosis.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdDiagnosis.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdDiagnosis.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdDiagnosis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDiagnosis.Location = new System.Drawing.Point(3, 16);
            this.grdDiagnosis.Name = "grdDiagnosis";
            this.grdDiagnosis.Size = new System.Drawing.Size(1085, 128);
            this.grdDiagnosis.TabIndex = 2;
            this.grdDiagnosis.Text = "grdAdverseReactions";
            this.grdDiagnosis.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdHistory_InitializeRow);
            this.grdDiagnosis.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDiagnosis_CellChange);
            this.grdDiagnosis.AfterHeaderCheckStateChanged += new Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventHandler(this.grdDiagnosis_AfterHeaderCheckStateChanged);
            // 
            // diagnosisBindingSource
            // 
            this.diagnosisBindingSource.DataSource = typeof(ClinNet.DAL.History);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdHistory);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(114, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1091, 136);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Other Medical Histories";
            // 
            // grdHistory
            // 
            this.grdHistory.DataSource = this.historyBindingSource;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdHistory.DisplayLayout.Appearance = appearance25;
            this.grdHistory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn73.Header.VisiblePosition = 1;
            ultraGridColumn73.Hidden = true;
            ultraGridColumn74.Header.VisiblePosition = 7;
            ultraGridColumn74.Hidden = true;
            ultraGridColumn75.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn75.Header.VisiblePosition = 3;
            ultraGridColumn75.Width = 347;
            ultraGridColumn76.Header.VisiblePosition = 8;
            ultraGridColumn76.Hidden = true;
            ultraGridColumn77.Header.VisiblePosition = 9;
            ultraGridColumn78.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn78.Header.VisiblePosition = 10;
            ultraGridColumn78.Width = 242;
            ultraGridColumn79.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn79.Header.VisiblePosition = 4;
            ultraGridColumn80.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn80.Header.VisiblePosition = 5;
            ultraGridColumn81.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn81.Header.VisiblePosition = 6;
            ultraGridColumn82.Header.VisiblePosition = 11;
            ultraGridColumn82.Hidden = true;
            ultraGridColumn83.Header.VisiblePosition = 12;
            ultraGridColumn83.Hidden = true;
            ultraGridColumn84.Header.VisiblePosition = 13;
            ultraGridColumn84.Hidden = true;
            ultraGridColumn85.Header.VisiblePosition = 14;
            ultraGridColumn85.Hidden = true;
            ultraGridColumn86.Header.VisiblePosition = 15;
            ultraGridColumn86.Hidden = true;
            ultraGridColumn87.Header.VisiblePosition = 16;
            ultraGridColumn87.Hidden = true;
            ultraGridColumn88.Header.VisiblePosition = 17;
            ultraGridColumn88.Hidden = true;
            ultraGridColumn89.Header.VisiblePosition = 18;
            ultraGridColumn89.Hidden = true;
            ultraGridColumn90.Header.VisiblePosition = 19;
            ultraGridColumn90.Hidden = true;
            ultraGridColumn91.Header.VisiblePosition = 20;
            ultraGridColumn91.Hidden = true;
            ultraGridColumn92.Header.VisiblePosition = 21;
            ultraGridColumn92.Hidden = true;
            ultraGridColumn93.Header.VisiblePosition = 22;
            ultraGridColumn93.Hidden = true;
            ultraGridColumn94.Header.VisiblePosition = 23;
            ultraGridColumn94.Hidden = true;
            ultraGridColumn95.Header.Caption = "DATE";
            ultraGridColumn95.Header.VisiblePosition = 2;
            ultraGridColumn95.Width = 73;
            ultraGridColumn96.Header.VisiblePosition = 24;
            ultraGridColumn96.Hidden = true;
            ultraGridColumn97.Header.VisiblePosition = 25;
            ultraGridColumn97.Hidden = true;
            ultraGridColumn98.Header.VisiblePosition = 26;
            ultraGridColumn98.Hidden = true;
            ultraGridColumn99.Header.VisiblePosition = 27;
            ultraGridColumn99.Hidden = true;
            ultraGridColumn100.Header.VisiblePosition = 28;
            ultraGridColumn100.Hidden = true;
            ultraGridColumn101.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn101.DataType = typeof(bool);
            ultraGridColumn101.Header.Caption = "";
            ultraGridColumn101.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn101.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn101.Header.VisiblePosition = 0;
            ultraGridColumn101.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92,
            ultraGridColumn93,
            ultraGridColumn94,
            ultraGridColumn95,
            ultraGridColumn96,
            ultraGridColumn97,
            ultraGridColumn98,
            ultraGridColumn99,
            ultraGridColumn100,
            ultraGridColumn101});
            this.grdHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.grdHistory.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdHistory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.grdHistory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdHistory.DisplayLayout.GroupByBox.Hidden = true;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdHistory.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.grdHistory.DisplayLayout.MaxColScrollRegions = 1;
            this.grdHistory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdHistory.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdHistory.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.grdHistory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdHistory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdHistory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.grdHistory.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdHistory.DisplayLayout.Override.CellAppearance = appearance32;
            this.grdHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdHistory.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.grdHistory.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.grdHistory.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.grdHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdHistory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.grdHistory.DisplayLayout.Override.RowAppearance = appearance35;
            this.grdHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdHistory.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.grdHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdHistory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdHistory.Location = new System.Drawing.Point(3, 16);
            this.grdHistory.Name = "grdHistory";
            this.grdHistory.Size = new System.Drawing.Size(1085, 117);
            this.grdHistory.TabIndex = 4;
            this.grdHistory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdHistory_InitializeRow);
            this.grdHistory.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdHistory_CellChange);
            this.grdHistory.AfterHeaderCheckStateChanged += new Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventHandler(this.grdHistory_AfterHeaderCheckStateChanged);
            // 
            // historyBindingSource
            // 
            this.historyBindingSource.DataSource = typeof(ClinNet.DAL.History);
            // 
            // pnlMedicalHistory
            // 
            this.pnlMedicalHistory.Controls.Add(this.cboMedicalHistory);
            this.pnlMedicalHistory.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMedicalHistory.Location = new System.Drawing.Point(3, 16);
            this.pnlMedicalHistory.Name = "pnlMedicalHistory";
            this.pnlMedicalHistory.Size = new System.Drawing.Size(111, 407);
            this.pnlMedicalHistory.TabIndex = 4;
            // 
            // cboMedicalHistory
            // 
            this.cboMedicalHistory.DisplayMember = "Value";
            this.cboMedicalHistory.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cboMedicalHistory.Location = new System.Drawing.Point(4, 5);
            this.cboMedicalHistory.Name = "cboMedicalHistory";
            this.cboMedicalHistory.Size = new System.Drawing.Size(104, 21);
            this.cboMedicalHistory.TabIndex = 1;
            this.cboMedicalHistory.ValueMember = "Key";
            // 
            // grpPathology
            // 
            this.grpPathology.Controls.Add(this.grdPathology);
            this.grpPathology.Controls.Add(this.pnlInvestigation);
            this.grpPathology.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPathology.Location = new System.Drawing.Point(0, 483);
            this.grpPathology.Name = "grpPathology";
            this.grpPathology.Size = new System.Drawing.Size(1208, 112);
            this.grpPathology.TabIndex = 11;
            this.grpPathology.TabStop = false;
            this.grpPathology.Text = "Diagnostic Investigations";
            // 
            // grdPathology
            // 
            this.grdPathology.DataSource = this.pathologyBindingSource;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdPathology.DisplayLayout.Appearance = appearance37;
            this.grdPathology.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn102.Header.VisiblePosition = 1;
            ultraGridColumn102.Hidden = true;
            ultraGridColumn103.Header.VisiblePosition = 3;
            ultraGridColumn103.Hidden = true;
            ultraGridColumn104.Header.VisiblePosition = 4;
            ultraGridColumn104.Hidden = true;
            ultraGridColumn105.Header.VisiblePosition = 5;
            ultraGridColumn105.Hidden = true;
            ultraGridColumn106.Header.VisiblePosition = 6;
            ultraGridColumn106.Hidden = true;
            ultraGridColumn107.Header.VisiblePosition = 7;
            ultraGridColumn107.Hidden = true;
            ultraGridColumn108.Header.VisiblePosition = 8;
            ultraGridColumn108.Hidden = true;
            ultraGridColumn109.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn109.Header.VisiblePosition = 10;
            ultraGridColumn109.Width = 349;
            ultraGridColumn110.Header.VisiblePosition = 11;
            ultraGridColumn110.Hidden = true;
            ultraGridColumn111.Header.VisiblePosition = 12;
            ultraGridColumn111.Hidden = true;
            ultraGridColumn112.Header.VisiblePosition = 13;
            ultraGridColumn112.Hidden = true;
            ultraGridColumn113.Header.VisiblePosition = 14;
            ultraGridColumn113.Hidden = true;
            ultraGridColumn114.Header.VisiblePosition = 15;
            ultraGridColumn114.Hidden = true;
            ultraGridColumn115.Header.VisiblePosition = 16;
            ultraGridColumn115.Hidden = true;
            ultraGridColumn116.Header.VisiblePosition = 17;
            ultraGridColumn116.Hidden = true;
            ultraGridColumn117.Header.VisiblePosition = 18;
            ultraGridColumn117.Hidden = true;
            ultraGridColumn118.Header.VisiblePosition = 19;
            ultraGridColumn118.Hidden = true;
            ultraGridColumn119.Header.VisiblePosition = 20;
            ultraGridColumn119.Hidden = true;
            ultraGridColumn120.Header.VisiblePosition = 21;
            ultraGridColumn120.Hidden = true;
            ultraGridColumn121.Header.VisiblePosition = 22;
            ultraGridColumn121.Hidden = true;
            ultraGridColumn122.Header.VisiblePosition = 23;
            ultraGridColumn122.Hidden = true;
            ultraGridColumn123.Header.VisiblePosition = 24;
            ultraGridColumn123.Hidden = true;
            ultraGridColumn124.Header.VisiblePosition = 25;
            ultraGridColumn124.Hidden = true;
            ultraGridColumn125.Header.VisiblePosition = 26;
            ultraGridColumn125.Hidden = true;
            ultraGridColumn126.Header.VisiblePosition = 27;
            ultraGridColumn126.Hidden = true;
            ultraGridColumn127.Header.VisiblePosition = 28;
            ultraGridColumn127.Hidden = true;
            ultraGridColumn128.Header.VisiblePosition = 29;
            ultraGridColumn128.Hidden = true;
            ultraGridColumn129.Header.VisiblePosition = 30;
            ultraGridColumn129.Hidden = true;
            ultraGridColumn130.Header.VisiblePosition = 31;
            ultraGridColumn130.Hidden = true;
            ultraGridColumn131.Header.VisiblePosition = 32;
            ultraGridColumn131.Hidden = true;
            ultraGridColumn132.Header.VisiblePosition = 33;
            ultraGridColumn132.Hidden = true;
            ultraGridColumn133.Header.VisiblePosition = 34;
            ultraGridColumn133.Hidden = true;
            ultraGridColumn134.Header.VisiblePosition = 35;
            ultraGridColumn134.Hidden = true;
            ultraGridColumn135.Header.VisiblePosition = 36;
            ultraGridColumn135.Hidden = true;
            ultraGridColumn136.Header.VisiblePosition = 37;
            ultraGridColumn136.Hidden = true;
            ultraGridColumn137.Header.VisiblePosition = 38;
            ultraGridColumn137.Hidden = true;
            ultraGridColumn138.Header.VisiblePosition = 39;
            ultraGridColumn138.Hidden = true;
            ultraGridColumn139.Header.VisiblePosition = 40;
            ultraGridColumn139.Hidden = true;
            ultraGridColumn140.Header.VisiblePosition = 41;
            ultraGridColumn140.Hidden = true;
            ultraGridColumn141.Header.VisiblePosition = 42;
            ultraGridColumn141.Hidden = true;
            ultraGridColumn142.Header.VisiblePosition = 43;
            ultraGridColumn142.Hidden = true;
            ultraGridColumn143.Header.VisiblePosition = 44;
            ultraGridColumn143.Hidden = true;
            ultraGridColumn144.Header.VisiblePosition = 45;
            ultraGridColumn144.Hidden = true;
            ultraGridColumn145.Header.VisiblePosition = 46;
            ultraGridColumn145.Hidden = true;
            ultraGridColumn146.Header.VisiblePosition = 47;
            ultraGridColumn146.Hidden = true;
            ultraGridColumn147.Header.VisiblePosition = 48;
            ultraGridColumn147.Hidden = true;
            ultraGridColumn148.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn148.Header.VisiblePosition = 50;
            ultraGridColumn148.Hidden = true;
            ultraGridColumn148.Width = 132;
            ultraGridColumn149.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn149.Header.VisiblePosition = 51;
            ultraGridColumn149.Hidden = true;
            ultraGridColumn150.Header.VisiblePosition = 52;
            ultraGridColumn150.Hidden = true;
            ultraGridColumn151.Header.VisiblePosition = 53;
            ultraGridColumn151.Hidden = true;
            ultraGridColumn152.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn152.Header.VisiblePosition = 54;
            ultraGridColumn152.Hidden = true;
            ultraGridColumn153.Header.VisiblePosition = 64;
            ultraGridColumn153.Hidden = true;
            ultraGridColumn154.Header.VisiblePosition = 66;
            ultraGridColumn154.Hidden = true;
            ultraGridColumn155.Header.VisiblePosition = 55;
            ultraGridColumn155.Hidden = true;
            ultraGridColumn156.Header.VisiblePosition = 67;
            ultraGridColumn157.Header.VisiblePosition = 56;
            ultraGridColumn157.Hidden = true;
            ultraGridColumn158.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn158.Header.VisiblePosition = 57;
            ultraGridColumn158.Hidden = true;
            ultraGridColumn159.Header.VisiblePosition = 2;
            ultraGridColumn160.Header.VisiblePosition = 58;
            ultraGridColumn160.Hidden = true;
            ultraGridColumn161.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn161.Header.Caption = "DATE";
            ultraGridColumn161.Header.VisiblePosition = 9;
            ultraGridColumn161.Width = 74;
            ultraGridColumn162.Header.VisiblePosition = 49;
            ultraGridColumn162.Hidden = true;
            ultraGridColumn163.Header.VisiblePosition = 59;
            ultraGridColumn163.Hidden = true;
            ultraGridColumn164.Header.VisiblePosition = 60;
            ultraGridColumn164.Hidden = true;
            ultraGridColumn165.Header.VisiblePosition = 61;
            ultraGridColumn165.Hidden = true;
            ultraGridColumn166.Header.VisiblePosition = 62;
            ultraGridColumn166.Hidden = true;
            ultraGridColumn167.Header.VisiblePosition = 63;
            ultraGridColumn167.Hidden = true;
            ultraGridColumn168.Header.VisiblePosition = 65;
            ultraGridColumn168.Hidden = true;
            ultraGridColumn169.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn169.DataType = typeof(bool);
            ultraGridColumn169.Header.Caption = "";
            ultraGridColumn169.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn169.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn169.Header.VisiblePosition = 0;
            ultraGridColumn169.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn102,
            ultraGridColumn103,
            ultraGridColumn104,
            ultraGridColumn105,
            ultraGridColumn106,
            ultraGridColumn107,
            ultraGridColumn108,
            ultraGridColumn109,
            ultraGridColumn110,
            ultraGridColumn111,
            ultraGridColumn112,
            ultraGridColumn113,
            ultraGridColumn114,
            ultraGridColumn115,
            ultraGridColumn116,
            ultraGridColumn117,
            ultraGridColumn118,
            ultraGridColumn119,
            ultraGridColumn120,
            ultraGridColumn121,
            ultraGridColumn122,
            ultraGridColumn123,
            ultraGridColumn124,
            ultraGridColumn125,
            ultraGridColumn126,
            ultraGridColumn127,
            ultraGridColumn128,
            ultraGridColumn129,
            ultraGridColumn130,
            ultraGridColumn131,
            ultraGridColumn132,
            ultraGridColumn133,
            ultraGridColumn134,
            ultraGridColumn135,
            ultraGridColumn136,
            ultraGridColumn137,
            ultraGridColumn138,
            ultraGridColumn139,
            ultraGridColumn140,
            ultraGridColumn141,
            ultraGridColumn142,
            ultraGridColumn143,
            ultraGridColumn144,
            ultraGridColumn145,
            ultraGridColumn146,
            ultraGridColumn147,
            ultraGridColumn148,
            ultraGridColumn149,
            ultraGridColumn150,
            ultraGridColumn151,
            ultraGridColumn152,
            ultraGridColumn153,
            ultraGridColumn154,
            ultraGridColumn155,
            ultraGridColumn156,
            ultraGridColumn157,
            ultraGridColumn158,
            ultraGridColumn159,
            ultraGridColumn160,
            ultraGridColumn161,
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn164,
            ultraGridColumn165,
            ultraGridColumn166,
            ultraGridColumn167,
            ultraGridColumn168,
            ultraGridColumn169});
            ultraGridColumn170.Header.VisiblePosition = 0;
            ultraGridColumn170.Width = 14;
            ultraGridColumn171.Header.VisiblePosition = 1;
            ultraGridColumn171.Width = 66;
            ultraGridColumn172.Header.VisiblePosition = 2;
            ultraGridColumn172.Width = 218;
            ultraGridColumn173.Header.VisiblePosition = 3;
            ultraGridColumn174.Header.VisiblePosition = 4;
            ultraGridColumn175.Header.VisiblePosition = 5;
            ultraGridColumn176.Header.VisiblePosition = 6;
            ultraGridColumn177.Header.VisiblePosition = 7;
            ultraGridColumn178.Header.VisiblePosition = 8;
            ultraGridColumn179.Header.VisiblePosition = 9;
            ultraGridColumn180.Header.VisiblePosition = 10;
            ultraGridColumn181.Header.VisiblePosition = 11;
            ultraGridColumn182.Header.VisiblePosition = 12;
            ultraGridColumn183.Header.VisiblePosition = 13;
            ultraGridColumn184.Header.VisiblePosition = 14;
            ultraGridColumn185.Header.VisiblePosition = 15;
            ultraGridColumn186.Header.VisiblePosition = 16;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn170,
            ultraGridColumn171,
            ultraGridColumn172,
            ultraGridColumn173,
            ultraGridColumn174,
            ultraGridColumn175,
            ultraGridColumn176,
            ultraGridColumn177,
            ultraGridColumn178,
            ultraGridColumn179,
            ultraGridColumn180,
            ultraGridColumn181,
            ultraGridColumn182,
            ultraGridColumn183,
            ultraGridColumn184,
            ultraGridColumn185,
            ultraGridColumn186});
            this.grdPathology.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grdPathology.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.grdPathology.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPathology.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPathology.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPathology.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.grdPathology.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPathology.DisplayLayout.GroupByBox.Hidden = true;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPathology.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.grdPathology.DisplayLayout.MaxColScrollRegions = 1;
            this.grdPathology.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdPathology.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdPathology.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.grdPathology.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdPathology.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdPathology.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdPathology.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.grdPathology.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdPathology.DisplayLayout.Override.CellAppearance = appearance44;
            this.grdPathology.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdPathology.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.grdPathology.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPathology.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.grdPathology.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.grdPathology.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdPathology.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.grdPathology.DisplayLayout.Override.RowAppearance = appearance47;
            this.grdPathology.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdPathology.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.grdPathology.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdPathology.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdPathology.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdPathology.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdPathology.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPathology.Location = new System.Drawing.Point(117, 16);
            this.grdPathology.Name = "grdPathology";
            this.grdPathology.Size = new System.Drawing.Size(1088, 93);
            this.grdPathology.TabIndex = 2;
            this.grdPathology.Text = "grdAdverseReactions";
            this.grdPathology.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdPathology_InitializeRow);
            // 
            // pathologyBindingSource
            // 
            this.pathologyBindingSource.DataSource = typeof(ClinNet.DAL.Pathology);
            // 
            // pnlInvestigation
            // 
            this.pnlInvestigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlInvestigation.Location = new System.Drawing.Point(3, 16);
            this.pnlInvestigation.Name = "pnlInvestigation";
            this.pnlInvestigation.Size = new System.Drawing.Size(114, 93);
            this.pnlInvestigation.TabIndex = 4;
            // 
            // grpImmunisation
            // 
            this.grpImmunisation.Controls.Add(this.grdImmunisation);
            this.grpImmunisation.Controls.Add(this.pnlImmunisation);
            this.grpImmunisation.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpImmunisation.Location = new System.Drawing.Point(0, 362);
            this.grpImmunisation.Name = "grpImmunisation";
            this.grpImmunisation.Size = new System.Drawing.Size(1208, 121);
            this.grpImmunisation.TabIndex = 12;
            this.grpImmunisation.TabStop = false;
            this.grpImmunisation.Text = "Immunisations";
            // 
            // grdImmunisation
            // 
            this.grdImmunisation.DataSource = this.immunisationBindingSource;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdImmunisation.DisplayLayout.Appearance = appearance49;
            this.grdImmunisation.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn187.Header.VisiblePosition = 2;
            ultraGridColumn187.Hidden = true;
            ultraGridColumn188.Header.VisiblePosition = 3;
            ultraGridColumn188.Hidden = true;
            ultraGridColumn189.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn189.Header.Caption = "ITEM";
            ultraGridColumn189.Header.VisiblePosition = 5;
            ultraGridColumn189.Width = 344;
            ultraGridColumn190.Header.VisiblePosition = 7;
            ultraGridColumn190.Hidden = true;
            ultraGridColumn191.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn191.Header.VisiblePosition = 6;
            ultraGridColumn192.Header.VisiblePosition = 8;
            ultraGridColumn192.Hidden = true;
            ultraGridColumn193.Header.VisiblePosition = 9;
            ultraGridColumn193.Hidden = true;
            ultraGridColumn194.Header.VisiblePosition = 10;
            ultraGridColumn194.Hidden = true;
            ultraGridColumn195.Header.VisiblePosition = 11;
            ultraGridColumn195.Hidden = true;
            ultraGridColumn196.Header.VisiblePosition = 12;
            ultraGridColumn196.Hidden = true;
            ultraGridColumn197.Header.VisiblePosition = 13;
            ultraGridColumn197.Hidden = true;
            ultraGridColumn198.Header.VisiblePosition = 14;
            ultraGridColumn198.Hidden = true;
            ultraGridColumn199.Header.VisiblePosition = 15;
            ultraGridColumn199.Hidden = true;
            ultraGridColumn200.Header.VisiblePosition = 16;
            ultraGridColumn200.Hidden = true;
            ultraGridColumn201.Header.VisiblePosition = 17;
            ultraGridColumn201.Hidden = true;
            ultraGridColumn202.Header.VisiblePosition = 18;
            ultraGridColumn202.Hidden = true;
            ultraGridColumn203.Header.VisiblePosition = 19;
            ultraGridColumn203.Hidden = true;
            ultraGridColumn204.Header.VisiblePosition = 20;
            ultraGridColumn204.Hidden = true;
            ultraGridColumn205.Header.VisiblePosition = 21;
            ultraGridColumn205.Hidden = true;
            ultraGridColumn206.Header.VisiblePosition = 22;
            ultraGridColumn206.Hidden = true;
            ultraGridColumn207.Header.VisiblePosition = 23;
            ultraGridColumn207.Hidden = true;
            ultraGridColumn208.Header.VisiblePosition = 24;
            ultraGridColumn208.Hidden = true;
            ultraGridColumn209.Header.VisiblePosition = 25;
            ultraGridColumn209.Hidden = true;
            ultraGridColumn210.Header.VisiblePosition = 26;
            ultraGridColumn210.Hidden = true;
            ultraGridColumn211.Header.VisiblePosition = 29;
            ultraGridColumn211.Hidden = true;
            ultraGridColumn212.Header.VisiblePosition = 35;
            ultraGridColumn212.Hidden = true;
            ultraGridColumn213.Header.VisiblePosition = 27;
            ultraGridColumn213.Hidden = true;
            ultraGridColumn214.Header.VisiblePosition = 28;
            ultraGridColumn214.Hidden = true;
            ultraGridColumn215.Header.VisiblePosition = 0;
            ultraGridColumn215.Hidden = true;
            ultraGridColumn216.Header.VisiblePosition = 30;
            ultraGridColumn216.Hidden = true;
            ultraGridColumn217.Header.VisiblePosition = 31;
            ultraGridColumn217.Hidden = true;
            ultraGridColumn218.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn218.Header.Caption = "DATE";
            ultraGridColumn218.Header.VisiblePosition = 4;
            ultraGridColumn218.Width = 74;
            ultraGridColumn219.Header.VisiblePosition = 32;
            ultraGridColumn219.Hidden = true;
            ultraGridColumn220.Header.VisiblePosition = 33;
            ultraGridColumn220.Hidden = true;
            ultraGridColumn221.Header.VisiblePosition = 34;
            ultraGridColumn221.Hidden = true;
            ultraGridColumn222.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn222.DataType = typeof(bool);
            ultraGridColumn222.Header.Caption = "";
            ultraGridColumn222.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn222.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn222.Header.VisiblePosition = 1;
            ultraGridColumn222.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn187,
            ultraGridColumn188,
            ultraGridColumn189,
            ultraGridColumn190,
            ultraGridColumn191,
            ultraGridColumn192,
            ultraGridColumn193,
            ultraGridColumn194,
            ultraGridColumn195,
            ultraGridColumn196,
            ultraGridColumn197,
            ultraGridColumn198,
            ultraGridColumn199,
            ultraGridColumn200,
            ultraGridColumn201,
            ultraGridColumn202,
            ultraGridColumn203,
            ultraGridColumn204,
            ultraGridColumn205,
            ultraGridColumn206,
            ultraGridColumn207,
            ultraGridColumn208,
            ultraGridColumn209,
            ultraGridColumn210,
            ultraGridColumn211,
            ultraGridColumn212,
            ultraGridColumn213,
            ultraGridColumn214,
            ultraGridColumn215,
            ultraGridColumn216,
            ultraGridColumn217,
            ultraGridColumn218,
            ultraGridColumn219,
            ultraGridColumn220,
            ultraGridColumn221,
            ultraGridColumn222});
            this.grdImmunisation.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.grdImmunisation.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdImmunisation.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.grdImmunisation.DisplayLayout.GroupByBox.Appearance = appearance50;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdImmunisation.DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
            this.grdImmunisation.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdImmunisation.DisplayLayout.GroupByBox.Hidden = true;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdImmunisation.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            this.grdImmunisation.DisplayLayout.MaxColScrollRegions = 1;
            this.grdImmunisation.DisplayLayout.MaxRowScrollRegions = 1;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdImmunisation.DisplayLayout.Override.ActiveCellAppearance = appearance53;
            appearance54.BackColor = System.Drawing.SystemColors.Highlight;
            appearance54.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdImmunisation.DisplayLayout.Override.ActiveRowAppearance = appearance54;
            this.grdImmunisation.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdImmunisation.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdImmunisation.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdImmunisation.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            this.grdImmunisation.DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            appearance56.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdImmunisation.DisplayLayout.Override.CellAppearance = appearance56;
            this.grdImmunisation.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdImmunisation.DisplayLayout.Override.CellPadding = 0;
            appearance57.BackColor = System.Drawing.SystemColors.Control;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            this.grdImmunisation.DisplayLayout.Override.GroupByRowAppearance = appearance57;
            appearance58.TextHAlignAsString = "Left";
            this.grdImmunisation.DisplayLayout.Override.HeaderAppearance = appearance58;
            this.grdImmunisation.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdImmunisation.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            this.grdImmunisation.DisplayLayout.Override.RowAppearance = appearance59;
            this.grdImmunisation.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdImmunisation.DisplayLayout.Override.TemplateAddRowAppearance = appearance60;
            this.grdImmunisation.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdImmunisation.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdImmunisation.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdImmunisation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdImmunisation.Location = new System.Drawing.Point(117, 16);
            this.grdImmunisation.Name = "grdImmunisation";
            this.grdImmunisation.Size = new System.Drawing.Size(1088, 102);
            this.grdImmunisation.TabIndex = 2;
            this.grdImmunisation.Text = "grdAdverseReactions";
            this.grdImmunisation.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdImmunisation_CellChange);
            this.grdImmunisation.AfterHeaderCheckStateChanged += new Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventHandler(this.grdImmunisation_AfterHeaderCheckStateChanged);
            // 
            // immunisationBindingSource
            // 
            this.immunisationBindingSource.DataSource = typeof(ClinNet.DAL.Immunisation);
            // 
            // pnlImmunisation
            // 
            this.pnlImmunisation.Controls.Add(this.cboImmunisation);
            this.pnlImmunisation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlImmunisation.Location = new System.Drawing.Point(3, 16);
            this.pnlImmunisation.Name = "pnlImmunisation";
            this.pnlImmunisation.Size = new System.Drawing.Size(114, 102);
            this.pnlImmunisation.TabIndex = 4;
            // 
            // cboImmunisation
            // 
            this.cboImmunisation.DataMember = " ";
            this.cboImmunisation.DisplayMember = "Value";
            this.cboImmunisation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cboImmunisation.Location = new System.Drawing.Point(4, 1);
            this.cboImmunisation.Name = "cboImmunisation";
            this.cboImmunisation.Size = new System.Drawing.Size(104, 21);
            this.cboImmunisation.TabIndex = 1;
            this.cboImmunisation.ValueMember = "Key";
            // 
            // grpAdverseReactions
            // 
            this.grpAdverseReactions.Controls.Add(this.grdReaction);
            this.grpAdverseReactions.Controls.Add(this.pnlReaction);
            this.grpAdverseReactions.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpAdverseReactions.Location = new System.Drawing.Point(0, 247);
            this.grpAdverseReactions.Name = "grpAdverseReactions";
            this.grpAdverseReactions.Size = new System.Drawing.Size(1208, 115);
            this.grpAdverseReactions.TabIndex = 9;
            this.grpAdverseReactions.TabStop = false;
            this.grpAdverseReactions.Text = "Adverse Reactions";
            // 
            // grdReaction
            // 
            this.grdReaction.DataSource = this.reactionBindingSource;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdReaction.DisplayLayout.Appearance = appearance61;
            this.grdReaction.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn223.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn223.Header.VisiblePosition = 1;
            ultraGridColumn223.Width = 420;
            ultraGridColumn224.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn224.Header.Caption = "REACTION";
            ultraGridColumn224.Header.VisiblePosition = 2;
            ultraGridColumn225.Header.VisiblePosition = 3;
            ultraGridColumn225.Hidden = true;
            ultraGridColumn226.Header.VisiblePosition = 4;
            ultraGridColumn226.Hidden = true;
            ultraGridColumn227.Header.VisiblePosition = 5;
            ultraGridColumn227.Hidden = true;
            ultraGridColumn228.Header.VisiblePosition = 6;
            ultraGridColumn228.Hidden = true;
            ultraGridColumn229.Header.VisiblePosition = 7;
            ultraGridColumn229.Hidden = true;
            ultraGridColumn230.Header.VisiblePosition = 8;
            ultraGridColumn230.Hidden = true;
            ultraGridColumn231.Header.VisiblePosition = 9;
            ultraGridColumn231.Hidden = true;
            ultraGridColumn232.Header.VisiblePosition = 10;
            ultraGridColumn232.Hidden = true;
            ultraGridColumn233.Header.VisiblePosition = 11;
            ultraGridColumn233.Hidden = true;
            ultraGridColumn234.Header.VisiblePosition = 12;
            ultraGridColumn234.Hidden = true;
            ultraGridColumn235.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn235.DataType = typeof(bool);
            ultraGridColumn235.Header.Caption = "";
            ultraGridColumn235.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn235.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn235.Header.VisiblePosition = 0;
            ultraGridColumn235.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn223,
            ultraGridColumn224,
            ultraGridColumn225,
            ultraGridColumn226,
            ultraGridColumn227,
            ultraGridColumn228,
            ultraGridColumn229,
            ultraGridColumn230,
            ultraGridColumn231,
            ultraGridColumn232,
            ultraGridColumn233,
            ultraGridColumn234,
            ultraGridColumn235});
            this.grdReaction.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.grdReaction.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdReaction.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.grdReaction.DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdReaction.DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            this.grdReaction.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdReaction.DisplayLayout.GroupByBox.Hidden = true;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdReaction.DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            this.grdReaction.DisplayLayout.MaxColScrollRegions = 1;
            this.grdReaction.DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdReaction.DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdReaction.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            this.grdReaction.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdReaction.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdReaction.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdReaction.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            this.grdReaction.DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdReaction.DisplayLayout.Override.CellAppearance = appearance68;
            this.grdReaction.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdReaction.DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.grdReaction.DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            this.grdReaction.DisplayLayout.Override.HeaderAppearance = appearance70;
            this.grdReaction.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdReaction.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            this.grdReaction.DisplayLayout.Override.RowAppearance = appearance71;
            this.grdReaction.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdReaction.DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
            this.grdReaction.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdReaction.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdReaction.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdReaction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReaction.Location = new System.Drawing.Point(117, 16);
            this.grdReaction.Name = "grdReaction";
            this.grdReaction.Size = new System.Drawing.Size(1088, 96);
            this.grdReaction.TabIndex = 0;
            this.grdReaction.Text = "grdAdverseReactions";
            this.grdReaction.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdReaction_CellChange);
            this.grdReaction.AfterHeaderCheckStateChanged += new Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventHandler(this.grdReaction_AfterHeaderCheckStateChanged);
            // 
            // reactionBindingSource
            // 
            this.reactionBindingSource.DataSource = typeof(ClinNet.DAL.Reaction);
            // 
            // pnlReaction
            // 
            this.pnlReaction.Controls.Add(this.cboReactionsReason);
            this.pnlReaction.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlReaction.Location = new System.Drawing.Point(3, 16);
            this.pnlReaction.Name = "pnlReaction";
            this.pnlReaction.Size = new System.Drawing.Size(114, 96);
            this.pnlReaction.TabIndex = 4;
            // 
            // cboReactionsReason
            // 
            this.cboReactionsReason.DisplayMember = "Value";
            this.cboReactionsReason.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cboReactionsReason.Location = new System.Drawing.Point(4, 2);
            this.cboReactionsReason.Name = "cboReactionsReason";
            this.cboReactionsReason.Size = new System.Drawing.Size(104, 21);
            this.cboReactionsReason.TabIndex = 0;
            this.cboReactionsReason.ValueMember = "Key";
            // 
            // grpMedication
            // 
            this.grpMedication.Controls.Add(this.grdMedication);
            this.grpMedication.Controls.Add(this.pnlMedication);
            this.grpMedication.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMedication.Location = new System.Drawing.Point(0, 126);
            this.grpMedication.Name = "grpMedication";
            this.grpMedication.Size = new System.Drawing.Size(1208, 121);
            this.grpMedication.TabIndex = 8;
            this.grpMedication.TabStop = false;
            this.grpMedication.Text = "Medications";
            // 
            // grdMedication
            // 
            this.grdMedication.DataSource = this.prescriptionBindingSource;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMedication.DisplayLayout.Appearance = appearance73;
            this.grdMedication.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn236.Header.VisiblePosition = 1;
            ultraGridColumn236.Hidden = true;
            ultraGridColumn237.Header.VisiblePosition = 11;
            ultraGridColumn237.Hidden = true;
            ultraGridColumn238.Header.VisiblePosition = 12;
            ultraGridColumn238.Hidden = true;
            ultraGridColumn239.Header.VisiblePosition = 13;
            ultraGridColumn239.Hidden = true;
            ultraGridColumn240.Header.VisiblePosition = 14;
            ultraGridColumn240.Hidden = true;
            ultraGridColumn241.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn241.Header.Caption = "DRUG NAME";
            ultraGridColumn241.Header.VisiblePosition = 3;
            ultraGridColumn241.Width = 350;
            ultraGridColumn242.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn242.Header.VisiblePosition = 4;
            ultraGridColumn243.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn243.Header.VisiblePosition = 5;
            ultraGridColumn244.Header.VisiblePosition = 6;
            ultraGridColumn244.Hidden = true;
            ultraGridColumn245.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn245.Header.VisiblePosition = 8;
            ultraGridColumn245.Hidden = true;
            ultraGridColumn246.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn246.Header.VisiblePosition = 10;
            ultraGridColumn247.Header.VisiblePosition = 16;
            ultraGridColumn247.Hidden = true;
            ultraGridColumn248.Header.VisiblePosition = 17;
            ultraGridColumn248.Hidden = true;
            ultraGridColumn249.Header.VisiblePosition = 18;
            ultraGridColumn249.Hidden = true;
            ultraGridColumn250.Header.VisiblePosition = 19;
            ultraGridColumn250.Hidden = true;
            ultraGridColumn251.Header.VisiblePosition = 20;
            ultraGridColumn251.Hidden = true;
            ultraGridColumn252.Header.VisiblePosition = 21;
            ultraGridColumn252.Hidden = true;
            ultraGridColumn253.Header.VisiblePosition = 22;
            ultraGridColumn253.Hidden = true;
            ultraGridColumn254.Header.VisiblePosition = 23;
            ultraGridColumn254.Hidden = true;
            ultraGridColumn255.Header.VisiblePosition = 24;
            ultraGridColumn255.Hidden = true;
            ultraGridColumn256.Header.VisiblePosition = 25;
            ultraGridColumn256.Hidden = true;
            ultraGridColumn257.Header.VisiblePosition = 26;
            ultraGridColumn257.Hidden = true;
            ultraGridColumn258.Header.VisiblePosition = 27;
            ultraGridColumn258.Hidden = true;
            ultraGridColumn259.Header.VisiblePosition = 28;
            ultraGridColumn259.Hidden = true;
            ultraGridColumn260.Header.VisiblePosition = 29;
            ultraGridColumn260.Hidden = true;
            ultraGridColumn261.Header.VisiblePosition = 30;
            ultraGridColumn261.Hidden = true;
            ultraGridColumn262.Header.VisiblePosition = 31;
            ultraGridColumn262.Hidden = true;
            ultraGridColumn263.Header.VisiblePosition = 32;
            ultraGridColumn263.Hidden = true;
            ultraGridColumn264.Header.VisiblePosition = 33;
            ultraGridColumn264.Hidden = true;
            ultraGridColumn265.Header.VisiblePosition = 34;
            ultraGridColumn265.Hidden = true;
            ultraGridColumn266.Header.VisiblePosition = 35;
            ultraGridColumn266.Hidden = true;
            ultraGridColumn267.Header.VisiblePosition = 36;
            ultraGridColumn267.Hidden = true;
            ultraGridColumn268.Header.VisiblePosition = 37;
            ultraGridColumn268.Hidden = true;
            ultraGridColumn269.Header.VisiblePosition = 38;
            ultraGridColumn269.Hidden = true;
            ultraGridColumn270.Header.VisiblePosition = 39;
            ultraGridColumn270.Hidden = true;
            ultraGridColumn271.Header.VisiblePosition = 41;
            ultraGridColumn271.Hidden = true;
            ultraGridColumn272.Header.VisiblePosition = 42;
            ultraGridColumn272.Hidden = true;
            ultraGridColumn273.Header.VisiblePosition = 43;
            ultraGridColumn273.Hidden = true;
            ultraGridColumn274.Header.VisiblePosition = 44;
            ultraGridColumn274.Hidden = true;
            ultraGridColumn275.Header.Caption = "GENERIC";
            ultraGridColumn275.Header.VisiblePosition = 40;
            ultraGridColumn276.Header.VisiblePosition = 45;
            ultraGridColumn276.Hidden = true;
            ultraGridColumn277.Header.Caption = "DATE";
            ultraGridColumn277.Header.VisiblePosition = 2;
            ultraGridColumn277.Width = 70;
            ultraGridColumn278.Header.VisiblePosition = 15;
            ultraGridColumn278.Hidden = true;
            ultraGridColumn279.Header.VisiblePosition = 46;
            ultraGridColumn279.Hidden = true;
            ultraGridColumn280.Header.VisiblePosition = 47;
            ultraGridColumn280.Hidden = true;
            ultraGridColumn281.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn281.Header.Caption = "FREQUENCY";
            ultraGridColumn281.Header.VisiblePosition = 7;
            ultraGridColumn282.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn282.Header.Caption = "INSTRUCTIONS";
            ultraGridColumn282.Header.VisiblePosition = 9;
            ultraGridColumn283.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn283.DataType = typeof(bool);
            ultraGridColumn283.Header.Caption = "";
            ultraGridColumn283.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn283.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn283.Header.VisiblePosition = 0;
            ultraGridColumn283.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn236,
            ultraGridColumn237,
            ultraGridColumn238,
            ultraGridColumn239,
            ultraGridColumn240,
            ultraGridColumn241,
            ultraGridColumn242,
            ultraGridColumn243,
            ultraGridColumn244,
            ultraGridColumn245,
            ultraGridColumn246,
            ultraGridColumn247,
            ultraGridColumn248,
            ultraGridColumn249,
            ultraGridColumn250,
            ultraGridColumn251,
            ultraGridColumn252,
            ultraGridColumn253,
            ultraGridColumn254,
            ultraGridColumn255,
            ultraGridColumn256,
            ultraGridColumn257,
            ultraGridColumn258,
            ultraGridColumn259,
            ultraGridColumn260,
            ultraGridColumn261,
            ultraGridColumn262,
            ultraGridColumn263,
            ultraGridColumn264,
            ultraGridColumn265,
            ultraGridColumn266,
            ultraGridColumn267,
            ultraGridColumn268,
            ultraGridColumn269,
            ultraGridColumn270,
            ultraGridColumn271,
            ultraGridColumn272,
            ultraGridColumn273,
            ultraGridColumn274,
            ultraGridColumn275,
            ultraGridColumn276,
            ultraGridColumn277,
            ultraGridColumn278,
            ultraGridColumn279,
            ultraGridColumn280,
            ultraGridColumn281,
            ultraGridColumn282,
            ultraGridColumn283});
            this.grdMedication.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.grdMedication.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdMedication.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance74.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance74.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance74.BorderColor = System.Drawing.SystemColors.Window;
            this.grdMedication.DisplayLayout.GroupByBox.Appearance = appearance74;
            appearance75.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdMedication.DisplayLayout.GroupByBox.BandLabelAppearance = appearance75;
            this.grdMedication.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdMedication.DisplayLayout.GroupByBox.Hidden = true;
            appearance76.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance76.BackColor2 = System.Drawing.SystemColors.Control;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdMedication.DisplayLayout.GroupByBox.PromptAppearance = appearance76;
            this.grdMedication.DisplayLayout.MaxColScrollRegions = 1;
            this.grdMedication.DisplayLayout.MaxRowScrollRegions = 1;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdMedication.DisplayLayout.Override.ActiveCellAppearance = appearance77;
            appearance78.BackColor = System.Drawing.SystemColors.Highlight;
            appearance78.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdMedication.DisplayLayout.Override.ActiveRowAppearance = appearance78;
            this.grdMedication.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdMedication.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdMedication.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdMedication.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            this.grdMedication.DisplayLayout.Override.CardAreaAppearance = appearance79;
            appearance80.BorderColor = System.Drawing.Color.Silver;
            appearance80.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdMedication.DisplayLayout.Override.CellAppearance = appearance80;
            this.grdMedication.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdMedication.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.grdMedication.DisplayLayout.Override.CellPadding = 0;
            appearance81.BackColor = System.Drawing.SystemColors.Control;
            appearance81.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance81.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance81.BorderColor = System.Drawing.SystemColors.Window;
            this.grdMedication.DisplayLayout.Override.GroupByRowAppearance = appearance81;
            appearance82.TextHAlignAsString = "Left";
            this.grdMedication.DisplayLayout.Override.HeaderAppearance = appearance82;
            this.grdMedication.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdMedication.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.BorderColor = System.Drawing.Color.Silver;
            this.grdMedication.DisplayLayout.Override.RowAppearance = appearance83;
            this.grdMedication.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdMedication.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance84.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdMedication.DisplayLayout.Override.TemplateAddRowAppearance = appearance84;
            this.grdMedication.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdMedication.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdMedication.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdMedication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMedication.Location = new System.Drawing.Point(117, 16);
            this.grdMedication.Name = "grdMedication";
            this.grdMedication.Size = new System.Drawing.Size(1088, 102);
            this.grdMedication.TabIndex = 1;
            this.grdMedication.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdMedication_CellChange);
            this.grdMedication.AfterHeaderCheckStateChanged += new Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventHandler(this.grdMedication_AfterHeaderCheckStateChanged);
            // 
            // prescriptionBindingSource
            // 
            this.prescriptionBindingSource.DataSource = typeof(ClinNet.DAL.Prescription);
            // 
            // pnlMedication
            // 
            this.pnlMedication.Controls.Add(this.cboMedications);
            this.pnlMedication.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMedication.Location = new System.Drawing.Point(3, 16);
            this.pnlMedication.Name = "pnlMedication";
            this.pnlMedication.Size = new System.Drawing.Size(114, 102);
            this.pnlMedication.TabIndex = 4;
            // 
            // cboMedications
            // 
            this.cboMedications.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMedications.DisplayMember = "Value";
            this.cboMedications.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cboMedications.Location = new System.Drawing.Point(4, 1);
            this.cboMedications.Name = "cboMedications";
            this.cboMedications.Size = new System.Drawing.Size(104, 21);
            this.cboMedications.TabIndex = 1;
            this.cboMedications.ValueMember = "Key";
            // 
            // grpClinicalSynopsis
            // 
            this.grpClinicalSynopsis.Controls.Add(this.txtClinicalSynopsis);
            this.grpClinicalSynopsis.Controls.Add(this.panel1);
            this.grpClinicalSynopsis.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpClinicalSynopsis.Location = new System.Drawing.Point(0, 0);
            this.grpClinicalSynopsis.Name = "grpClinicalSynopsis";
            this.grpClinicalSynopsis.Size = new System.Drawing.Size(1208, 126);
            this.grpClinicalSynopsis.TabIndex = 13;
            this.grpClinicalSynopsis.TabStop = false;
            this.grpClinicalSynopsis.Text = "Clinical Synopsis ";
            // 
            // txtClinicalSynopsis
            // 
            this.txtClinicalSynopsis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtClinicalSynopsis.Location = new System.Drawing.Point(3, 16);
            this.txtClinicalSynopsis.Name = "txtClinicalSynopsis";
            this.txtClinicalSynopsis.Size = new System.Drawing.Size(1063, 107);
            this.txtClinicalSynopsis.TabIndex = 3;
            this.txtClinicalSynopsis.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnImportProgress);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1066, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(139, 107);
            this.panel1.TabIndex = 4;
            // 
            // btnImportProgress
            // 
            this.btnImportProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportProgress.Location = new System.Drawing.Point(2, 34);
            this.btnImportProgress.Name = "btnImportProgress";
            this.btnImportProgress.Size = new System.Drawing.Size(134, 43);
            this.btnImportProgress.TabIndex = 12;
            this.btnImportProgress.Text = "Import progress notes";
            this.btnImportProgress.UseVisualStyleBackColor = true;
            this.btnImportProgress.Click += new System.EventHandler(this.btnImportProgress_Click);
            // 
            // patientBindingSource
            // 
            this.patientBindingSource.DataSource = typeof(Talmevik.Core.Dal.Patient);
            // 
            // SummaryInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.grpMedicalHistory);
            this.Controls.Add(this.grpPathology);
            this.Controls.Add(this.grpImmunisation);
            this.Controls.Add(this.grpAdverseReactions);
            this.Controls.Add(this.grpMedication);
            this.Controls.Add(this.grpClinicalSynopsis);
            this.Name = "SummaryInfoCtrl";
            this.Size = new System.Drawing.Size(1208, 513);
            this.Load += new System.EventHandler(this.SummaryInfoCtrl_Load);
            this.grpMedicalHistory.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProcedure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.procedureBindingSource)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDiagnosis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).EndInit();
            this.pnlMedicalHistory.ResumeLayout(false);
            this.pnlMedicalHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalHistory)).EndInit();
            this.grpPathology.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPathology)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pathologyBindingSource)).EndInit();
            this.grpImmunisation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdImmunisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.immunisationBindingSource)).EndInit();
            this.pnlImmunisation.ResumeLayout(false);
            this.pnlImmunisation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboImmunisation)).EndInit();
            this.grpAdverseReactions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdReaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reactionBindingSource)).EndInit();
            this.pnlReaction.ResumeLayout(false);
            this.pnlReaction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboReactionsReason)).EndInit();
            this.grpMedication.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMedication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prescriptionBindingSource)).EndInit();
            this.pnlMedication.ResumeLayout(false);
            this.pnlMedication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedications)).EndInit();
            this.grpClinicalSynopsis.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.patientBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
