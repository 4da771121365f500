/*
 * A modal dialog for adding or editing a holder that holds no business logic: a handler sets its
 * labels, enabled and visible states and values through properties, listens to its events, and
 * reads the fields back. Each watched text box and the tag button forward to an event, so the
 * listener can validate as the user types or detect a tag. On OK the dialog raises
 * ValidateActivity and closes only if a handler has set IsValidData to true; the Error properties
 * let that handler mark fields. The reason options reuse three radio buttons whose meaning depends
 * on whether a tag is being provided or taken back.
 */
using System;
using System.Windows.Forms;
using MidaVio.WinForms.General;

namespace MidaVio.WinForms.HolderManagement
{
    /// <summary>
    /// The add/edit holder dialog. The three reason buttons are shared: the first is Provide Normal or
    /// UnProvide Normal, the second Provide Temporary or UnProvide Lost, the third UnProvide Break.
    /// </summary>
    public partial class FormEditHolderDetails : Form, IEditActivity
    {
        /// <summary>
        /// The dialog itself never reads this mode; it only carries it for the event handlers.
        /// </summary>
        public enum HolderModeEnum { Create, Update }

        public enum EditHolderInitialSerialModeEnum { WithSerial, WithoutSerial }

        public FormEditHolderDetails()
        {
            InitializeComponent();
            ControlHelper.SetFlatStyle(this);
        }

        #region Properties
        /// <summary>
        /// HolderId and PortName are only stored here for the handlers; no code in the dialog uses
        /// them.
        /// </summary>
        public int HolderId { get; set; }
        public string PortName { get; set; }
        public HolderModeEnum HolderMode { get; set; }
        public EditHolderInitialSerialModeEnum EditHolderInitialSerialMode { get; set; }
        /// <summary>
        /// A ValidateActivity handler must set this during the OK click. It starts false, so with
        /// no handler OK never closes the dialog, and it keeps its last value between clicks, so a
        /// handler must also set it back to false.
        /// </summary>
        public bool IsValidData { get; set; }

        public string FormName
        {
            set { this.Text = value; }
        }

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
        public string TagSerial
        {
            get { return this.txtTagSerial.Text; }
            set { this.txtTagSerial.Text = value; }
        }

        public string LabelReason
        {
            set { this.lblReason.Text = value; }
        }
        /// <summary>
        /// The two names of one button write the same Text, so the one set last wins; e.g. setting
        /// LabelRadioButtonUnProvideNormal after LabelRadioButtonProvideNormal shows the unprovide
        /// label on the first button.
        /// </summary>
        public string LabelRadioButtonProvideNormal
        {
            set { this.rbReason1.Text = value; }
        }
        public string LabelRadioButtonProvideTemporary
        {
            set { this.rbReason2.Text = value; }
        }
        public string LabelRadioButtonUnProvideNormal
        {
            set { this.rbReason1.Text = value; }
        }
        public string LabelRadioButtonUnProvideLost
        {
            set { this.rbReason2.Text = value; }
        }
        public string LabelRadioButtonUnProvideBreak
        {
            set { this.rbReason3.Text = value; }
        }

        /// <summary>
        /// Pairs such as RadioButtonProvideNormal and RadioButtonUnProvideNormal read and write the
        /// same control, so they are one checked state under two names. Because all three buttons
        /// sit in pnlReason, checking one clears the other two.
        /// </summary>
        public bool RadioButtonProvideNormal
        {
            get { return this.rbReason1.Checked; }
            set { this.rbReason1.Checked = value; }
        }
        public bool RadioButtonProvideTemporary
        {
            get { return this.rbReason2.Checked; }
            set { this.rbReason2.Checked = value; }
        }
        public bool RadioButtonUnProvideNormal
        {
            get { return this.rbReason1.Checked; }
            set { this.rbReason1.Checked = value; }
        }
        public bool RadioButtonUnProvideLost
        {
            get { return this.rbReason2.Checked; }
            set { this.rbReason2.Checked = value; }
        }
        public bool RadioButtonUnProvideBreak
        {
            get { return this.rbReason3.Checked; }
            set { this.rbReason3.Checked = value; }
        }
        public bool RadioButton3Visible
        {
            set { this.rbReason3.Visible = value; }
        }
        /// <summary>
        /// Only Yes is exposed: No is read as Yes unchecked, and with neither checked this also
        /// returns false.
        /// </summary>
        public bool RadioButtonDeleteTagDataYes
        {
            get { return this.rbDeleteTagDataYes.Checked; }
            set { this.rbDeleteTagDataYes.Checked = value; }
        }

