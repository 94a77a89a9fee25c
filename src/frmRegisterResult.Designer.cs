namespace PCEHR.Adaptor
{
    partial class frmRegisterResult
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
            this.grpPatient = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDOB = new System.Windows.Forms.Label();
            this.txtDOB = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lblIHI = new System.Windows.Forms.Label();
            this.txtIHI = new System.Windows.Forms.TextBox();
            this.grpTransaction = new System.Windows.Forms.GroupBox();
            this.txtTransactionInfo = new System.Windows.Forms.TextBox();
            this.grpIVC = new System.Windows.Forms.GroupBox();
            this.lblIVCCode = new System.Windows.Forms.Label();
            this.txtIVCCode = new System.Windows.Forms.TextBox();
            this.lblIVCExpiryDate = new System.Windows.Forms.Label();
            this.txtIVCExpiryDate = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpPatient.SuspendLayout();
            this.grpTransaction.SuspendLayout();
            this.grpIVC.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPatient
            // 
            this.grpPatient.Controls.Add(this.lblName);
            this.grpPatient.Controls.Add(this.txtName);
            this.grpPatient.Controls.Add(this.lblDOB);
            this.grpPatient.Controls.Add(this.txtDOB);
            this.grpPatient.Controls.Add(this.lblSex);
            this.grpPatient.Controls.Add(this.txtSex);
            this.grpPatient.Controls.Add(this.lblIHI);
            this.grpPatient.Controls.Add(this.txtIHI);
            this.grpPatient.Location = new System.Drawing.Point(12, 12);
            this.grpPatient.Name = "grpPatient";
            this.grpPatient.Size = new System.Drawing.Size(436, 104);
            this.grpPatient.TabIndex = 0;
            this.grpPatient.TabStop = false;
            this.grpPatient.Text = "Patient";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 22);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(320, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblDOB
            // 
            this.lblDOB.AutoSize = true;
            this.lblDOB.Location = new System.Drawing.Point(15, 51);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(69, 13);
            this.lblDOB.TabIndex = 2;
            this.lblDOB.Text = "Date of birth:";
            // 
            // txtDOB
            // 
            this.txtDOB.Location = new System.Drawing.Point(100, 48);
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.ReadOnly = true;
            this.txtDOB.Size = new System.Drawing.Size(120, 20);
            this.txtDOB.TabIndex = 3;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(245, 51);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(28, 13);
            this.lblSex.TabIndex = 4;
            this.lblSex.Text = "Sex:";
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(300, 48);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(120, 20);
            this.txtSex.TabIndex = 5;
            // 
            // lblIHI
            // 
            this.lblIHI.AutoSize = true;
            this.lblIHI.Location = new System.Drawing.Point(15, 77);
            this.lblIHI.Name = "lblIHI";
            this.lblIHI.Size = new System.Drawing.Size(24, 13);
            this.lblIHI.TabIndex = 6;
            this.lblIHI.Text = "IHI:";
            // 
            // txtIHI
            // 
            this.txtIHI.Location = new System.Drawing.Point(100, 74);
            this.txtIHI.Name = "txtIHI";
            this.txtIHI.ReadOnly = true;
            this.txtIHI.Size = new System.Drawing.Size(320, 20);
            this.txtIHI.TabIndex = 7;
            // 
            // grpTransaction
            // 
            this.grpTransaction.Controls.Add(this.txtTransactionInfo);
            this.grpTransaction.Location = new System.Drawing.Point(12, 122);
            this.grpTransaction.Name = "grpTransaction";
            this.grpTransaction.Size = new System.Drawing.Size(436, 110);
            this.grpTransaction.TabIndex = 1;
            this.grpTransaction.TabStop = false;
            this.grpTransaction.Text = "Transaction";
            // 
            // txtTransactionInfo
            // 
            this.txtTransactionInfo.Location = new System.Drawing.Point(15, 20);
            this.txtTransactionInfo.Multiline = true;
            this.txtTransactionInfo.Name = "txtTransactionInfo";
            this.txtTransactionInfo.ReadOnly = true;
            this.txtTransactionInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTransactionInfo.Size = new System.Drawing.Size(405, 80);
            this.txtTransactionInfo.TabIndex = 0;
            // 
            // grpIVC
            // 
            this.grpIVC.Controls.Add(this.lblIVCCode);
            this.grpIVC.Controls.Add(this.txtIVCCode);
            this.grpIVC.Controls.Add(this.lblIVCExpiryDate);
            this.grpIVC.Controls.Add(this.txtIVCExpiryDate);
            this.grpIVC.Location = new System.Drawing.Point(12, 238);
            this.grpIVC.Name = "grpIVC";
            this.grpIVC.Size = new System.Drawing.Size(436, 55);
            this.grpIVC.TabIndex = 2;
            this.grpIVC.TabStop = false;
            this.grpIVC.Text = "Identity verification code";
            // 
            // lblIVCCode
            // 
            this.lblIVCCode.AutoSize = true;
            this.lblIVCCode.Location = new System.Drawing.Point(15, 25);
            this.lblIVCCode.Name = "lblIVCCode";
            this.lblIVCCode.Size = new System.Drawing.Size(55, 13);
            this.lblIVCCode.TabIndex = 0;
            this.lblIVCCode.Text = "IVC code:";
            // 
            // txtIVCCode
            // 
            this.txtIVCCode.Location = new System.Drawing.Point(100, 22);
            this.txtIVCCode.Name = "txtIVCCode";
            this.txtIVCCode.ReadOnly = true;
            this.txtIVCCode.Size = new System.Drawing.Size(120, 20);
            this.txtIVCCode.TabIndex = 1;
            // 
            // lblIVCExpiryDate
            // 
            this.lblIVCExpiryDate.AutoSize = true;
            this.lblIVCExpiryDate.Location = new System.Drawing.Point(245, 25);
            this.lblIVCExpiryDate.Name = "lblIVCExpiryDate";
            this.lblIVCExpiryDate.Size = new System.Drawing.Size(46, 13);
            this.lblIVCExpiryDate.TabIndex = 2;
            this.lblIVCExpiryDate.Text = "Valid to:";
            // 
            // txtIVCExpiryDate
            // 
            this.txtIVCExpiryDate.Location = new System.Drawing.Point(300, 22);
            this.txtIVCExpiryDate.Name = "txtIVCExpiryDate";
            this.txtIVCExpiryDate.ReadOnly = true;
            this.txtIVCExpiryDate.Size = new System.Drawing.Size(120, 20);
            this.txtIVCExpiryDate.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(373, 301);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frmRegisterResult
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(460, 334);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpIVC);
            this.Controls.Add(this.grpTransaction);
            this.Controls.Add(this.grpPatient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegisterResult";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration result";
            this.Load += new System.EventHandler(this.frmRegisterResult_Load);
            this.grpPatient.ResumeLayout(false);
            this.grpPatient.PerformLayout();
            this.grpTransaction.ResumeLayout(false);
            this.grpTransaction.PerformLayout();
            this.grpIVC.ResumeLayout(false);
            this.grpIVC.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPatient;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDOB;
        private System.Windows.Forms.TextBox txtDOB;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.Label lblIHI;
        private System.Windows.Forms.TextBox txtIHI;
        private System.Windows.Forms.GroupBox grpTransaction;
        private System.Windows.Forms.TextBox txtTransactionInfo;
        private System.Windows.Forms.GroupBox grpIVC;
        private System.Windows.Forms.Label lblIVCCode;
        private System.Windows.Forms.TextBox txtIVCCode;
        private System.Windows.Forms.Label lblIVCExpiryDate;
        private System.Windows.Forms.TextBox txtIVCExpiryDate;
        private System.Windows.Forms.Button btnOK;
    }
}
