namespace PCEHR.Adaptor
{
    partial class frmRegisterPCEHR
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
            this.patientBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.authorisedRepresentativeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkACIRNo = new System.Windows.Forms.CheckBox();
            this.chkAODRNo = new System.Windows.Forms.CheckBox();
            this.chkACIRYes = new System.Windows.Forms.CheckBox();
            this.chkAODRYes = new System.Windows.Forms.CheckBox();
            this.chkPastPBSNo = new System.Windows.Forms.CheckBox();
            this.chkPastPBSYes = new System.Windows.Forms.CheckBox();
            this.chkPastMBSNo = new System.Windows.Forms.CheckBox();
            this.chkPastMBSYes = new System.Windows.Forms.CheckBox();
            this.chkPBSNo = new System.Windows.Forms.CheckBox();
            this.chkPBSYes = new System.Windows.Forms.CheckBox();
            this.chkMBSNo = new System.Windows.Forms.CheckBox();
            this.chkMBSYes = new System.Windows.Forms.CheckBox();
            this.lblPastPBS = new System.Windows.Forms.Label();
            this.lblPastMBS = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbResponseMethod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPhoneOrEmail = new System.Windows.Forms.TextBox();
            this.cmbResponseType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.lblPhoneOrEmail = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtGivenName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDVANumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.txtMedicareCard = new System.Windows.Forms.TextBox();
            this.txtDOB = new System.Windows.Forms.TextBox();
            this.txtFamilyName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHINumber = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.grbDemographicDetails = new System.Windows.Forms.GroupBox();
            this.txtIndigenous = new System.Windows.Forms.TextBox();
            this.chkRepresentive = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.reactionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pathologyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.immunisationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.procedureBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.diagnosisBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.historyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.btnFindRepresentive = new System.Windows.Forms.Button();
            this.grbAuthorisedRepresentative = new System.Windows.Forms.GroupBox();
            this.chkParentalAssertion = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkTermAndCondition = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.patientBindingSource)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authorisedRepresentativeBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResponseMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResponseType)).BeginInit();
            this.grbDemographicDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reactionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pathologyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.immunisationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.procedureBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).BeginInit();
            this.grbAuthorisedRepresentative.SuspendLayout();
            this.SuspendLayout();
            // 
            // patientBindingSource
            // 
            this.patientBindingSource.DataSource = typeof(Talmevik.Core.Dal.Patient);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox2.Controls.Add(this.chkTermAndCondition);
            this.groupBox2.Controls.Add(this.btnRefresh);
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnSubmit);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 545);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(905, 46);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(597, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(103, 29);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Refresh";
            this.toolTip1.SetToolTip(this.btnRefresh, "To update the latest information of consumer or authorised representative.");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(796, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 31);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(706, 8);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(84, 31);
            this.btnSubmit.TabIndex = 9;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // authorisedRepresentativeBindingSource
            // 
            this.authorisedRepresentativeBindingSource.DataSource = typeof(Talmevik.Core.Dal.Patient);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkACIRNo);
            this.groupBox1.Controls.Add(this.chkAODRNo);
            this.groupBox1.Controls.Add(this.chkACIRYes);
            this.groupBox1.Controls.Add(this.chkAODRYes);
            this.groupBox1.Controls.Add(this.chkPastPBSNo);
            this.groupBox1.Controls.Add(this.chkPastPBSYes);
            this.groupBox1.Controls.Add(this.chkPastMBSNo);
            this.groupBox1.Controls.Add(this.chkPastMBSYes);
            this.groupBox1.Controls.Add(this.chkPBSNo);
            this.groupBox1.Controls.Add(this.chkPBSYes);
            this.groupBox1.Controls.Add(this.chkMBSNo);
            this.groupBox1.Controls.Add(this.chkMBSYes);
            this.groupBox1.Controls.Add(this.lblPastPBS);
            this.groupBox1.Controls.Add(this.lblPastMBS);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 284);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(905, 162);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Consent to upload healthcare information";
            // 
            // chkACIRNo
            // 
            this.chkACIRNo.AutoSize = true;
            this.chkACIRNo.Location = new System.Drawing.Point(353, 138);
            this.chkACIRNo.Name = "chkACIRNo";
            this.chkACIRNo.Size = new System.Drawing.Size(40, 17);
            this.chkACIRNo.TabIndex = 3;
            this.chkACIRNo.Text = "No";
            this.chkACIRNo.UseVisualStyleBackColor = true;
            this.chkACIRNo.CheckedChanged += new System.EventHandler(this.chkACIRNo_CheckedChanged);
            // 
            // chkAODRNo
            // 
            this.chkAODRNo.AutoSize = true;
            this.chkAODRNo.Location = new System.Drawing.Point(353, 115);
            this.chkAODRNo.Name = "chkAODRNo";
            this.chkAODRNo.Size = new System.Drawing.Size(40, 17);
            this.chkAODRNo.TabIndex = 3;
            this.chkAODRNo.Text = "No";
            this.chkAODRNo.UseVisualStyleBackColor = true;
            this.chkAODRNo.CheckedChanged += new System.EventHandler(this.chkAODRNo_CheckedChanged);
            // 
            // chkACIRYes
            // 
            this.chkACIRYes.AutoSize = true;
            this.chkACIRYes.Location = new System.Drawing.Point(305, 138);
            this.chkACIRYes.Name = "chkACIRYes";
            this.chkACIRYes.Size = new System.Drawing.Size(44, 17);
            this.chkACIRYes.TabIndex = 3;
            this.chkACIRYes.Text = "Yes";
            this.chkACIRYes.UseVisualStyleBackColor = true;
            this.chkACIRYes.CheckedChanged += new System.EventHandler(this.chkACIRYes_CheckedChanged);
            // 
            // chkAODRYes
            // 
            this.chkAODRYes.AutoSize = true;
            this.chkAODRYes.Location = new System.Drawing.Point(305, 115);
            this.chkAODRYes.Name = "chkAODRYes";
            this.chkAODRYes.Size = new System.Drawing.Size(44, 17);
            this.chkAODRYes.TabIndex = 3;
            this.chkAODRYes.Text = "Yes";
            this.chkAODRYes.UseVisualStyleBackColor = true;
            this.chkAODRYes.CheckedChanged += new System.EventHandler(this.chkAODRYes_CheckedChanged);
            // 
            // chkPastPBSNo
            // 
            this.chkPastPBSNo.AutoSize = true;
            this.chkPastPBSNo.Location = new System.Drawing.Point(353, 95);
            this.chkPastPBSNo.Name = "chkPastPBSNo";
            this.chkPastPBSNo.Size = new System.Drawing.Size(40, 17);
            this.chkPastPBSNo.TabIndex = 3;
            this.chkPastPBSNo.Text = "No";
            this.chkPastPBSNo.UseVisualStyleBackColor = true;
            this.chkPastPBSNo.CheckedChanged += new System.EventHandler(this.chkPastPBSNo_CheckedChanged);
            // 
            // chkPastPBSYes
            // 
            this.chkPastPBSYes.AutoSize = true;
            this.chkPastPBSYes.Location = new System.Drawing.Point(305, 95);
            this.chkPastPBSYes.Name = "chkPastPBSYes";
            this.chkPastPBSYes.Size = new System.Drawing.Size(44, 17);
            this.chkPastPBSYes.TabIndex = 3;
            this.chkPastPBSYes.Text = "Yes";
            this.chkPastPBSYes.UseVisualStyleBackColor = true;
            this.chkPastPBSYes.CheckedChanged += new System.EventHandler(this.chkPastPBSYes_CheckedChanged);
            // 
            // chkPastMBSNo
            // 
            this.chkPastMBSNo.AutoSize = true;
            this.chkPastMBSNo.Location = new System.Drawing.Point(353, 49);
            this.chkPastMBSNo.Name = "chkPastMBSNo";
            this.chkPastMBSNo.Size = new System.Drawing.Size(40, 17);
            this.chkPastMBSNo.TabIndex = 3;
            this.chkPastMBSNo.Text = "No";
            this.chkPastMBSNo.UseVisualStyleBackColor = true;
            this.chkPastMBSNo.CheckedChanged += new System.EventHandler(this.chkPastMBSNo_CheckedChanged);
            // 
            // chkPastMBSYes
            // 
            this.chkPastMBSYes.AutoSize = true;
            this.chkPastMBSYes.Location = new System.Drawing.Point(305, 49);
            this.chkPastMBSYes.Name = "chkPastMBSYes";
            this.chkPastMBSYes.Size = new System.Drawing.Size(44, 17);
            this.chkPastMBSYes.TabIndex = 3;
            this.chkPastMBSYes.Text = "Yes";
            this.chkPastMBSYes.UseVisualStyleBackColor = true;
            this.chkPastMBSYes.CheckedChanged += new System.EventHandler(this.chkPastMBSYes_CheckedChanged);
            // 
            // chkPBSNo
            // 
            this.chkPBSNo.AutoSize = true;
            this.chkPBSNo.Location = new System.Drawing.Point(353, 72);
            this.chkPBSNo.Name = "chkPBSNo";
            this.chkPBSNo.Size = new System.Drawing.Size(40, 17);
            this.chkPBSNo.TabIndex = 3;
            this.chkPBSNo.Text = "No";
            this.chkPBSNo.UseVisualStyleBackColor = true;
            this.chkPBSNo.CheckedChanged += new System.EventHandler(this.chkPBSNo_CheckedChanged);
            // 
            // chkPBSYes
            // 
            this.chkPBSYes.AutoSize = true;
            this.chkPBSYes.Location = new System.Drawing.Point(305, 72);
            this.chkPBSYes.Name = "chkPBSYes";
            this.chkPBSYes.Size = new System.Drawing.Size(44, 17);
            this.chkPBSYes.TabIndex = 3;
            this.chkPBSYes.Text = "Yes";
            this.chkPBSYes.UseVisualStyleBackColor = true;
            this.chkPBSYes.CheckedChanged += new System.EventHandler(this.chkPBSYes_CheckedChanged);
            // 
            // chkMBSNo
            // 
            this.chkMBSNo.AutoSize = true;
            this.chkMBSNo.Location = new System.Drawing.Point(353, 26);
            this.chkMBSNo.Name = "chkMBSNo";
            this.chkMBSNo.Size = new System.Drawing.Size(40, 17);
            this.chkMBSNo.TabIndex = 3;
            this.chkMBSNo.Text = "No";
            this.chkMBSNo.UseVisualStyleBackColor = true;
            this.chkMBSNo.CheckedChanged += new System.EventHandler(this.chkMBSNo_CheckedChanged);
            // 
            // chkMBSYes
            // 
            this.chkMBSYes.AutoSize = true;
            this.chkMBSYes.Location = new System.Drawing.Point(305, 26);
            this.chkMBSYes.Name = "chkMBSYes";
            this.chkMBSYes.Size = new System.Drawing.Size(44, 17);
            this.chkMBSYes.TabIndex = 3;
            this.chkMBSYes.Text = "Yes";
            this.chkMBSYes.UseVisualStyleBackColor = true;
            this.chkMBSYes.CheckedChanged += new System.EventHandler(this.chkMBSYes_CheckedChanged);
            // 
            // lblPastPBS
            // 
            this.lblPastPBS.AutoSize = true;
            this.lblPastPBS.Location = new System.Drawing.Point(41, 96);
            this.lblPastPBS.Name = "lblPastPBS";
            this.lblPastPBS.Size = new System.Drawing.Size(241, 13);
            this.lblPastPBS.TabIndex = 2;
            this.lblPastPBS.Text = "Past Pharmaceutical Benefits Scheme information";
            this.lblPastPBS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPastMBS
            // 
            this.lblPastMBS.AutoSize = true;
            this.lblPastMBS.Location = new System.Drawing.Point(64, 50);
            this.lblPastMBS.Name = "lblPastMBS";
            this.lblPastMBS.Size = new System.Drawing.Size(218, 13);
            this.lblPastMBS.TabIndex = 2;
            this.lblPastMBS.Text = "Past Medicare Benefits Schedule information";
            this.lblPastMBS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(73, 139);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(209, 13);
            this.label31.TabIndex = 2;
            this.label31.Text = "Australian Childhood Immunisation Register";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(123, 116);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(159, 13);
            this.label30.TabIndex = 2;
            this.label30.Text = "Australian Organ Donor Register";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(32, 73);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(250, 13);
            this.label28.TabIndex = 2;
            this.label28.Text = "Future Pharmaceutical Benefits Scheme information";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(55, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(227, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Future Medicare Benefits Schedule information";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbResponseMethod);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtPhoneOrEmail);
            this.groupBox3.Controls.Add(this.cmbResponseType);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.lblPhoneOrEmail);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 446);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(905, 99);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Registration Details";
            // 
            // cmbResponseMethod
            // 
            this.cmbResponseMethod.DisplayMember = "Value";
            this.cmbResponseMethod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbResponseMethod.Location = new System.Drawing.Point(187, 53);
            this.cmbResponseMethod.Name = "cmbResponseMethod";
            this.cmbResponseMethod.Size = new System.Drawing.Size(560, 21);
            this.cmbResponseMethod.TabIndex = 5;
            this.cmbResponseMethod.ValueMember = "Key";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Identity Verification Method";
            // 
            // txtPhoneOrEmail
            // 
            this.txtPhoneOrEmail.Location = new System.Drawing.Point(503, 25);
            this.txtPhoneOrEmail.Name = "txtPhoneOrEmail";
            this.txtPhoneOrEmail.Size = new System.Drawing.Size(244, 20);
            this.txtPhoneOrEmail.TabIndex = 4;
            // 
            // cmbResponseType
            // 
            this.cmbResponseType.DisplayMember = "Value";
            this.cmbResponseType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbResponseType.Location = new System.Drawing.Point(187, 24);
            this.cmbResponseType.Name = "cmbResponseType";
            this.cmbResponseType.Size = new System.Drawing.Size(229, 21);
            this.cmbResponseType.TabIndex = 3;
            this.cmbResponseType.ValueMember = "Key";
            this.cmbResponseType.ValueChanged += new System.EventHandler(this.cmbResponseType_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(77, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = " IVC delivery method";
            // 
            // lblPhoneOrEmail
            // 
            this.lblPhoneOrEmail.AutoSize = true;
            this.lblPhoneOrEmail.Location = new System.Drawing.Point(424, 29);
            this.lblPhoneOrEmail.Name = "lblPhoneOrEmail";
            this.lblPhoneOrEmail.Size = new System.Drawing.Size(78, 13);
            this.lblPhoneOrEmail.TabIndex = 3;
            this.lblPhoneOrEmail.Text = "Phone Number";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(276, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "First Name";
            // 
            // txtGivenName
            // 
            this.txtGivenName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "FirstName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtGivenName.Location = new System.Drawing.Point(339, 22);
            this.txtGivenName.Name = "txtGivenName";
            this.txtGivenName.ReadOnly = true;
            this.txtGivenName.Size = new System.Drawing.Size(190, 20);
            this.txtGivenName.TabIndex = 5;
            this.txtGivenName.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(553, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "DVA Number";
            // 
            // txtDVANumber
            // 
            this.txtDVANumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "VeteranCard", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDVANumber.Location = new System.Drawing.Point(629, 45);
            this.txtDVANumber.Name = "txtDVANumber";
            this.txtDVANumber.ReadOnly = true;
            this.txtDVANumber.Size = new System.Drawing.Size(251, 20);
            this.txtDVANumber.TabIndex = 3;
            this.txtDVANumber.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(303, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Sex";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(546, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Medicare Card";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(72, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "DOB";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(53, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Surname";
            // 
            // txtSex
            // 
            this.txtSex.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "Gender", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtSex.Location = new System.Drawing.Point(339, 50);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(190, 20);
            this.txtSex.TabIndex = 48;
            this.txtSex.TabStop = false;
            // 
            // txtMedicareCard
            // 
            this.txtMedicareCard.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "MedicareCard.Code", true));
            this.txtMedicareCard.Location = new System.Drawing.Point(629, 20);
            this.txtMedicareCard.Name = "txtMedicareCard";
            this.txtMedicareCard.ReadOnly = true;
            this.txtMedicareCard.Size = new System.Drawing.Size(138, 20);
            this.txtMedicareCard.TabIndex = 0;
            this.txtMedicareCard.TabStop = false;
            // 
            // txtDOB
            // 
            this.txtDOB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "Dob", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDOB.Location = new System.Drawing.Point(108, 50);
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.ReadOnly = true;
            this.txtDOB.Size = new System.Drawing.Size(162, 20);
            this.txtDOB.TabIndex = 0;
            this.txtDOB.TabStop = false;
            // 
            // txtFamilyName
            // 
            this.txtFamilyName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "SurName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFamilyName.Location = new System.Drawing.Point(108, 22);
            this.txtFamilyName.Name = "txtFamilyName";
            this.txtFamilyName.ReadOnly = true;
            this.txtFamilyName.Size = new System.Drawing.Size(162, 20);
            this.txtFamilyName.TabIndex = 0;
            this.txtFamilyName.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(546, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Verified IHI No.";
            // 
            // txtHINumber
            // 
            this.txtHINumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "HI", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtHINumber.Location = new System.Drawing.Point(629, 71);
            this.txtHINumber.Name = "txtHINumber";
            this.txtHINumber.ReadOnly = true;
            this.txtHINumber.Size = new System.Drawing.Size(251, 20);
            this.txtHINumber.TabIndex = 0;
            this.txtHINumber.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 79);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Indigenous Status";
            // 
            // grbDemographicDetails
            // 
            this.grbDemographicDetails.AutoSize = true;
            this.grbDemographicDetails.Controls.Add(this.txtIndigenous);
            this.grbDemographicDetails.Controls.Add(this.chkRepresentive);
            this.grbDemographicDetails.Controls.Add(this.textBox2);
            this.grbDemographicDetails.Controls.Add(this.label11);
            this.grbDemographicDetails.Controls.Add(this.label18);
            this.grbDemographicDetails.Controls.Add(this.label14);
            this.grbDemographicDetails.Controls.Add(this.txtHINumber);
            this.grbDemographicDetails.Controls.Add(this.txtGivenName);
            this.grbDemographicDetails.Controls.Add(this.label9);
            this.grbDemographicDetails.Controls.Add(this.txtDVANumber);
            this.grbDemographicDetails.Controls.Add(this.txtFamilyName);
            this.grbDemographicDetails.Controls.Add(this.label4);
            this.grbDemographicDetails.Controls.Add(this.txtDOB);
            this.grbDemographicDetails.Controls.Add(this.txtMedicareCard);
            this.grbDemographicDetails.Controls.Add(this.label17);
            this.grbDemographicDetails.Controls.Add(this.label8);
            this.grbDemographicDetails.Controls.Add(this.label3);
            this.grbDemographicDetails.Controls.Add(this.txtSex);
            this.grbDemographicDetails.Controls.Add(this.label5);
            this.grbDemographicDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbDemographicDetails.Location = new System.Drawing.Point(0, 0);
            this.grbDemographicDetails.Name = "grbDemographicDetails";
            this.grbDemographicDetails.Size = new System.Drawing.Size(905, 138);
            this.grbDemographicDetails.TabIndex = 0;
            this.grbDemographicDetails.TabStop = false;
            this.grbDemographicDetails.Text = "Consumer";
            // 
            // txtIndigenous
            // 
            this.txtIndigenous.Location = new System.Drawing.Point(108, 76);
            this.txtIndigenous.Name = "txtIndigenous";
            this.txtIndigenous.ReadOnly = true;
            this.txtIndigenous.Size = new System.Drawing.Size(421, 20);
            this.txtIndigenous.TabIndex = 51;
            // 
            // chkRepresentive
            // 
            this.chkRepresentive.AutoSize = true;
            this.chkRepresentive.Location = new System.Drawing.Point(108, 102);
            this.chkRepresentive.Name = "chkRepresentive";
            this.chkRepresentive.Size = new System.Drawing.Size(89, 17);
            this.chkRepresentive.TabIndex = 50;
            this.chkRepresentive.Text = "Representive";
            this.chkRepresentive.UseVisualStyleBackColor = true;
            this.chkRepresentive.CheckedChanged += new System.EventHandler(this.chkRepresentive_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "MedicareCard.Order", true));
            this.textBox2.Location = new System.Drawing.Point(823, 22);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(56, 20);
            this.textBox2.TabIndex = 49;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(773, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Ref No.";
            // 
            // reactionBindingSource
            // 
            this.reactionBindingSource.DataSource = typeof(ClinNet.DAL.Reaction);
            // 
            // pathologyBindingSource
            // 
            this.pathologyBindingSource.DataSource = typeof(ClinNet.DAL.Pathology);
            // 
            // immunisationBindingSource
            // 
            this.immunisationBindingSource.DataSource = typeof(ClinNet.DAL.Immunisation);
            // 
            // procedureBindingSource
            // 
            this.procedureBindingSource.DataSource = typeof(ClinNet.DAL.History);
            // 
            // diagnosisBindingSource
            // 
            this.diagnosisBindingSource.DataSource = typeof(ClinNet.DAL.History);
            // 
            // historyBindingSource
            // 
            this.historyBindingSource.DataSource = typeof(ClinNet.DAL.History);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(544, 29);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(76, 13);
            this.label23.TabIndex = 1;
            this.label23.Text = "Medicare Card";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(72, 55);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(30, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "DOB";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(53, 29);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(49, 13);
            this.label25.TabIndex = 1;
            this.label25.Text = "Surname";
            // 
            // textBox5
            // 
            this.textBox5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.authorisedRepresentativeBindingSource, "Dob", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBox5.Location = new System.Drawing.Point(108, 52);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(162, 20);
            this.textBox5.TabIndex = 0;
            this.textBox5.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(308, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(25, 13);
            this.label20.TabIndex = 1;
            this.label20.Text = "Sex";
            // 
            // textBox4
            // 
            this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.authorisedRepresentativeBindingSource, "VeteranCard", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBox4.Location = new System.Drawing.Point(629, 52);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(250, 20);
            this.textBox4.TabIndex = 3;
            this.textBox4.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(553, 58);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(69, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "DVA Number";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(773, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Ref No.";
            // 
            // textBox3
            // 
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.authorisedRepresentativeBindingSource, "FirstName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBox3.Location = new System.Drawing.Point(339, 26);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(190, 20);
            this.textBox3.TabIndex = 5;
            this.textBox3.TabStop = false;
            // 
            // textBox8
            // 
            this.textBox8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.authorisedRepresentativeBindingSource, "MedicareCard.Code", true));
            this.textBox8.Location = new System.Drawing.Point(629, 26);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(137, 20);
            this.textBox8.TabIndex = 0;
            this.textBox8.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(543, 84);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(79, 13);
            this.label26.TabIndex = 1;
            this.label26.Text = "Verified IHI No.";
            // 
            // textBox10
            // 
            this.textBox10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.authorisedRepresentativeBindingSource, "Gender", true));
            this.textBox10.Location = new System.Drawing.Point(339, 52);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(190, 20);
            this.textBox10.TabIndex = 0;
            this.textBox10.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.authorisedRepresentativeBindingSource, "HI", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBox1.Location = new System.Drawing.Point(629, 78);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(250, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            // 
            // textBox11
            // 
            this.textBox11.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.authorisedRepresentativeBindingSource, "SurName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBox11.Location = new System.Drawing.Point(108, 26);
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(162, 20);
            this.textBox11.TabIndex = 0;
            this.textBox11.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(276, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 6;
            this.label16.Text = "First Name";
            // 
            // textBox9
            // 
            this.textBox9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.authorisedRepresentativeBindingSource, "MedicareCard.Order", true));
            this.textBox9.Location = new System.Drawing.Point(823, 26);
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(56, 20);
            this.textBox9.TabIndex = 49;
            // 
            // btnFindRepresentive
            // 
            this.btnFindRepresentive.Location = new System.Drawing.Point(757, 104);
            this.btnFindRepresentive.Name = "btnFindRepresentive";
            this.btnFindRepresentive.Size = new System.Drawing.Size(119, 23);
            this.btnFindRepresentive.TabIndex = 50;
            this.btnFindRepresentive.Text = "Find Representive";
            this.btnFindRepresentive.UseVisualStyleBackColor = true;
            this.btnFindRepresentive.Click += new System.EventHandler(this.btnFindRepresentive_Click);
            // 
            // grbAuthorisedRepresentative
            // 
            this.grbAuthorisedRepresentative.AutoSize = true;
            this.grbAuthorisedRepresentative.Controls.Add(this.chkParentalAssertion);
            this.grbAuthorisedRepresentative.Controls.Add(this.btnFindRepresentive);
            this.grbAuthorisedRepresentative.Controls.Add(this.textBox9);
            this.grbAuthorisedRepresentative.Controls.Add(this.label16);
            this.grbAuthorisedRepresentative.Controls.Add(this.textBox11);
            this.grbAuthorisedRepresentative.Controls.Add(this.textBox1);
            this.grbAuthorisedRepresentative.Controls.Add(this.textBox10);
            this.grbAuthorisedRepresentative.Controls.Add(this.label26);
            this.grbAuthorisedRepresentative.Controls.Add(this.textBox8);
            this.grbAuthorisedRepresentative.Controls.Add(this.textBox3);
            this.grbAuthorisedRepresentative.Controls.Add(this.label12);
            this.grbAuthorisedRepresentative.Controls.Add(this.label19);
            this.grbAuthorisedRepresentative.Controls.Add(this.textBox4);
            this.grbAuthorisedRepresentative.Controls.Add(this.label20);
            this.grbAuthorisedRepresentative.Controls.Add(this.textBox5);
            this.grbAuthorisedRepresentative.Controls.Add(this.label25);
            this.grbAuthorisedRepresentative.Controls.Add(this.label24);
            this.grbAuthorisedRepresentative.Controls.Add(this.label23);
            this.grbAuthorisedRepresentative.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbAuthorisedRepresentative.Location = new System.Drawing.Point(0, 138);
            this.grbAuthorisedRepresentative.Name = "grbAuthorisedRepresentative";
            this.grbAuthorisedRepresentative.Size = new System.Drawing.Size(905, 146);
            this.grbAuthorisedRepresentative.TabIndex = 6;
            this.grbAuthorisedRepresentative.TabStop = false;
            this.grbAuthorisedRepresentative.Text = "Authorised Representative";
            // 
            // chkParentalAssertion
            // 
            this.chkParentalAssertion.AutoSize = true;
            this.chkParentalAssertion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkParentalAssertion.Location = new System.Drawing.Point(108, 108);
            this.chkParentalAssertion.Name = "chkParentalAssertion";
            this.chkParentalAssertion.Size = new System.Drawing.Size(211, 17);
            this.chkParentalAssertion.TabIndex = 51;
            this.chkParentalAssertion.Text = "Parental Responsibility Assertion";
            this.chkParentalAssertion.UseVisualStyleBackColor = true;
            // 
            // chkTermAndCondition
            // 
            this.chkTermAndCondition.AutoSize = true;
            this.chkTermAndCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTermAndCondition.Location = new System.Drawing.Point(50, 16);
            this.chkTermAndCondition.Name = "chkTermAndCondition";
            this.chkTermAndCondition.Size = new System.Drawing.Size(426, 17);
            this.chkTermAndCondition.TabIndex = 11;
            this.chkTermAndCondition.Text = "Consent to register and upload documents obtained from the individual";
            this.chkTermAndCondition.UseVisualStyleBackColor = true;
            // 
            // frmRegisterPCEHR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(905, 656);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grbAuthorisedRepresentative);
            this.Controls.Add(this.grbDemographicDetails);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "frmRegisterPCEHR";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assisted Registration";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmRegisterPCEHR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.patientBindingSource)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authorisedRepresentativeBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResponseMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResponseType)).EndInit();
            this.grbDemographicDetails.ResumeLayout(false);
            this.grbDemographicDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reactionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pathologyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.immunisationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.procedureBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).EndInit();
            this.grbAuthorisedRepresentative.ResumeLayout(false);
            this.grbAuthorisedRepresentative.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource reactionBindingSource;
        private System.Windows.Forms.BindingSource diagnosisBindingSource;
        private System.Windows.Forms.BindingSource pathologyBindingSource;
        private System.Windows.Forms.BindingSource immunisationBindingSource;
        private System.Windows.Forms.BindingSource historyBindingSource;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.BindingSource patientBindingSource;
        private System.Windows.Forms.BindingSource procedureBindingSource;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtPhoneOrEmail;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbResponseType;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblPhoneOrEmail;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbResponseMethod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource authorisedRepresentativeBindingSource;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtHINumber;
        private System.Windows.Forms.TextBox txtGivenName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDVANumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.TextBox txtMedicareCard;
        private System.Windows.Forms.TextBox txtDOB;
        private System.Windows.Forms.TextBox txtFamilyName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox grbDemographicDetails;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox chkRepresentive;
        private System.Windows.Forms.Label lblPastPBS;
        private System.Windows.Forms.Label lblPastMBS;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkMBSYes;
        private System.Windows.Forms.CheckBox chkAODRNo;
        private System.Windows.Forms.CheckBox chkAODRYes;
        private System.Windows.Forms.CheckBox chkPastPBSNo;
        private System.Windows.Forms.CheckBox chkPastPBSYes;
        private System.Windows.Forms.CheckBox chkPBSNo;
        private System.Windows.Forms.CheckBox chkPBSYes;
        private System.Windows.Forms.CheckBox chkMBSNo;
        private System.Windows.Forms.CheckBox chkPastMBSNo;
        private System.Windows.Forms.CheckBox chkPastMBSYes;
        private System.Windows.Forms.CheckBox chkACIRNo;
        private System.Windows.Forms.CheckBox chkACIRYes;
        private System.Windows.Forms.TextBox txtIndigenous;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Button btnFindRepresentive;
        private System.Windows.Forms.GroupBox grbAuthorisedRepresentative;
        private System.Windows.Forms.CheckBox chkParentalAssertion;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkTermAndCondition;
    }
}
