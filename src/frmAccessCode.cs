/*
 * Collects a record access code or a choice of emergency access; ticking the emergency box
 * disables the code box, and setting DisableEmergency turns the box off and clears it.
 */
using System;
using System.Windows.Forms;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// Asks for the access code of a patient's record, or for emergency access.
    /// </summary>
    public partial class frmAccessCode : Form
    {
        #region Constructors
        public frmAccessCode()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        public string AccessCode
        {
            // Surrounding spaces are dropped; empty when nothing was typed.
            get { return txtAccessCode.Text.Trim(); }
        }

        public bool Emergency
        {
            get { return chkEmergency.Checked; }
        }

        public bool DisableEmergency
        {
            get { return !chkEmergency.Enabled; }
            set
            {
                chkEmergency.Enabled = !value;
                // If the box was ticked, clearing it fires chkEmergency_CheckedChanged, which
                // enables the code box again.
                if (value)
                {
                    chkEmergency.Checked = false;
                }
            }
        }
        #endregion

        #region Form Event
        private void chkEmergency_CheckedChanged(object sender, EventArgs e)
        {
            // Emergency access needs no code.
            txtAccessCode.Enabled = !chkEmergency.Checked;
        }
        #endregion
    }
}
