/*
 * Wizard step for finding and choosing an existing holder. It does no searching or checking of its
 * own: it exposes the search text, the bound holder list and the chosen options as properties, and
 * passes its three button clicks on as events. On Search, the listener is expected to read
 * SearchTerm and assign the results to ListData. On Select, it reads SelectedHolder and the two
 * option flags.
 */
using System;
using System.Windows.Forms;
using MidaVio.WinForms.General;

namespace MidaVio.WinForms.ProvisionManagement
{
    public partial class CtrlProvisionTagSelectExistingHolder : CtrlBaseProvisionTag, IProvisionTagWizardActivity
    {
        #region Constructor
        public CtrlProvisionTagSelectExistingHolder()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the three buttons exist only once the
            // designer code has created them.
            ControlHelper.UpdateButtonsAppearance(new System.Collections.Generic.List<Button>() { btnBack, btnSearch, btnSelect });
        }
        #endregion
        #region Properties
        public string SearchTerm
        {
            get { return this.txtSearchTerm.Text; }
            set { this.txtSearchTerm.Text = value; }
        }
        public object ListData
        {
            get { return this.bindingSourceHolders.DataSource; }
            set { this.bindingSourceHolders.DataSource = value; }
        }
        /// <summary>
        /// The current row's entity, or null when the list is empty.
        /// </summary>
        public object SelectedHolder
        {
            get { return this.bindingSourceHolders.Current; }
        }
        public bool IsAssignmentReasonNormal
        {
            get { return this.rbReasonNormal.Checked; }
        }
        public bool IsDeleteTagDataRequired
        {
            get { return this.chkDeleteTagData.Checked; }
        }
        #endregion

        #region Public Events Implementation
        public event EventHandler BackEvent;
        public event EventHandler SelectEvent;
        public event EventHandler SearchEvent;
        #endregion
        #region Event Handlers
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Passes on the button's own sender, so listeners get the clicked button rather than
            // this control.
            this.BackEvent?.Invoke(sender, e);
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.SelectEvent?.Invoke(sender, e);
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.SearchEvent?.Invoke(sender, e);
        }
        #endregion
    }
}
