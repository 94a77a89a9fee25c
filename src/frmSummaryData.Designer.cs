namespace PCEHR.Adaptor
{
    partial class frmSummaryData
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
            this.summaryInfoCtrl = new PCEHR.Adaptor.SummaryInfoCtrl();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.chkDisplayHistory = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // summaryInfoCtrl
            // 
            this.summaryInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryInfoCtrl.Location = new System.Drawing.Point(0, 0);
            this.summaryInfoCtrl.Name = "summaryInfoCtrl";
            this.summaryInfoCtrl.Size = new System.Drawing.Size(1208, 513);
            this.summaryInfoCtrl.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.chkDisplayHistory);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 513);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1208, 45);
            this.pnlButtons.TabIndex = 1;
            // 
            // chkDisplayHistory
            // 
            this.chkDisplayHistory.AutoSize = true;
            this.chkDisplayHistory.Location = new System.Drawing.Point(12, 15);
            this.chkDisplayHistory.Name = "chkDisplayHistory";
            this.chkDisplayHistory.Size = new System.Drawing.Size(121, 17);
            this.chkDisplayHistory.TabIndex = 0;
            this.chkDisplayHistory.Text = "Display full history";
            this.chkDisplayHistory.UseVisualStyleBackColor = true;
            this.chkDisplayHistory.CheckedChanged += new System.EventHandler(this.chkDisplayHistory_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(1040, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1121, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSummaryData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1208, 558);
            this.Controls.Add(this.summaryInfoCtrl);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.Name = "frmSummaryData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Summary data";
            this.Load += new System.EventHandler(this.frmSummaryData_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private PCEHR.Adaptor.SummaryInfoCtrl summaryInfoCtrl;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.CheckBox chkDisplayHistory;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
