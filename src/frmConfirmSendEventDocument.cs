using System.Windows.Forms;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// The practice's confirmation before an Event Summary is sent; OK means confirmed.
    /// </summary>
    public partial class frmConfirmSendEventDocument : Form
    {
        #region Constructors
        public frmConfirmSendEventDocument()
        {
            InitializeComponent();
        }
        #endregion
    }
}
