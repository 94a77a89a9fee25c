/*
 * Lets the user search a patient's PCEHR document list, download and view a chosen document, then
 * print, save, import, supersede or remove it. Load resets the shared access state, binds the grid
 * to a list owned by the form and starts a search. Each slow service call runs on a
 * BackgroundWorker, and its completion handler restores the cursor and the action buttons. A
 * search stores its results in the static _list and raises OnViewListDocument, whose handler
 * copies them into the grid's list on the UI thread. A download writes a zip under the temp folder
 * and records its path in _currentDocZip; print, save, supersede and remove act on the selected
 * row only when it matches DocViewing, the document last opened, and their outcomes are passed out
 * through the form's events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talmevik.Common;
using System.IO;

using Infragistics.Win.UltraWinGrid;

using Talmevik.Winform;
using System.ComponentModel;
using Infragistics.Win;

namespace PCEHR.Adaptor
{
    public partial class frmSearchDocument : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region Constants
        /// <summary>
        /// Also used as display text in DocumentTypes; btnSupersede compares DocumentType with it
        /// using ==, so only rows whose type text matches exactly raise OnReplaceDocument.
        /// </summary>
        private const string EVENTDOCUMENT = "Event Summary";
        /// <summary>
        /// Rows whose DocumentType equals this text are refused by btnSupersede before the view,
        /// owner and status checks are reached.
        /// </summary>
        private const string SHAREDHEALTHSUMMARYDOCUMENT = "Shared Health Summary";
        /// <summary>
        /// Matched against the upload result after ToUpper, so "Success" or "PCEHR_SUCCESS"
        /// anywhere in the text both count as success in ReplaceEventDocument.
        /// </summary>
        private const string SUCCESS = "SUCCESS";
        /// <summary>
        /// RemoveDocument checks the service result with a case-sensitive Contains of this text;
        /// any other result is reported as an ownership refusal.
        /// </summary>
        private const string PCEHR_SUCCESS = "PCEHR_SUCCESS";
        /// <summary>
        /// Compared with DocumentInfo.Status using case-sensitive Equals; print, save, view,
        /// double-click and remove refuse rows whose status text is exactly this.
        /// </summary>
        private const string WithdrawOrRemovedStatus = "Withdrawn or Removed";
        #endregion

        #region Properties
        #region Public properties
        /// <summary>
        /// Patient whose documents are listed. Load puts its FullName and HI.IHINumber in the
        /// window title when it is set, and every service call receives it as is.
        /// </summary>
        public Talmevik.Core.Dal.Patient Patient
        {
            get ;
            set;
        }
        /// <summary>
        /// Staff member passed to every access and service call; ReplaceEventDocument also copies
        /// its FullName into the Doctor of the new DocumentInfo.
        /// </summary>
        public Talmevik.Core.Dal.Staff Staff
        {
            get;
            set;
        }
        /// <summary>
        /// Document last chosen for viewing, download or import. Print, save, supersede and remove
        /// compare the selected row's DocumentID with it to decide whether the zip in
        /// _currentDocZip belongs to that row. RunSearch resets it to null.
        /// </summary>
        public DocumentInfo DocViewing
        {
            get;
            set;
        }

        /// <summary>
        /// Becomes Sign_On only in SearchDocument once access succeeds; IsGain reads it to gate the
        /// view, save, supersede, remove and import buttons.
        /// </summary>
        public Talmevik.Common.PcehrStatus PCEHRStatus
        {
            get;
            set;
        }

        public frmSummaryData FrmSummaryData
        {
            get;
            set;
        }
        /// <summary>
        /// Filled as an out argument by Helper.ViewZipFile each time a zip is rendered into
        /// documentViewer.
        /// </summary>
        public string CurrentVersionNumber
        {
            get
            {
                return _currentVersionNumber;
            }
        }
        /// <summary>
        /// Filled by the same ViewZipFile calls; the setter lets outside code overwrite it.
        /// </summary>
        public string SetID
        {
            get
            {
                return _setID;
            }
            set
            {
                _setID = value;
            }
        }
        /// <summary>
        /// Path of the zip last downloaded, or uploaded by a supersede; empty when no download has
        /// succeeded.
        /// </summary>
        public string DocZipPath
        {
            get
            {
                return _currentDocZip;
            }
        }
        #endregion

        #region Private properties
        /// <summary>
        /// The result list and the access state are static, so every open frmSearchDocument shares
        /// them; the current zip path is each window's own.
        /// </summary>
        public static BindingList<DocumentInfo> _list;
        /// <summary>
        /// Last result of Helper.GainAccessDocument, shared by every form. AccessCodeFail, Error
        /// and NetworkFail count as failure and make the next service call ask for access again;
        /// Load resets it to Error so each newly loaded form requests access anew.
        /// </summary>
        public static PcehrServiceResult _isGainAccess;
        /// <summary>
        /// Set to a new temp path at the start of each download and cleared to empty on any
        /// failure, so completion handlers test it for emptiness to learn whether a file arrived.
        /// </summary>
        public string _currentDocZip;
        string _setID;
        /// <summary>
        /// Built once, on the first read of DocumentTypes, and then kept for all forms.
        /// </summary>
        static List<KeyValuePair<string, string>> _documentTypes;
        public static List<KeyValuePair<string, string>> DocumentTypes
        {
            get
            {
                if (_documentTypes == null)
                {
                    // Keys are the numeric codes sent to the search, values the text shown; the
                    // combo displays Value and uses Key as its value. Choosing "Discharge Summary"
                    // makes SearchDocument parse "6" and pass 6. "All" (key "0") must stay first,
                    // because the code treats SelectedIndex 0 as no type filter.
                    _documentTypes = new List<KeyValuePair<string, string>> {
                     new KeyValuePair<string, string>("0","All"),
                     new KeyValuePair<string, string>("1","Advanced Care Directive Custodian Record"),
                     new KeyValuePair<string, string>("2","Australian Childhood Immunisation Register"),
                     new KeyValuePair<string, string>("3","Australian OrganDonor Register"),
                     new KeyValuePair<string, string>("5","Consumer Entered Health Summary"),
                     new KeyValuePair<string, string>("4","Consumer Entered Notes"),
                     new KeyValuePair<string, string>("6","Discharge Summary"),
                     new KeyValuePair<string, string>("7","Dispense Record"),
                     new KeyValuePair<string, string>("8",EVENTDOCUMENT),
                     new KeyValuePair<string, string>("9","Medicare DVA Benefits Report"),
                     new KeyValuePair<string, string>("10","PCEHR Dispense Record"),
                     new KeyValuePair<string, string>("11","PCEHR Prescription Record"),
                     new KeyValuePair<string, string>("12","Pharmaceutical Benefits Report"),
                     new KeyValuePair<string, string>("13","Prescription Request"),
                     new KeyValuePair<string, string>("14",SHAREDHEALTHSUMMARYDOCUMENT),
                     new KeyValuePair<string, string>("15","Specialist Letter"),
                     new KeyValuePair<string, string>("16","ePrescription"),
                     new KeyValuePair<string, string>("17","eReferral")
                     };
                }
                return _documentTypes;
            }
        }
        /// <summary>
        /// List owned by this form and bound to the grid through documentInfoBindingSource; after
        /// each search it receives the same item objects held in the shared _list.
        /// </summary>
        private BindingList<DocumentInfo> _listDataSource;
        string _currentVersionNumber;
        #endregion
        #endregion
        /// <summary>
        /// Remove deleted document from search list
        /// </summary>
        /// <param name="docs"></param>
        /// <param name="doc"></param>
        private void RemoveDocumentFromList(BindingList<DocumentInfo> docs, DocumentInfo doc)
        {
            // BindingList.Remove drops the first item equal to doc and raises a list change so the
            // bound grid updates; nothing happens when doc is not in the list.
            docs.Remove(doc);
        }

        #region Form Event

        /// <summary>
        /// Raised after an import download completes, whether or not it succeeded, or at once when
        /// the selected row is already the downloaded document.
        /// </summary>
        public event EventHandler OnImportClick;

        /// <summary>
        /// Raised on the UI thread after PCEHR reports the removal succeeded, before the success
        /// message is shown.
        /// </summary>
        public event EventHandler OnRemovedClick;

        /// <summary>
        /// Raised from the worker thread after a supersede upload succeeds, with DocViewing
        /// describing the new document and DocZipPath pointing at the uploaded file.
        /// </summary>
        public event EventHandler OnReplaceCompleted;

        /// <summary>
        /// Raised by SearchDocument on the worker thread after _list has been replaced; the
        /// constructor subscribes the handler that refreshes the grid.
        /// </summary>
        public event EventHandler OnViewListDocument;

        /// <summary>
        /// Raised by the Supersede button after confirmation, only for Event Summary documents; the
        /// upload itself is started through RunSupersededDocument.
        /// </summary>
        public event EventHandler OnReplaceDocument;

        public frmSearchDocument()
        {
            InitializeComponent();
            // Subscribed here so every instance refreshes its own grid from the shared result
            // whenever its own search finishes.
            this.OnViewListDocument += frmSearchDocument_OnViewListDocument;
        }

        void frmSearchDocument_OnViewListDocument(object sender, EventArgs e)
        {
            try
            {
                if (_list != null)
                {
                    // The handler is called from the search worker, so BeginInvoke queues the
                    // refresh on the thread that owns the grid instead of changing bound data from
                    // the worker.
                    this.BeginInvoke((Action)(() =>
                    {
                        // Clearing first replaces, rather than appends to, the previous results
                        // shown in this form.
                        this._listDataSource.Clear();
                        foreach (DocumentInfo item in _list)
                        {
                            _listDataSource.Add(item);
                        }

                        // Runs after the list is filled, so the first row that passes the grid's
                        // filter becomes the active row that the action buttons read.
                        this.SelectFirstVisibleRow();
                    }));

                }
            }
            catch (System.Exception)
            {
            }
        }

       
        /// <summary>
        /// Printing re-renders the zip already downloaded for DocViewing and opens the WebBrowser
        /// print dialog; it never downloads, so the user must View the row first.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            DocumentInfo item = null;
            if (this.grdDocumentlist.ActiveRow == null)
            {
                MessageBox.Show("Please select the document to print.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                item = this.grdDocumentlist.ActiveRow.ListObject as DocumentInfo;
                if (item == null)
                {
                    MessageBox.Show("Please select the document to print.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // Status text is compared exactly with WithdrawOrRemovedStatus; matching rows
                    // are refused before any file is touched.
                    if (item.Status.Equals(WithdrawOrRemovedStatus))
                    {
                        MessageBox.Show("Can't print documents with removed/superseded status.", "PCEHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // Printing uses the zip of the last download, so the selected row must be the one viewed.
            if (!string.IsNullOrEmpty(this.DocZipPath) && DocViewing != null && item.DocumentID == DocViewing.DocumentID)
            {
                Helper helper = new Helper();
                // ViewZipFile also refreshes _currentVersionNumber and _setID; the print dialog
                // opens only when it reports the zip was rendered, otherwise the user is told to
                // view first.
                if (helper.ViewZipFile(DocZipPath, this.documentViewer, out _currentVersionNumber, out _setID,true))
                {
                    this.documentViewer.ShowPrintDialog();
                }
                else
                {
                    MessageBox.Show("This document must be viewed before it can be printed.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("This document must be viewed before it can be printed.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Resetting the shared access state to Error makes the first SearchDocument of this form
        /// call GainAccessDocument, even if another form already holds access.
        /// </summary>
        private void frmSearchDocument_Load(object sender, EventArgs e)
        {
            frmSearchDocument._isGainAccess = PcehrServiceResult.Error;
            this.DocViewing = null;
            _currentDocZip = string.Empty;
            if(Patient!=null)
            {
                string info = string.Format("{0}-{1}", Patient.FullName, Patient.HI.IHINumber);
                this.Text = info;
            }
            // The grid is bound to a fresh list before RunSearch so the results of this form's
            // search land in its own list.
            this._listDataSource = new BindingList<DocumentInfo>();
            this.documentInfoBindingSource.DataSource = this._listDataSource;
            this.cmbDocumentTypes.DataSource = DocumentTypes;
            // Index 0 is "All", which SearchDocument sends as type 0, meaning no document type
            // filter.
            this.cmbDocumentTypes.SelectedIndex = 0;
            // Defaults are set before the first search so it uses them; checking
            // chkOnlyClinicalDocuments also fires its CheckedChanged, which leaves the combo on
            // "All".
            this.LoadDefaultSearchCriteria();
            RunSearch();
        }

        private void LoadDefaultSearchCriteria()
        {
            this.chkExcludeDeprecatedStatus.Checked = true;
            this.chkOnlyClinicalDocuments.Checked = true;
            this.chkExcludePrescriptionAndDespense.Checked = true;
            this.chkExcludeMedicareDocuments.Checked = true;
        }

        /// <summary>
        /// Turns the eight action buttons on or off together while a worker runs; View from a file
        /// is not among them and stays usable throughout.
        /// </summary>
        private void ControllorUI(bool enabled)
        {
            this.btnReAuthoriseAccess.Enabled = enabled;
            this.btnPrint.Enabled = enabled;
            this.btnView.Enabled = enabled;
            this.btnSupersede.Enabled = enabled;
            this.btnRemoveDoc.Enabled = enabled;
            this.btnSaveDocument.Enabled = enabled;
            this.btnImport.Enabled = enabled;
            this.btnSerach.Enabled = enabled;
        }
        /// <summary>
        /// again is passed through to GainAccessDocument; when true it forces a new access
        /// request even if access was already gained.
        /// </summary>
        private void RunSearch(bool again = false)
        {
            // Cleared because the new list may no longer hold the document that was viewed, so
            // actions that need a viewed document will ask for View again.
            this.DocViewing = null;

            // Buttons stay disabled until CompletedSearchAction runs, which stops a second search
            // or action from starting mid-search.
            this.ControllorUI(false);
            this.Cursor = Cursors.WaitCursor;
            BackgroundWorker searchWorker = new BackgroundWorker();
            searchWorker.DoWork += (sender, arg) =>
            {
                SearchDocument(again);
            };
            // RunWorkerCompleted is raised on the UI thread that started the worker, so the
            // completion handler can touch controls directly.
            searchWorker.RunWorkerCompleted += this.CompletedSearchAction;
            searchWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Enables every action button only when the grid shows rows; with none, only Search is
        /// re-enabled, so Re-Authorise and the document actions stay off until a search returns
        /// rows.
        /// </summary>
        public void CompletedSearchAction(object sender, RunWorkerCompletedEventArgs args)
        {
            this.Cursor = Cursors.Arrow;
            if (this.grdDocumentlist.Rows.Count > 0)
            {
                this.ControllorUI(true);
            }
            else
            {
                this.btnSerach.Enabled = true;
            }
        }
        /// <summary>
        /// Completion for RunGetDocument. An empty path means GetDocument failed or was refused, so
        /// only the cursor and buttons are restored; otherwise the zip is rendered into
        /// documentViewer and the version number and set ID are refreshed.
        /// </summary>
        public void CompletedAction(object sender, RunWorkerCompletedEventArgs args)
        {
            Helper helper = new Helper();
            if (string.IsNullOrEmpty(_currentDocZip) || string.IsNullOrWhiteSpace(_currentDocZip))
            {
                this.Cursor = Cursors.Arrow;
                this.ControllorUI(true);
                return;
            }
            helper.ViewZipFile(_currentDocZip, this.documentViewer, out _currentVersionNumber, out _setID,true);

            this.Cursor = Cursors.Arrow;
            this.ControllorUI(true);
        }
        /// <summary>
        /// Search document by call service GetDocumentList
        /// </summary>
        private void SearchDocument(bool again = false)
        {
            try
            {
                Helper helper = new Helper();

                Talmevik.Core.Setting.RecallGlobalSetting setting = Talmevik.Core.Setting.RecallGlobalSetting.Instance;
                var location = Helper.GetOrgInformation();
                string certSerial = setting.PCEHRCertSerialNumber;
                string orgOID = setting.HIService_HPIO;
                string branch = location.BusinessAddress.Branch;
                // The operation name is appended directly to the configured base URI, so that
                // setting must already end with its own separator.
                string URI = setting.PCEHRURI + "getDocumentList";
                bool validateStatus = true;
                // Fixed value passed through unchanged as the relatesTo argument of
                // GetDocumentList.
                string relatesTo = "urn:uuid:14d4debf-8f97-4251-9a74-a90016b0af0d";
                IList<Nehta.VendorLibrary.PCEHR.DocumentStatus> documentStatus = null;
                // The status checkboxes choose the status set: Only approved wins over Exclude
                // superseded/Removed when both are ticked, and with neither ticked withdrawn
                // documents are requested as well.
                if (this.chkOnlyApprovedStatus.Checked)
                {
                    documentStatus = new List<Nehta.VendorLibrary.PCEHR.DocumentStatus> {
                     Nehta.VendorLibrary.PCEHR.DocumentStatus.approved
                     };
                }
                else if (this.chkExcludeDeprecatedStatus.Checked)
                {
                    documentStatus = new List<Nehta.VendorLibrary.PCEHR.DocumentStatus> {
                     Nehta.VendorLibrary.PCEHR.DocumentStatus.deprecated,
                     Nehta.VendorLibrary.PCEHR.DocumentStatus.approved
                     };
                }
                else
                {
                    documentStatus = new List<Nehta.VendorLibrary.PCEHR.DocumentStatus> {
                     Nehta.VendorLibrary.PCEHR.DocumentStatus.deprecated,
                     Nehta.VendorLibrary.PCEHR.DocumentStatus.approved,
                     Nehta.VendorLibrary.PCEHR.DocumentStatus.withdrawn
                     };
                }
                // Access is requested again only after a failed or errored attempt, or when
                // again is set; any other earlier result is reused without a new call.
                if (_isGainAccess == PcehrServiceResult.AccessCodeFail || _isGainAccess == PcehrServiceResult.Error || _isGainAccess == PcehrServiceResult.NetworkFail)
                {
                    frmSearchDocument._isGainAccess = Helper.GainAccessDocument(this.Patient, this.Staff, again, true);
                }
                else if (again == true)
                {
                    frmSearchDocument._isGainAccess = Helper.GainAccessDocument(this.Patient, this.Staff, again, true);
                }
                // After any access attempt, a failed result ends the search here without touching
                // PCEHRStatus or _list, so the grid keeps whatever it showed before.
                if (_isGainAccess == PcehrServiceResult.AccessCodeFail || _isGainAccess == PcehrServiceResult.Error || _isGainAccess == PcehrServiceResult.NetworkFail)
                {
                    return;
                }
                else
                {
                    // The only place PCEHRStatus becomes Sign_On, which IsGain requires before the
                    // document buttons will act.
                    this.PCEHRStatus = PcehrStatus.Sign_On;
                }
                // lst is filled through the ref argument below and may come back null.
                IList<DocumentInfo> lst = null;               
                // Filters are read from the checkboxes and the combo. The combo's DataValue is the
                // Key string of DocumentTypes, so selecting "Specialist Letter" passes
                // int.Parse("15") = 15, and no selection passes 0.
                helper.GetDocumentList(certSerial, this.Patient, this.Staff, branch, orgOID, URI, documentStatus, ref lst, this.chkExcludeMedicareDocuments.Checked, this.chkExcludePrescriptionAndDespense.Checked, this.chkInclude3MonthsDocuments.Checked,
                   this.cmbDocumentTypes.SelectedItem != null ? int.Parse(this.cmbDocumentTypes.SelectedItem.DataValue.ToString()) : 0, this.chkExcludeDeprecatedStatus.Checked, this.chkOnlyClinicalDocuments.Checked, validateStatus, "", relatesTo);
                 
                // A null result becomes an empty BindingList, so OnViewListDocument still clears
                // the grid instead of leaving old results on screen.
                frmSearchDocument._list = lst == null ? new BindingList<DocumentInfo>(new List<DocumentInfo>()) : new BindingList<DocumentInfo>(lst);
                if (this.OnViewListDocument != null)
                {
                    this.OnViewListDocument(this, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown during the search, from settings lookup through the service
                // call, is reported as a warning with its message and the search stops.
                MessageBox.Show(String.Format("Search document error: {0}", ex.Message), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void SelectFirstVisibleRow()
        {
            // GetFilteredInNonGroupByRows returns the data rows that pass the grid's filter row,
            // skipping group-by header rows; with none, selection is left as it was.
            UltraGridRow[] rows = this.grdDocumentlist.Rows.GetFilteredInNonGroupByRows();
            if (rows.Count() > 0)
            {
                UltraGridRow firstRow = rows.First();
                firstRow.Selected = true;
                this.grdDocumentlist.ActiveRow = firstRow;
            }
        }

        private void grdDocumentlist_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // DocViewing is taken from the active row's bound object; a row bound to anything
            // other than DocumentInfo gives null and the warning below.
            DocViewing = this.grdDocumentlist.ActiveRow.ListObject as DocumentInfo;
            if (DocViewing == null)
            {
                MessageBox.Show("Please select document item to view!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                if (DocViewing.Status.Equals(WithdrawOrRemovedStatus))
                {
                    MessageBox.Show("Can't view documents with removed/superseded status.", "PCEHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The download runs in the background; CompletedAction renders the file once the
            // worker finishes.
            RunGetDocument(DocViewing);            
        }

        #endregion

        #region Action

        #region Supersede and remove document

        /// <summary>
        /// Replace event document
        /// </summary>
        /// <param name="docInfo"> document view information</param>
        /// <param name="fileName">document name</param>
        /// <param name="documentID">document ID</param>
        private void ReplaceEventDocument(DocumentInfo docInfo, string fileName, string documentID)
        {            
            // Runs on the worker started by RunSupersededDocument, so every message below goes
            // through ShowErrorMessage to reach the UI thread.
            Helper helper = new Helper();
            Talmevik.Core.Setting.RecallGlobalSetting setting = Talmevik.Core.Setting.RecallGlobalSetting.Instance;
            var location = Helper.GetOrgInformation();
            string certSerial = setting.PCEHRCertSerialNumber;
            string orgOID = setting.HIService_HPIO;
            string branch = location.BusinessAddress.Branch;
            // Same rule as the search: access is requested again, without forcing, only when the
            // stored result is a failure.
            if (_isGainAccess == PcehrServiceResult.AccessCodeFail || _isGainAccess == PcehrServiceResult.Error || _isGainAccess == PcehrServiceResult.NetworkFail)
            {               
                frmSearchDocument._isGainAccess = Helper.GainAccessDocument(this.Patient, this.Staff, false, true);
            }
            if (_isGainAccess == PcehrServiceResult.AccessCodeFail || _isGainAccess == PcehrServiceResult.Error || _isGainAccess == PcehrServiceResult.NetworkFail)
            {
                this.ShowErrorMessage(() =>
                {
                    MessageBox.Show(this, "Can not replace document for this patient. Gain Access PCEHR service is not success.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                });
                return;
            }
            // fileName is the replacement file, uploaded against docInfo.DocumentID, the document
            // being superseded; the remaining literal arguments are passed as given.
            string result = helper.UploadDocument(certSerial, this.Patient, this.Staff, branch, orgOID, setting.PCEHRURI, fileName, "1.2.36.1.2001.1006.1.16473.10", true, docInfo.DocumentID);
            // The full service result is shown before it is checked, so the user sees failures as
            // well as successes.
            this.ShowErrorMessage(() =>
            {
                MessageBox.Show(this, result, "information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            });
            // Success needs both a subscriber and "SUCCESS" somewhere in the upper-cased result;
            // without a subscriber nothing below runs, so DocViewing and _currentDocZip stay
            // unchanged.
            if (this.OnReplaceCompleted != null && result.ToUpper().Contains(SUCCESS))
            {                
                // The uploaded file becomes the current zip, so later print and save calls use it
                // as they would a downloaded document.
                _currentDocZip = fileName;
                // The new record keeps the superseded ID in DocumentID and the caller's new ID in
                // NewDocumentID; CreateDate is the local time at completion.
                DocumentInfo info = new DocumentInfo();
                info.DocumentID = docInfo.DocumentID;
                info.NewDocumentID = documentID;                
                info.DocumentType = docInfo.DocumentType;
                info.Doctor = this.Staff.FullName;
                info.DocumentName = fileName;
                info.CreateDate = DateTime.Now;
                this.DocViewing = info;
                this.OnReplaceCompleted(this, null);
            }
        }
        /// <summary>
        /// Runs the action on the UI thread. From a worker, InvokeRequired is true and Invoke calls
        /// back into this method on the UI thread and waits, so the worker pauses until, for
        /// example, a message box is closed.
        /// </summary>
        private void ShowErrorMessage(Action showMessageAction)
        {
            if (this.InvokeRequired)
            {
                ShowErrorMessageCallback del = new ShowErrorMessageCallback(ShowErrorMessage);
                this.Invoke(del, new object[] { showMessageAction });
                return;
            }
            showMessageAction.Invoke();         
        }
        /// <summary>
        /// Remove document from PCEHR
        /// </summary>
        /// <param name="docInfo"> document to view minimal information</param>
        private void RemoveDocument(DocumentInfo docInfo)
        {
            // Runs on the worker started by RunRemoveDocument; RemovedAction then reruns the
            // search whatever the outcome.
            Helper helper = new Helper();
            Talmevik.Core.Setting.RecallGlobalSetting setting = Talmevik.Core.Setting.RecallGlobalSetting.Instance;
            var location = Helper.GetOrgInformation();
            string certSerial = setting.PCEHRCertSerialNumber;
            string orgOID = setting.HIService_HPIO;
            string branch = location.BusinessAddress.Branch;
            // Same access rule as the search: a single new request only when the stored result is
            // a failure.
            if (_isGainAccess == PcehrServiceResult.AccessCodeFail || _isGainAccess == PcehrServiceResult.Error || _isGainAccess == PcehrServiceResult.NetworkFail)
            {
                frmSearchDocument._isGainAccess = Helper.GainAccessDocument(this.Patient, this.Staff, false, true);
            }
            if (_isGainAccess == PcehrServiceResult.AccessCodeFail || _isGainAccess == PcehrServiceResult.Error || _isGainAccess == PcehrServiceResult.NetworkFail)
            {
                this.ShowErrorMessage(() =>
                {
                    MessageBox.Show(this, "Can not remove document for this patient. Gain Access PCEHR service is not success.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                });
                return;
            }
            string result = helper.RemoveDocument(certSerial, this.Patient, this.Staff, branch, orgOID, setting.PCEHRURI, docInfo.DocumentID);
            // Case-sensitive check for PCEHR_SUCCESS anywhere in the service's reply.
            if (result.Contains(PCEHR_SUCCESS))
            {
                // Navigating to an empty string clears the viewer so the removed document is no
                // longer shown. This runs on a worker thread, so the viewer and the handlers are
                // reached on the UI thread.
                this.ShowErrorMessage(() =>
                {
                    this.documentViewer.Navigate("");
                    if (this.OnRemovedClick != null)
                    {
                        this.OnRemovedClick(this, null);
                    }
                });
                // A second marshalled call, so the message appears only after the viewer is
                // cleared and the OnRemovedClick handlers have returned.
                this.ShowErrorMessage(() =>
                {
                    MessageBox.Show(this, "Removed Successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                });

            }
            else
            {
                // Any reply without PCEHR_SUCCESS, whatever its cause, is reported as an ownership
                // refusal.
                this.ShowErrorMessage(() =>
                {
                    MessageBox.Show(this, "Only the owner of the document can remove it from PCEHR.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                });
            }
        }
        /// <summary>
        /// Starts a background download for viewing; CompletedAction renders the result on the UI
        /// thread.
        /// </summary>
        private void RunGetDocument(DocumentInfo docInfo)
        {
            this.ControllorUI(false);
            this.Cursor = Cursors.WaitCursor;
            BackgroundWorker getDocumentWorker = new BackgroundWorker();
            getDocumentWorker.DoWork += (sender, arg) =>
            {
                GetDocument(docInfo);
            };
            getDocumentWorker.RunWorkerCompleted += this.CompletedAction;
            getDocumentWorker.RunWorkerAsync();
        }        
        private void GetDocument(DocumentInfo docInfo)
        {
            // A new GUID name under the temp folder gives each download its own file; the path is
            // set before the access check because the worker and the completion handlers share it
            // through this field.
            _currentDocZip = string.Format("{0}\\{1}.zip", Path.GetTempPath(), Guid.NewGuid().ToString());

            Helper helper = new Helper();
            Talmevik.Core.Setting.RecallGlobalSetting setting = Talmevik.Core.Setting.RecallGlobalSetting.Instance;
            var location = Helper.GetOrgInformation();
            string certSerial = setting.PCEHRCertSerialNumber;
            string orgOID = setting.HIService_HPIO;
            string branch = location.BusinessAddress.Branch;
            if (_isGainAccess == PcehrServiceResult.AccessCodeFail || _isGainAccess == PcehrServiceResult.Error || _isGainAccess == PcehrServiceResult.NetworkFail)
            {
                frmSearchDocument._isGainAccess = Helper.GainAccessDocument(this.Patient, this.Staff, false, true);
            }
            // A failed access result clears the path so every completion handler treats the
            // download as not done.
            if (_isGainAccess == PcehrServiceResult.AccessCodeFail || _isGainAccess == PcehrServiceResult.Error || _isGainAccess == PcehrServiceResult.NetworkFail)
            {
                _currentDocZip = string.Empty;
                return;
            }
            // The service receives the target path; whether a file actually appears there is
            // checked below.
            helper.GetDocument(certSerial, this.Patient, this.Staff, branch, orgOID, setting.PCEHRURI, docInfo.DocumentID, docInfo.ReposistoryID, _currentDocZip);

            // The hash is lower-cased before the case-sensitive comparison, so it matches
            // docInfo.Hash only when that value is also lower-case.
            string hash = Helper.GetHashFile(_currentDocZip).ToLower();
            if (!File.Exists(_currentDocZip))
            {
                _currentDocZip = string.Empty;
                return;
            }
            else
            {
                // A mismatch rejects the file only when docInfo.Size is positive; with a Size of 0
                // or less the downloaded file is kept despite the mismatch.
                if (!hash.Equals(docInfo.Hash))
                {                    
                    if (docInfo.Size > 0)
                    {
                        MessageBox.Show("Document's Hash is not correct!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Clearing the path makes CompletedAction skip rendering and makes the
                        // save and import paths see no file.
                        _currentDocZip = string.Empty;
                        return;
                    }                    
                }
            }
        }

        /// <summary>
        /// Same download as RunGetDocument, but completion goes to CompleteGetAndSavedAction, which
        /// offers to save the file instead of rendering it.
        /// </summary>
        private void RunGetAndSaveDocument(DocumentInfo docInfo)
        {
            this.ControllorUI(false);
            this.Cursor = Cursors.WaitCursor;
            BackgroundWorker getDocumentWorker = new BackgroundWorker();
            getDocumentWorker.DoWork += (sender, arg) =>
            {
                GetDocument(docInfo);
            };
            getDocumentWorker.RunWorkerCompleted += this.CompleteGetAndSavedAction;
            getDocumentWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Runs on the UI thread after the download. With an empty path or a missing file, no
        /// dialog is shown and only the cursor and buttons are restored.
        /// </summary>
        public void CompleteGetAndSavedAction(object sender, RunWorkerCompletedEventArgs args)
        {
            if (!string.IsNullOrEmpty(_currentDocZip))
            {
                if (File.Exists(_currentDocZip))
                {
                    FolderBrowserDialog saveDialog = new FolderBrowserDialog();
                    if (saveDialog.ShowDialog() != DialogResult.OK)
                    {
                        this.Cursor = Cursors.Default;
                        this.ControllorUI(true);
                        return;
                    }
                    // The saved copy keeps the GUID file name of the temp zip; File.Copy with
                    // overwrite true replaces a file of the same name in the chosen folder.
                    string savePath = string.Format("{0}\\{1}", saveDialog.SelectedPath, Path.GetFileName(_currentDocZip));
                    File.Copy(_currentDocZip, savePath, true);
                    MessageBox.Show("Saved to File successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                }
            }

            this.Cursor = Cursors.Arrow;
            this.ControllorUI(true);
        }

        #endregion
        #endregion

        /// <summary>
        /// Saves the selected document's zip to a folder, reusing the existing download when the
        /// row is DocViewing and downloading first otherwise.
        /// </summary>
        private void btnSaveDocument_Click(object sender, EventArgs e)
        {
            if(!IsGain())
            {
                return;
            }
            DocumentInfo item = null;
            if (this.grdDocumentlist.ActiveRow == null)
            {
                MessageBox.Show("Please select the document to save.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                item = this.grdDocumentlist.ActiveRow.ListObject as DocumentInfo;
                if (item == null)
                {
                    MessageBox.Show("Please select the document to save.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (item.Status.Equals(WithdrawOrRemovedStatus))
                    {
                        MessageBox.Show("This document is removed or superseded, please select another document.", "PCEHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

            }

            // A row other than DocViewing is downloaded first, and DocViewing is not changed, so
            // Print, Supersede and Remove still refer to the document viewed earlier.
            if (DocViewing == null || item.DocumentID != DocViewing.DocumentID)
            {
                RunGetAndSaveDocument(item);
            }
            else
            {
                // When the viewed document's zip is missing, for example because its download
                // failed and the path was cleared, the click does nothing.
                if (!File.Exists(_currentDocZip))
                {
                    return;
                }

                FolderBrowserDialog saveDialog = new FolderBrowserDialog();
                if (saveDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string savePath = string.Format("{0}\\{1}", saveDialog.SelectedPath, Path.GetFileName(_currentDocZip));
                File.Copy(_currentDocZip, savePath, true);

                MessageBox.Show("Saved to File successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Needs PCEHR access and a visible, active row whose status allows viewing; the download
        /// then replaces the viewer contents.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (!IsGain())
            {
                return;
            }

            // No rows pass the grid's filter, so there is nothing to view.
            if (this.grdDocumentlist.Rows.FilteredInRowCount <= 0)
            {
                return;
            }
            DocViewing = this.grdDocumentlist.ActiveRow.ListObject as DocumentInfo;
            if (DocViewing == null)
            {
                MessageBox.Show(this, "Please select document item to view.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                if (DocViewing.Status.Equals(WithdrawOrRemovedStatus))
                {
                    MessageBox.Show(this, "Can't view documents with removed/superseded status.", "PCEHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            RunGetDocument(DocViewing);

        }
        /// <summary>
        /// Public entry for the supersede upload: ReplaceEventDocument runs on a worker, then
        /// SupersededCompletedAction restores the UI and reruns the search so the list shows the
        /// new status.
        /// </summary>
        public void RunSupersededDocument(DocumentInfo docInfo, string fileName, string documentID)
        {
            this.ControllorUI(false);
            this.Cursor = Cursors.WaitCursor;
            BackgroundWorker getSupersededWorker = new BackgroundWorker();
            getSupersededWorker.DoWork += (sender, arg) =>
            {
                ReplaceEventDocument(docInfo, fileName, documentID);
            };
            getSupersededWorker.RunWorkerCompleted += this.SupersededCompletedAction;
            getSupersededWorker.RunWorkerAsync();
        }
        public void SupersededCompletedAction(object sender, RunWorkerCompletedEventArgs args)
        {
            this.Cursor = Cursors.Arrow;
            this.ControllorUI(true);
            // The search clears DocViewing, so any further action on the new document needs a
            // fresh View.
            RunSearch();
        }
        /// <summary>
        /// Checks run in order: staff, access, selection, Shared Health Summary, viewed, owner,
        /// status; the first failure shows its message and stops.
        /// </summary>
        private void btnSupersede_Click(object sender, EventArgs e)
        {
            if (!Helper.ValidateStaff(this.Staff, true, false))
            {
                return;
            }
            if (!IsGain())
            {
                return;
            }
            string hpio = Talmevik.Core.Setting.RecallGlobalSetting.Instance.HIService_HPIO;
            DocumentInfo item = null;
            if (this.grdDocumentlist.ActiveRow == null)
            {
                MessageBox.Show(this, "Please select the document to supersede.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                item = this.grdDocumentlist.ActiveRow.ListObject as DocumentInfo;
                if (item == null)
                {
                    MessageBox.Show(this, "Please select the document to supersede.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (item != null && item.DocumentType == SHAREDHEALTHSUMMARYDOCUMENT)
            {
                MessageBox.Show(this, "Shared Health Summary Document can not be superseded.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (DocViewing == null || item.DocumentID != DocViewing.DocumentID)
            {
                MessageBox.Show(this, "The document must be viewed before it can be superseded from PCEHR.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The selected document's OrgId must contain the configured HPIO as a substring; an
            // OrgId that does not include it is refused.
            if (!item.OrgId.Contains(hpio))
            {
                MessageBox.Show(this, "Only the owner of the document can upersede it from PCEHR.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (DocViewing.Status.Equals(WithdrawOrRemovedStatus))
            {
                MessageBox.Show(this, "The document with withdraw or removed status can not be superseded.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DocViewing = item;
            // Recorded before the confirmation, so it holds when the user started the supersede
            // even if they then answer No.
            this.SupersedeStartTime = DateTime.Now;
            if (DocViewing != null)
            {
                DialogResult result = MessageBox.Show(this, "Are you sure to supersede this document?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (DocViewing != null)
                    {
                        // Only Event Summary documents raise OnReplaceDocument; other types pass
                        // every check but nothing happens after Yes.
                        if (DocViewing.DocumentType == EVENTDOCUMENT)
                        {
                            if (this.OnReplaceDocument != null)
                            {
                                this.OnReplaceDocument(this, null);
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Set by the Supersede button just before its confirmation prompt; nothing in this form
        /// reads it.
        /// </summary>
        public DateTime SupersedeStartTime { get; set; }

        #region Remove

        /// <summary>
        /// Starts RemoveDocument on a worker; RemovedAction restores the UI and refreshes the list
        /// afterwards.
        /// </summary>
        private void RunRemoveDocument(DocumentInfo docInfo)
        {
            this.ControllorUI(false);
            this.Cursor = Cursors.WaitCursor;
            BackgroundWorker removeDocumentWorker = new BackgroundWorker();
            removeDocumentWorker.DoWork += (sender, arg) =>
            {
                RemoveDocument(docInfo);
            };
            removeDocumentWorker.RunWorkerCompleted += this.RemovedAction;
            removeDocumentWorker.RunWorkerAsync();
        }
        /// <summary>
        /// The search reruns whether or not the removal succeeded, so the list always reflects the
        /// service's current state.
        /// </summary>
        public void RemovedAction(object sender, RunWorkerCompletedEventArgs args)
        {
            this.Cursor = Cursors.Arrow;
            this.ControllorUI(true);
            this.RunSearch();
        }
        #endregion

        /// <summary>
        /// Removal needs a valid staff member, access, a selected row that is the viewed document,
        /// an allowed status, confirmation, and finally ownership.
        /// </summary>
        private void btnRemoveDoc_Click(object sender, EventArgs e)
        {
            if (!Helper.ValidateStaff(this.Staff, true, false))
            {
                return;
            }
            if (!IsGain())
            {
                return;
            }
            DocumentInfo item = null;
            if (this.grdDocumentlist.ActiveRow == null)
            {
                MessageBox.Show(this, "Please select the document to remove.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                item = this.grdDocumentlist.ActiveRow.ListObject as DocumentInfo;
                if (item == null)
                {
                    MessageBox.Show(this, "Please select the document to remove.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (item.Status.Equals(WithdrawOrRemovedStatus))
                    {
                        MessageBox.Show(this, "Can't remove documents with removed/superseded status.", "PCEHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            if (DocViewing == null || item.DocumentID != DocViewing.DocumentID)
            {
                MessageBox.Show(this, "The document must be viewed before it can be removed from PCEHR.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (DocViewing.Status.Equals(WithdrawOrRemovedStatus))
            {
                MessageBox.Show(this, "The document with withdraw or removed status can not be removed.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (DocViewing != null)
            {
                DialogResult result = MessageBox.Show(this, "Are you sure to remove this document?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    string hpio = Talmevik.Core.Setting.RecallGlobalSetting.Instance.HIService_HPIO;
                    // The ownership check comes after the confirmation, so a non-owner answers Yes
                    // before being refused.
                    if (DocViewing.OrgId.Contains(hpio))
                    {
                        RunRemoveDocument(DocViewing);
                    }
                    else
                    {
                        MessageBox.Show(this, "Only the owner of the document can remove it from PCEHR.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

            }            
        }
        #region Import
        /// <summary>
        /// Restores the cursor and buttons, then raises OnImportClick.
        /// </summary>
        public void CompletedgetDocument(object sender, RunWorkerCompletedEventArgs args)
        {
            this.Cursor = Cursors.Arrow;
            this.ControllorUI(true);
            if (this.OnImportClick != null)
            {
                this.OnImportClick(this, null);
            }
        }
        #endregion
        /// <summary>
        /// Imports the selected document, downloading it first when it is not the one already in
        /// DocViewing.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!IsGain())
            {
                return;
            }
            DocumentInfo docInfo = null;
            if (this.grdDocumentlist.ActiveRow == null)
            {
                return;
            }
            else
            {
                docInfo = this.grdDocumentlist.ActiveRow.ListObject as DocumentInfo;
            }
            if (docInfo != null)
            {
                // DocViewing moves to the selected row before the download, so OnImportClick
                // handlers see the row being imported.
                if ((DocViewing != null && docInfo.DocumentID != DocViewing.DocumentID) || DocViewing == null)
                {
                    this.DocViewing = docInfo;
                    RunImportDocument(DocViewing);
                }
                else
                {
                    // The selected row is already the downloaded document, so the event is raised
                    // at once with the click's arguments.
                    if (DocViewing != null)
                    {
                        if (this.OnImportClick != null)
                        {
                            this.OnImportClick(this, e);
                        }
                    }
                }
            }
            else
            {
                // When the active row is not bound to a DocumentInfo, the import falls back to the
                // document last viewed.
                if (DocViewing != null)
                {
                    if (this.OnImportClick != null)
                    {
                        this.OnImportClick(this, e);
                    }
                }

            }
        }

        private void RunImportDocument(DocumentInfo docInfo)
        {
            this.ControllorUI(false);
            this.Cursor = Cursors.WaitCursor;
            BackgroundWorker getDocumentWorker = new BackgroundWorker();
            getDocumentWorker.DoWork += (sender, arg) =>
            {
                GetDocument(docInfo);
            };
            getDocumentWorker.RunWorkerCompleted += this.CompleteGetAndImportdAction;
            getDocumentWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Raised before the UI is restored and whether or not the download succeeded; handlers can
        /// test DocZipPath for emptiness to tell.
        /// </summary>
        public void CompleteGetAndImportdAction(object sender, RunWorkerCompletedEventArgs args)
        {
            if (this.OnImportClick != null)
            {
                this.OnImportClick(this, null);
            }
            this.Cursor = Cursors.Arrow;
            this.ControllorUI(true);
        }

        private void btnSerach_Click(object sender, EventArgs e)
        {
            // Reuses the stored access result unless it records a failure.
            RunSearch(false);
        }

        private void btnReAuthoriseAccess_Click(object sender, EventArgs e)
        {
            // again = true makes SearchDocument request access again even when the stored result
            // is not a failure.
            RunSearch(true);
        }

        /// <summary>
        /// Renders a local zip into the viewer and refreshes the version number and set ID, but
        /// leaves DocZipPath and DocViewing as they were, so print, save, supersede and remove
        /// still act on the last downloaded document.
        /// </summary>
        private void btnViewFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog filedialog = new OpenFileDialog();
            filedialog.Filter = "Certificate Files (*.zip)|*.zip";
            if (filedialog.ShowDialog() == DialogResult.OK)
            {
                Helper helper = new Helper();
                helper.ViewZipFile(filedialog.FileName, this.documentViewer, out _currentVersionNumber, out _setID,true);
            }
        }

        /// <summary>
        /// Check staff gain access patient information
        /// </summary>
        /// <returns>true if gain false if is not</returns>
        private bool IsGain()
        {
            // PCEHRStatus is Sign_On only after a successful access in SearchDocument; any other
            // value shows the no-access warning and refuses the action.
            if (this.PCEHRStatus == PcehrStatus.Sign_On)
            {
                return true;
            }
            else
            {
                MessageBox.Show(this, "A PCEHR has been found for this patient but the current user does not have access to it. Please check the patient demographic and try to gain access to this PCEHR again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private void grdDocumentlist_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Sorting of ServiceDateDisplay uses StringCompareHelper in place of the grid's
            // default comparison.
            e.Layout.Bands[0].Columns["ServiceDateDisplay"].SortComparer = new StringCompareHelper();
            this.grdDocumentlist.UseOsThemes = DefaultableBoolean.False; 
            // The column at index 2 of the first band is bolded to match the three-month checkbox,
            // but only when rows already exist as the layout initialises.
            if (this.grdDocumentlist.Rows.Any())
            {
                if (this.chkInclude3MonthsDocuments.Checked)
                {
                    e.Layout.Bands[0].Columns[2].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    e.Layout.Bands[0].Columns[2].CellAppearance.FontData.Bold = DefaultableBoolean.False;
                }
            }
        }

        /// <summary>
        /// Ticking Only clinical documents resets the type combo to "All"; the resulting
        /// SelectionChanged sees index 0 and leaves the checkbox alone, so the two handlers cannot
        /// loop.
        /// </summary>
        private void chkOnlyClinicalDocuments_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkOnlyClinicalDocuments.Checked)
            {
                if (this.cmbDocumentTypes.SelectedIndex != 0)
                {
                    this.cmbDocumentTypes.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Choosing any specific type unticks Only clinical documents, so the two filters are never
        /// sent together; the resulting CheckedChanged sees it unchecked and does nothing.
        /// </summary>
        private void cmbDocumentTypes_SelectionChanged(object sender, EventArgs e)
        {
            if (this.chkOnlyClinicalDocuments.Checked)
            {
                if (this.cmbDocumentTypes.SelectedIndex != 0)
                {
                    this.chkOnlyClinicalDocuments.Checked = false;
                }
            }
        }

        private void grdDocumentlist_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Per-row bolding marks the columns the current filters shaped. It reads the checkbox
            // states when the row is initialised, so ticking a box changes the bolding only once a
            // search rebuilds the rows.
            e.Row.Cells["CreateDate"].Appearance.FontData.Bold = this.chkInclude3MonthsDocuments.Checked ?
                DefaultableBoolean.True : DefaultableBoolean.False;
            // DocumentType is bold whenever any type filter is active: clinical only, the two
            // exclusions, or a specific combo choice other than "All".
            if (this.chkOnlyClinicalDocuments.Checked || this.chkExcludePrescriptionAndDespense.Checked
                || this.chkExcludeMedicareDocuments.Checked
                || (this.cmbDocumentTypes.SelectedItem != null && this.cmbDocumentTypes.SelectedIndex != 0))
            {
                e.Row.Cells["DocumentType"].Appearance.FontData.Bold = DefaultableBoolean.True;
            }
            else
            {
                e.Row.Cells["DocumentType"].Appearance.FontData.Bold = DefaultableBoolean.False;
            }

            // Status is bold when either status filter narrowed the request.
            if (this.chkExcludeDeprecatedStatus.Checked || this.chkOnlyApprovedStatus.Checked)
            {
                e.Row.Cells["Status"].Appearance.FontData.Bold = DefaultableBoolean.True;
            }
            else
            {
                e.Row.Cells["Status"].Appearance.FontData.Bold = DefaultableBoolean.False;
            }
        }

        #region DateTime filter in summary grid
        private void grdDocumentlist_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            // Only nullable DateTime columns are handled; every other column keeps the grid's own
            // filter conditions.
            if (e.NewColumnFilter.Column.DataType == typeof(DateTime?))
            {
                // The conditions are copied out first because Clear empties the collection they
                // came from.
                object[] conditions = e.NewColumnFilter.FilterConditions.All;

                e.NewColumnFilter.FilterConditions.Clear();

                for (int i = 0; i < conditions.Length; ++i)
                {
                    FilterCondition cond = (FilterCondition)conditions[i];
                    // Each original condition is rebuilt as a DateFilterCondition, keeping the
                    // order the user entered them.
                    e.NewColumnFilter.FilterConditions.Add(new DateFilterCondition(cond));
                }
            }
        }

        private void grdDocumentlist_AfterRowFilterDropDownPopulate(object sender, AfterRowFilterDropDownPopulateEventArgs e)
        {
            // Only nullable DateTime columns have their drop-down rebuilt; others keep the grid's
            // list.
            if (e.Column.DataType == typeof(DateTime?))
            {
                // Lists the distinct date values, one item per day

                ValueListItem[] valuesCopy = new ValueListItem[e.ValueList.ValueListItems.Count];
                // The items are copied before Clear so they can be rebuilt from the copy.
                e.ValueList.ValueListItems.CopyTo(valuesCopy, 0);

                e.ValueList.ValueListItems.Clear();

                for (int i = 0; i < valuesCopy.Length; i++)
                {
                    // Entries whose text contains a parenthesis are kept unchanged; every other
                    // entry is treated as a date.
                    if (valuesCopy[i].DisplayText.IndexOf("(") == -1) // Regular day
                    {
                        string dateString = ((DateTime?)valuesCopy[i].DataValue).Value.ToString("dd/MM/yyyy");
                        // The value is the day alone, so 14:30 on 5 March and 09:00 on 5 March
                        // both give the value for 5 March.
                        var newValueListItem = new ValueListItem(((DateTime?)valuesCopy[i].DataValue).Value.Date, dateString);

                        // An item is added only when no item with the same date text exists yet,
                        // so several times on one day collapse into a single entry.
                        var check = e.ValueList.ValueListItems.All
                            .Any(item => ((ValueListItem)item).DisplayText.Equals(dateString));
                        if (!check)
                        {
                            e.ValueList.ValueListItems.Add(newValueListItem);
                        }

                    }
                    else
                    {
                        // Special entries are re-added in their original position relative to the
                        // date entries.
                        e.ValueList.ValueListItems.Add(valuesCopy[i]);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Lets ShowErrorMessage pass itself to Invoke when it must run on the UI thread.
        /// </summary>
        private delegate void ShowErrorMessageCallback(Action action);
    }
}
