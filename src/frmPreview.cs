using System;
using System.Windows.Forms;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// Shows a built document package before it is sent; OK only after ConfirmForm has been confirmed.
    /// </summary>
    public partial class frmPreview : Form
    {
        #region Constructors
        public frmPreview()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        public string PathZipFile { get; set; }

        public Form ConfirmForm { get; set; }

        public bool IsSHS { get; set; }
        #endregion

        #region Form Event
        private void frmPreview_Load(object sender, EventArgs e)
        {
            this.Text = IsSHS ? "Preview Shared Health Summary" : "Preview Event Summary";
            string versionNumber;
            string setID;
            // A package that cannot be shown cannot be reviewed, so it cannot be sent.
            btnSend.Enabled = new Helper().ViewZipFile(PathZipFile, documentViewer, out versionNumber, out setID);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (ConfirmForm == null || ConfirmForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
