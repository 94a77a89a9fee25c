namespace PCEHR.Adaptor
{
    /// <summary>
    /// The practice's confirmation before an Event Summary is sent; OK means confirmed.
    /// </summary>
    public class frmConfirmSendEventDocument : frmConfirmSendDocument
    {
        #region Constructors
        public frmConfirmSendEventDocument()
        {
            this.Name = "frmConfirmSendEventDocument";
            this.Text = "Confirm upload of Event Summary";
            this.lblStatement.Text = "Before this Event Summary is uploaded to the patient's My Health Record, please confirm that:\r\n\r\n - you have reviewed the summary and it is accurate;\r\n - the patient has not asked that it not be uploaded.";
        }
        #endregion
    }
}
