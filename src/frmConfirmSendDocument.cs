using System.Windows.Forms;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// The practice's confirmation before a Shared Health Summary is sent; OK means confirmed.
    /// </summary>
    public partial class frmConfirmSendDocument : Form
    {
        #region Constructors
        public frmConfirmSendDocument()
        {
            InitializeComponent();
        }
        #endregion
    }
}
