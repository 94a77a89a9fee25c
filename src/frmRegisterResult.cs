using System;
using System.Windows.Forms;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// Shows the outcome of an assisted registration: the patient, the transaction and the IVC.
    /// </summary>
    public partial class frmRegisterResult : Form
    {
        #region Constructors
        public frmRegisterResult()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        public Talmevik.Core.Dal.Patient Patient { get; set; }

        public string TransactionInfo { get; set; }

        public string IVCCode { get; set; }

        public string IVCExpiryDate { get; set; }
        #endregion

        #region Form Event
        private void frmRegisterResult_Load(object sender, EventArgs e)
        {
            if (Patient != null)
            {
                txtName.Text = string.Format("{0} {1}", Patient.FirstName, Patient.SurName).Trim();
                txtDOB.Text = Patient.Dob.HasValue ? Patient.Dob.Value.ToString("dd/MM/yyyy") : string.Empty;
                txtSex.Text = Patient.Gender;
                txtIHI.Text = Patient.HI != null ? Patient.HI.IHINumber : string.Empty;
            }
            // The service answers with \n line breaks; the text box needs \r\n.
            txtTransactionInfo.Text = (TransactionInfo ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtIVCCode.Text = IVCCode;
            txtIVCExpiryDate.Text = IVCExpiryDate;
        }
        #endregion
    }
}
