/*
 * One step of the tag-provisioning wizard, where the user enters a new holder's details. The
 * properties read and write the text boxes and radio buttons directly, so no copy of the values is
 * kept. Per-field error text goes through the shared ErrorProvider. The four validated fields
 * raise change events so a listener can revalidate as the user types. Back and Assign clicks are
 * only forwarded, so every decision is left to the subscriber.
 */
using System;
using System.Windows.Forms;
using MidaVio.WinForms.General;

namespace MidaVio.WinForms.ProvisionManagement
{
    public partial class CtrlProvisionTagCreateNewHolder : CtrlBaseProvisionTag, IProvisionTagWizardActivity
    {
        #region Constructor
        public CtrlProvisionTagCreateNewHolder()
        {
            InitializeComponent();
            ControlHelper.UpdateButtonsAppearance(new System.Collections.Generic.List<Button>() { btnBack, btnAssign });
        }
        #endregion
        #region Properties
        public string FirstName
        {
            get { return this.txtFirstName.Text; }
            set { this.txtFirstName.Text = value; }
        }
        public string LastName
        {
            get { return this.txtLastName.Text; }
            set { this.txtLastName.Text = value; }
        }
        public string UniqueCode
        {
            get { return this.txtUniqueCode.Text; }
            set { this.txtUniqueCode.Text = value; }
        }
        public string Address
        {
            get { return this.txtAddress.Text; }
            set { this.txtAddress.Text = value; }
        }
        public string Email
        {
            get { return this.txtEmail.Text; }
            set { this.txtEmail.Text = value; }
        }
        public string Phone
        {
            get { return this.txtPhone.Text; }
            set { this.txtPhone.Text = value; }
        }
        /// <summary>
        /// Both radio buttons sit in pnlReason, so setting one to true clears the other. Setting
        /// one to false on its own can leave neither checked.
        /// </summary>
        public bool RadioButtonReasonNormal
        {
            get { return this.rbReasonNormal.Checked; }
            set { this.rbReasonNormal.Checked = value; }
        }
        public bool RadioButtonReasonTemporary
        {
            get { return this.rbReasonTemporary.Checked; }
            set { this.rbReasonTemporary.Checked = value; }
        }
        /// <summary>
        /// Read-only, and the checkbox starts checked. History deletion is therefore the default
        /// unless the user clears it.
        /// </summary>
        public bool IsDeleteTagDataRequired
        {
            get { return this.chkDeleteTagData.Checked; }
        }
        /// <summary>
        /// An empty string removes the error icon beside the text box. Any other text shows the
        /// icon with that text as its tooltip.
        /// </summary>
        public string ErrorFirstName
        {
            get { return this.errorProvider.GetError(this.txtFirstName); }
            set { this.errorProvider.SetError(this.txtFirstName, value); }
        }
        public string ErrorLastName
        {
            get { return this.errorProvider.GetError(this.txtLastName); }
            set { this.errorProvider.SetError(this.txtLastName, value); }
        }
        public string ErrorUniqueCode
        {
            get { return this.errorProvider.GetError(this.txtUniqueCode); }
            set { this.errorProvider.SetError(this.txtUniqueCode, value); }
        }
        public string ErrorEmail
        {
            get { return this.errorProvider.GetError(this.txtEmail); }
            set { this.errorProvider.SetError(this.txtEmail, value); }
        }
        #endregion

        #region Public Events Implementation
        /// <summary>
        /// Back and Assign pass the clicked button as sender. The four changed events below pass
        /// this control instead, so their handlers can cast sender to reach the properties.
        /// </summary>
        public event EventHandler BackEvent;
        public event EventHandler AssignEvent;
        public event EventHandler FirstNameChangedEvent;
        public event EventHandler LastNameChangedEvent;
        public event EventHandler UniqueCodeChangedEvent;
        public event EventHandler EmailChangedEvent;
        #endregion
        #region Event Handlers
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.BackEvent?.Invoke(sender, e);
        }
        private void btnAssign_Click(object sender, EventArgs e)
        {
            this.AssignEvent?.Invoke(sender, e);
        }
        /// <summary>
        /// Fires on every keystroke and also when the FirstName setter changes the text. A
        /// validating listener therefore also runs when a caller fills the field.
        /// </summary>
        private void txtFirstName_TextChanged(object sender, EventArgs e)
        {
            this.FirstNameChangedEvent?.Invoke(this, e);
        }
        private void txtLastName_TextChanged(object sender, EventArgs e)
        {
            this.LastNameChangedEvent?.Invoke(this, e);
        }
        private void txtUniqueCode_TextChanged(object sender, EventArgs e)
        {
            this.UniqueCodeChangedEvent?.Invoke(this, e);
        }
        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            this.EmailChangedEvent?.Invoke(this, e);
        }
        #endregion
    }
}
