using System;
using System.Windows.Forms;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// Lets the user choose the items of a Shared Health Summary or Event Summary; OK leaves the chosen items in Doc.
    /// </summary>
    public partial class frmSummaryData : Form
    {
        #region Constants
        private const string DisplayFullHistoryText = "Display full history";
        private const string HideFullHistoryText = "Hide full history";
        #endregion

        #region Constructors
        public frmSummaryData()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        public bool IsEventData { get; set; }

        public SendDocument Doc { get; set; }

        public string DocumentName { get; set; }
        #endregion

        #region Form Event
        private void frmSummaryData_Load(object sender, EventArgs e)
        {
            if (Doc == null)
            {
                Doc = new SendDocument();
            }
            // Importing progress notes looks up the notes of Doc.Staff.
            if (Doc.Staff == null)
            {
                Doc.Staff = Talmevik.Core.Dal.GlobalInfo.Staff;
            }
            // Only an event summary is limited to today's items, so only it has older entries to show.
            chkDisplayHistory.Visible = IsEventData;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                summaryInfoCtrl.InitialLizeSummaryInfoCtrl(IsEventData, Doc);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void chkDisplayHistory_CheckedChanged(object sender, EventArgs e)
        {
            // DisplayHistoryEntry takes the caption of the wanted action: display adds the older
            // entries, hide takes the unticked ones away again.
            summaryInfoCtrl.DisplayHistoryEntry(chkDisplayHistory.Checked ? DisplayFullHistoryText : HideFullHistoryText);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            summaryInfoCtrl.RemoveUnCheckedItems();
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
