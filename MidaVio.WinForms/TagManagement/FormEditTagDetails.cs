/*
 * Dialog for adding or editing one tag: its serial, a state picked from a table and a read-only
 * holder. The caller fills it through the properties, and setting TagId locks the serial for a
 * stored tag. OK raises ValidateActivity, whose handler must set IsValidData, and ErrorSerial for
 * any message, before the click handler reads it. Only a valid result closes the dialog with OK.
 * Cancel, or Escape through CancelButton, closes it with Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MidaVio.WinForms.General;

namespace MidaVio.WinForms.TagManagement
{
    public partial class FormEditTagDetails : Form, IEditActivity
    {
        /// <summary>
        /// Backing field, so the setter can also switch the serial box's read-only state.
        /// </summary>
        private int _tagId;

        public FormEditTagDetails()
        {
            InitializeComponent();
            ControlHelper.SetFlatStyle(this);
        }

        #region Properties
        public bool IsValidData { get; set; }

        public string FormName
        {
            set { this.Text = value; }
        }

        /// <summary>
        /// A stored tag (id above zero) keeps its serial.
        /// </summary>
        public int TagId
        {
            get { return _tagId; }
            set
            {
                _tagId = value;
                // TagId 0 leaves the serial editable; TagId 15 makes it read-only.
                this.txtSerial.ReadOnly = value > 0;
            }
        }
        public string Serial
        {
            get { return this.txtSerial.Text; }
            set { this.txtSerial.Text = value; }
        }
        /// <summary>
        /// The state choices: Id is the state's value, StateName its name.
        /// </summary>
        public DataTable StateData
        {
            set
            {
                // Display and value members are set before DataSource, so the binding uses them as
                // soon as the table is attached.
                this.cmbState.DisplayMember = "StateName";
                this.cmbState.ValueMember = "Id";
                this.cmbState.DataSource = value;
            }
        }
        public int State
        {
            // Needs a selected row whose Id holds an int, since SelectedValue is cast directly.
            get { return (int)this.cmbState.SelectedValue; }
            set { this.cmbState.SelectedValue = value; }
        }
        public string Holder
        {
            set { this.txtHolder.Text = value; }
        }
        public bool HolderVisible
        {
            // One value shows or hides both the label and the box.
            set { this.lblHolder.Visible = this.txtHolder.Visible = value; }
        }
        public bool DetectVisible
        {
            set { this.btnDetect.Visible = value; }
        }
        public string ErrorSerial
        {
            // An empty string means no error is shown beside the serial.
            get { return this.errorProvider.GetError(this.txtSerial); }
            set { this.errorProvider.SetError(this.txtSerial, value); }
        }
        #endregion

        #region Events
        public event EventHandler ValidateActivity;
        public event EventHandler DetectEvent;
        #endregion

        #region Event Handlers
        private void btnDetect_Click(object sender, EventArgs e)
        {
            DetectEvent?.Invoke(this, e);
        }
        /// <summary>
        /// Closes with OK only when the validation found the data valid.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // IsValidData keeps its previous value between clicks, so with no handler attached the
            // last value decides.
            ValidateActivity?.Invoke(this, e);
            if (IsValidData)
            {
                DialogResult = DialogResult.OK;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
