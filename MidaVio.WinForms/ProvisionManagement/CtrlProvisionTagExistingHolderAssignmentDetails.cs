/*
 * Shows, read-only, a tag's serial and the details of the holder it is already assigned to, and
 * hands navigation back to whoever hosts it. The host fills each text box through the string
 * properties, which read and write the box's Text directly, with no separate copy kept. The host
 * also listens to BackEvent and ExitEvent, which the two buttons re-raise unchanged.
 */
using System;
using System.Windows.Forms;

namespace MidaVio.WinForms.ProvisionManagement
{
    public partial class CtrlProvisionTagExistingHolderAssignmentDetails : CtrlBaseProvisionTag, IProvisionTagWizardActivity
    {
        #region Data Members
        #endregion
        #region Constructor
        public CtrlProvisionTagExistingHolderAssignmentDetails()
        {
            InitializeComponent();

            // Styles both buttons through the shared helper; this must run after
            // InitializeComponent, because the buttons do not exist before it.
            General.ControlHelper.UpdateButtonsAppearance(new System.Collections.Generic.List<Button>() { btnExit, btnBack });

        }
        #endregion
        #region Properties
        public string TagSerialId
        {
            get { return this.txtTagSerial.Text; }
            set { this.txtTagSerial.Text = value; }
        }
        public string HolderName
        {
            get { return this.txtHolderName.Text; }
            set { this.txtHolderName.Text = value; }
        }
        public string HolderAssignmentDate
        {
            get { return this.txtStartAssignmentDate.Text; }
            set { this.txtStartAssignmentDate.Text = value; }
        }
        public string HolderUniqueCode
        {
            get { return this.txtHolderUniqueCode.Text; }
            set { this.txtHolderUniqueCode.Text = value; }
        }
        public string HolderEmail
        {
            get { return this.txtHolderEmail.Text; }
            set { this.txtHolderEmail.Text = value; }
        }
        public string HolderPhone
        {
            get { return this.txtHolderPhone.Text; }
            set { this.txtHolderPhone.Text = value; }
        }
        public string HolderAddress
        {
            get { return this.txtHolderAddress.Text; }
            set { this.txtHolderAddress.Text = value; }
        }
        #endregion

        #region Public Events Implementation
        /// <summary>
        /// The Exit button starts hidden in the layout, so this event is raised only once some code
        /// makes that button visible.
        /// </summary>
        public event EventHandler ExitEvent;
        public event EventHandler BackEvent;

        #endregion

        #region Event Handlers
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.ExitEvent?.Invoke(sender, e);
        }

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            this.BackEvent?.Invoke(sender, e);
        }
        #endregion
    }
}
