/*
 * Shows the outcome message and a cable notice as the closing wizard step, and passes the Exit
 * click on to its host through ExitEvent. The host sets both texts and marks whether the outcome
 * is an error.
 */
using System;
using System.Windows.Forms;

namespace MidaVio.WinForms.ProvisionManagement
{
    public partial class CtrlProvisionTagFinalOkStep : CtrlBaseProvisionTag, IProvisionTagWizardActivity
    {
        #region Constructor
        public CtrlProvisionTagFinalOkStep()
        {
            InitializeComponent();

            General.ControlHelper.UpdateButtonsAppearance(new System.Collections.Generic.List<Button>() { btnExit });
        }
        #endregion
        #region Properties
        public string FinalResultMessage
        {
            get { return this.lblResultDescription.Text; }
            set { this.lblResultDescription.Text = value; }
        }

        public string ConnectionMessage
        {
            get { return this.lblDisconnectCable.Text; }
            set { this.lblDisconnectCable.Text = value; }
        }
        /// <summary>
        /// Write-only: true paints the outcome text red and false paints it black, so the host must
        /// set it each time the control is reused, or the last colour stays.
        /// </summary>
        public bool IsDescriptionError
        {
            set
            {
                if (value)
                    this.lblResultDescription.ForeColor = System.Drawing.Color.Red;
                else
                    this.lblResultDescription.ForeColor = System.Drawing.Color.Black;

            }
        }
        #endregion

        #region Public Events Implementation
        public event EventHandler ExitEvent;
        public event EventHandler BackEvent;
        #endregion
        #region Event Handlers
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Raised with the button as sender, and does nothing when no one subscribes.
            this.ExitEvent?.Invoke(sender, e);
        }
        #endregion
    }
}