        /// <summary>
        /// Disables the whole reason panel, so none of the three buttons can be changed.
        /// </summary>
        public bool TagRadioButtonsEnabled
        {
            get { return this.pnlReason.Enabled; }
            set { this.pnlReason.Enabled = value; }
        }
        public string ButtonTagText
        {
            set { this.btnTag.Text = value; }
        }
        public bool UniqueCodeEnabled
        {
            set { this.txtUniqueCode.Enabled = value; }
        }
        public bool TagSerialEnabled
        {
            set { this.txtTagSerial.Enabled = value; }
        }
        /// <summary>
        /// Shows the question whether the assigned tag's history is deleted.
        /// </summary>
        public bool AssignmentLabelsVisible
        {
            // One chained assignment keeps the label and its panel showing or hiding together.
            set { this.lblDeleteTagData.Visible = this.pnlDeleteTagData.Visible = value; }
        }
        public bool DeleteTagDataReasonIsVisible
        {
            // Hides the reason label and panel together.
            set { this.lblReason.Visible = this.pnlReason.Visible = value; }
        }

        /// <summary>
        /// Setting an empty string clears the field's error icon; reading returns the current
        /// message, so a handler can test whether a field still has an error.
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
        public string ErrorTagSerial
        {
            get { return this.errorProvider.GetError(this.txtTagSerial); }
            set { this.errorProvider.SetError(this.txtTagSerial, value); }
        }
        #endregion

        #region Events
        public event EventHandler ValidateActivity;
        public event EventHandler SerialTextChangedEvent;
        public event EventHandler ReturnTagEvent;
        public event EventHandler FirstNameChangedEvent;
        public event EventHandler LastNameChangedEvent;
        public event EventHandler EmailChangedEvent;
        public event EventHandler UniqueCodeChangedEvent;
        #endregion

        #region Event Handlers
        private void txtFirstName_TextChanged(object sender, EventArgs e)
        {
            FirstNameChangedEvent?.Invoke(this, e);
        }
        private void txtLastName_TextChanged(object sender, EventArgs e)
        {
            LastNameChangedEvent?.Invoke(this, e);
        }
        private void txtUniqueCode_TextChanged(object sender, EventArgs e)
        {
            UniqueCodeChangedEvent?.Invoke(this, e);
        }
        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            EmailChangedEvent?.Invoke(this, e);
        }
        private void txtTagSerial_TextChanged(object sender, EventArgs e)
        {
            // TextBox raises TextChanged when Text is set from code too, so setting TagSerial also
            // fires this event, as do the other text setters.
            SerialTextChangedEvent?.Invoke(this, e);
        }
        private void btnTag_Click(object sender, EventArgs e)
        {
            ReturnTagEvent?.Invoke(this, e);
        }
        /// <summary>
        /// Closes with OK only when the validation found the data valid.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The handlers run before the check below, so IsValidData reflects this click's
            // validation.
            ValidateActivity?.Invoke(this, e);
            if (IsValidData)
            {
                // Setting DialogResult on a modal form closes it; when the data is invalid the
                // dialog stays open for corrections.
                DialogResult = DialogResult.OK;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached by Escape, since the designer makes this button the CancelButton.
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
