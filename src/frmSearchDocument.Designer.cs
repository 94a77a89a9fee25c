namespace PCEHR.Adaptor
{
    partial class frmSearchDocument
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DocumentInfo", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreateDate", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServiceDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServiceDateDisplay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReposistoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LanguageCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FormatcodeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Org");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Doctor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Hash");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActionStatus");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NewDocumentID");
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
            this.grpDocumentList = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.chkOnlyApprovedStatus = new System.Windows.Forms.CheckBox();
            this.chkOnlyClinicalDocuments = new System.Windows.Forms.CheckBox();
            this.cmbDocumentTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkExcludeDeprecatedStatus = new System.Windows.Forms.CheckBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.chkInclude3MonthsDocuments = new System.Windows.Forms.CheckBox();
            this.chkExcludePrescriptionAndDespense = new System.Windows.Forms.CheckBox();
            this.chkExcludeMedicareDocuments = new System.Windows.Forms.CheckBox();
            this.btnReAuthoriseAccess = new System.Windows.Forms.Button();
            this.btnSerach = new System.Windows.Forms.Button();
            this.grdDocumentlist = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.documentInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.btnViewFromFile = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnRemoveDoc = new System.Windows.Forms.Button();
            this.btnSupersede = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnSaveDocument = new System.Windows.Forms.Button();
            this.documentViewer = new System.Windows.Forms.WebBrowser();
            this.btnPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocumentList)).BeginInit();
            this.grpDocumentList.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocumentTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocumentlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
            this.ultraExpandableGroupBox3.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDocumentList
            // 
            this.grpDocumentList.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.grpDocumentList.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDocumentList.ExpandedSize = new System.Drawing.Size(1108, 288);
            this.grpDocumentList.Location = new System.Drawing.Point(0, 0);
            this.grpDocumentList.Name = "grpDocumentList";
            this.grpDocumentList.Size = new System.Drawing.Size(1108, 288);
            this.grpDocumentList.TabIndex = 1;
            this.grpDocumentList.Text = "Document list";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.chkOnlyApprovedStatus);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.chkOnlyClinicalDocuments);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.cmbDocumentTypes);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.chkExcludeDeprecatedStatus);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel1);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.chkInclude3MonthsDocuments);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.chkExcludePrescriptionAndDespense);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.chkExcludeMedicareDocuments);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.btnReAuthoriseAccess);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.btnSerach);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.grdDocumentlist);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(1102, 266);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // chkOnlyApprovedStatus
            // 
            this.chkOnlyApprovedStatus.AutoSize = true;
            this.chkOnlyApprovedStatus.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOnlyApprovedStatus.Location = new System.Drawing.Point(519, 62);
            this.chkOnlyApprovedStatus.Name = "chkOnlyApprovedStatus";
            this.chkOnlyApprovedStatus.Size = new System.Drawing.Size(126, 17);
            this.chkOnlyApprovedStatus.TabIndex = 14;
            this.chkOnlyApprovedStatus.Text = "Only approved status";
            this.chkOnlyApprovedStatus.UseVisualStyleBackColor = true;
            // 
            // chkOnlyClinicalDocuments
            // 
            this.chkOnlyClinicalDocuments.AutoSize = true;
            this.chkOnlyClinicalDocuments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOnlyClinicalDocuments.Location = new System.Drawing.Point(260, 62);
            this.chkOnlyClinicalDocuments.Name = "chkOnlyClinicalDocuments";
            this.chkOnlyClinicalDocuments.Size = new System.Drawing.Size(137, 17);
            this.chkOnlyClinicalDocuments.TabIndex = 13;
            this.chkOnlyClinicalDocuments.Text = "Only clinical documents";
            this.chkOnlyClinicalDocuments.UseVisualStyleBackColor = true;
            this.chkOnlyClinicalDocuments.CheckedChanged += new System.EventHandler(this.chkOnlyClinicalDocuments_CheckedChanged);
            // 
            // cmbDocumentTypes
            // 
            this.cmbDocumentTypes.DisplayMember = "Value";
            this.cmbDocumentTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbDocumentTypes.Location = new System.Drawing.Point(771, 9);
            this.cmbDocumentTypes.Name = "cmbDocumentTypes";
            this.cmbDocumentTypes.Size = new System.Drawing.Size(228, 21);
            this.cmbDocumentTypes.TabIndex = 12;
            this.cmbDocumentTypes.ValueMember = "Key";
            this.cmbDocumentTypes.SelectionChanged += new System.EventHandler(this.cmbDocumentTypes_SelectionChanged);
            // 
            // chkExcludeDeprecatedStatus
            // 
            this.chkExcludeDeprecatedStatus.AutoSize = true;
            this.chkExcludeDeprecatedStatus.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkExcludeDeprecatedStatus.Location = new System.Drawing.Point(193, 12);
            this.chkExcludeDeprecatedStatus.Name = "chkExcludeDeprecatedStatus";
            this.chkExcludeDeprecatedStatus.Size = new System.Drawing.Size(204, 17);
            this.chkExcludeDeprecatedStatus.TabIndex = 10;
            this.chkExcludeDeprecatedStatus.Text = "Exclude superseded/Removed status";
            this.chkExcludeDeprecatedStatus.UseVisualStyleBackColor = true;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel1.Location = new System.Drawing.Point(678, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(87, 15);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "Document Type:";
            // 
            // chkInclude3MonthsDocuments
            // 
            this.chkInclude3MonthsDocuments.AutoSize = true;
            this.chkInclude3MonthsDocuments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInclude3MonthsDocuments.Location = new System.Drawing.Point(410, 36);
            this.chkInclude3MonthsDocuments.Name = "chkInclude3MonthsDocuments";
            this.chkInclude3MonthsDocuments.Size = new System.Drawing.Size(235, 17);
            this.chkInclude3MonthsDocuments.TabIndex = 7;
            this.chkInclude3MonthsDocuments.Text = "Include documents from the last three month";
            this.chkInclude3MonthsDocuments.UseVisualStyleBackColor = true;
            // 
            // chkExcludePrescriptionAndDespense
            // 
            this.chkExcludePrescriptionAndDespense.AutoSize = true;
            this.chkExcludePrescriptionAndDespense.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkExcludePrescriptionAndDespense.Location = new System.Drawing.Point(130, 36);
            this.chkExcludePrescriptionAndDespense.Name = "chkExcludePrescriptionAndDespense";
            this.chkExcludePrescriptionAndDespense.Size = new System.Drawing.Size(267, 17);
            this.chkExcludePrescriptionAndDespense.TabIndex = 6;
            this.chkExcludePrescriptionAndDespense.Text = "Exclude PCEHR prescription and PCEHR dispense";
            this.chkExcludePrescriptionAndDespense.UseVisualStyleBackColor = true;
            // 
            // chkExcludeMedicareDocuments
            // 
            this.chkExcludeMedicareDocuments.AutoSize = true;
            this.chkExcludeMedicareDocuments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkExcludeMedicareDocuments.Location = new System.Drawing.Point(519, 13);
            this.chkExcludeMedicareDocuments.Name = "chkExcludeMedicareDocuments";
            this.chkExcludeMedicareDocuments.Size = new System.Drawing.Size(126, 17);
            this.chkExcludeMedicareDocuments.TabIndex = 5;
            this.chkExcludeMedicareDocuments.Text = "Exclude all medicare ";
            this.chkExcludeMedicareDocuments.UseVisualStyleBackColor = true;
            // 
            // btnReAuthoriseAccess
            // 
            this.btnReAuthoriseAccess.Location = new System.Drawing.Point(3, 4);
            this.btnReAuthoriseAccess.Name = "btnReAuthoriseAccess";
            this.btnReAuthoriseAccess.Size = new System.Drawing.Size(134, 23);
            this.btnReAuthoriseAccess.TabIndex = 4;
            this.btnReAuthoriseAccess.Text = "Re-Authorise Access";
            this.btnReAuthoriseAccess.UseVisualStyleBackColor = true;
            this.btnReAuthoriseAccess.Click += new System.EventHandler(this.btnReAuthoriseAccess_Click);
            // 
            // btnSerach
            // 
            this.btnSerach.Location = new System.Drawing.Point(771, 56);
            this.btnSerach.Name = "btnSerach";
            this.btnSerach.Size = new System.Drawing.Size(75, 23);
            this.btnSerach.TabIndex = 3;
            this.btnSerach.Text = "Search";
            this.btnSerach.UseVisualStyleBackColor = true;
            this.btnSerach.Click += new System.EventHandler(this.btnSerach_Click);
            // 
            // grdDocumentlist
            // 
            this.grdDocumentlist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDocumentlist.DataSource = this.documentInfoBindingSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdDocumentlist.DisplayLayout.Appearance = appearance1;
            this.grdDocumentlist.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.Caption = "Document ";
            ultraGridColumn1.Header.VisiblePosition = 3;
            ultraGridColumn1.Width = 412;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.Header.VisiblePosition = 7;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 168;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.Header.VisiblePosition = 14;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 142;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Format = "dd/MM/yyyy";
            ultraGridColumn4.Header.Caption = "Document Date";
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.MaxWidth = 135;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn4.Width = 133;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn5.Format = "dd/MM/yyyy ";
            ultraGridColumn5.Header.Caption = "Service Date";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.MaxWidth = 135;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn5.Width = 115;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn6.Format = "dd/MM/yyyy ";
            ultraGridColumn6.Header.Caption = "Service Date";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.MaxWidth = 135;
            ultraGridColumn6.Width = 129;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 150;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 83;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 81;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn11.Header.VisiblePosition = 11;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 100;
            ultraGridColumn12.Header.Caption = "Organisation";
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.Width = 286;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 90;
            ultraGridColumn14.Header.Caption = "Organisation Type";
            ultraGridColumn14.Header.VisiblePosition = 5;
            ultraGridColumn14.Width = 257;
            ultraGridColumn15.Header.VisiblePosition = 13;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 110;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 87;
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 78;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 97;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            this.grdDocumentlist.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdDocumentlist.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdDocumentlist.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.grdDocumentlist.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdDocumentlist.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.grdDocumentlist.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdDocumentlist.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdDocumentlist.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.grdDocumentlist.DisplayLayout.MaxColScrollRegions = 1;
            this.grdDocumentlist.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdDocumentlist.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdDocumentlist.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grdDocumentlist.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDocumentlist.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDocumentlist.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdDocumentlist.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdDocumentlist.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.grdDocumentlist.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdDocumentlist.DisplayLayout.Override.CellAppearance = appearance8;
            this.grdDocumentlist.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdDocumentlist.DisplayLayout.Override.CellPadding = 0;
            this.grdDocumentlist.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.grdDocumentlist.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.grdDocumentlist.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.grdDocumentlist.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDocumentlist.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.grdDocumentlist.DisplayLayout.Override.RowAppearance = appearance11;
            this.grdDocumentlist.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdDocumentlist.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdDocumentlist.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.grdDocumentlist.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdDocumentlist.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdDocumentlist.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdDocumentlist.Location = new System.Drawing.Point(3, 99);
            this.grdDocumentlist.Name = "grdDocumentlist";
            this.grdDocumentlist.Size = new System.Drawing.Size(1090, 164);
            this.grdDocumentlist.TabIndex = 2;
            this.grdDocumentlist.Text = "ultraGrid1";
            this.grdDocumentlist.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdDocumentlist_InitializeLayout);
            this.grdDocumentlist.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdDocumentlist_InitializeRow);
            this.grdDocumentlist.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grdDocumentlist_DoubleClickRow);
            this.grdDocumentlist.BeforeRowFilterChanged += new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.grdDocumentlist_BeforeRowFilterChanged);
            this.grdDocumentlist.AfterRowFilterDropDownPopulate += new Infragistics.Win.UltraWinGrid.AfterRowFilterDropDownPopulateEventHandler(this.grdDocumentlist_AfterRowFilterDropDownPopulate);
            // 
            // documentInfoBindingSource
            // 
            this.documentInfoBindingSource.DataSource = typeof(DocumentInfo);
            // 
            // ultraExpandableGroupBox3
            // 
            this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.ultraExpandableGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(1108, 263);
            this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 288);
            this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
            this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(1108, 263);
            this.ultraExpandableGroupBox3.TabIndex = 2;
            this.ultraExpandableGroupBox3.Text = "Detail";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.btnViewFromFile);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.btnImport);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.btnRemoveDoc);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.btnSupersede);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.btnView);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.btnSaveDocument);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.documentViewer);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.btnPrint);
            this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(1102, 241);
            this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
            // 
            // btnViewFromFile
            // 
            this.btnViewFromFile.Location = new System.Drawing.Point(9, 0);
            this.btnViewFromFile.Name = "btnViewFromFile";
            this.btnViewFromFile.Size = new System.Drawing.Size(100, 23);
            this.btnViewFromFile.TabIndex = 7;
            this.btnViewFromFile.Text = "View from a file";
            this.btnViewFromFile.UseVisualStyleBackColor = true;
            this.btnViewFromFile.Click += new System.EventHandler(this.btnViewFromFile_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(746, 0);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(119, 23);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "Download to Medinet";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnRemoveDoc
            // 
            this.btnRemoveDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveDoc.Location = new System.Drawing.Point(637, 0);
            this.btnRemoveDoc.Name = "btnRemoveDoc";
            this.btnRemoveDoc.Size = new System.Drawing.Size(103, 23);
            this.btnRemoveDoc.TabIndex = 5;
            this.btnRemoveDoc.Text = "Remove";
            this.btnRemoveDoc.UseVisualStyleBackColor = true;
            this.btnRemoveDoc.Click += new System.EventHandler(this.btnRemoveDoc_Click);
            // 
            // btnSupersede
            // 
            this.btnSupersede.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSupersede.Location = new System.Drawing.Point(528, 0);
            this.btnSupersede.Name = "btnSupersede";
            this.btnSupersede.Size = new System.Drawing.Size(103, 23);
            this.btnSupersede.TabIndex = 4;
            this.btnSupersede.Text = "Supersede";
            this.btnSupersede.UseVisualStyleBackColor = true;
            this.btnSupersede.Click += new System.EventHandler(this.btnSupersede_Click);
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.Location = new System.Drawing.Point(419, 0);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(103, 23);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnSaveDocument
            // 
            this.btnSaveDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveDocument.Location = new System.Drawing.Point(871, 0);
            this.btnSaveDocument.Name = "btnSaveDocument";
            this.btnSaveDocument.Size = new System.Drawing.Size(103, 23);
            this.btnSaveDocument.TabIndex = 2;
            this.btnSaveDocument.Text = "Save to file";
            this.btnSaveDocument.UseVisualStyleBackColor = true;
            this.btnSaveDocument.Click += new System.EventHandler(this.btnSaveDocument_Click);
            // 
            // documentViewer
            // 
            this.documentViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.documentViewer.Location = new System.Drawing.Point(9, 29);
            this.documentViewer.MinimumSize = new System.Drawing.Size(20, 20);
            this.documentViewer.Name = "documentViewer";
            this.documentViewer.Size = new System.Drawing.Size(1090, 212);
            this.documentViewer.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(980, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(103, 23);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // frmSearchDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1108, 551);
            this.Controls.Add(this.ultraExpandableGroupBox3);
            this.Controls.Add(this.grpDocumentList);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmSearchDocument";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search My Health Record Document";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSearchDocument_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpDocumentList)).EndInit();
            this.grpDocumentList.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocumentTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocumentlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
            this.ultraExpandableGroupBox3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox grpDocumentList;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private System.Windows.Forms.WebBrowser documentViewer;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.BindingSource documentInfoBindingSource;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDocumentlist;
        private System.Windows.Forms.Button btnSaveDocument;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnSupersede;
        private System.Windows.Forms.Button btnRemoveDoc;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnSerach;
        private System.Windows.Forms.Button btnReAuthoriseAccess;
        private System.Windows.Forms.Button btnViewFromFile;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.CheckBox chkInclude3MonthsDocuments;
        private System.Windows.Forms.CheckBox chkExcludePrescriptionAndDespense;
        private System.Windows.Forms.CheckBox chkExcludeMedicareDocuments;
        private System.Windows.Forms.CheckBox chkExcludeDeprecatedStatus;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDocumentTypes;
        private System.Windows.Forms.CheckBox chkOnlyClinicalDocuments;
        private System.Windows.Forms.CheckBox chkOnlyApprovedStatus;
    }
}
