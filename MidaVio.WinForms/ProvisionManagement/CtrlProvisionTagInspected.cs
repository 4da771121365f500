/*
 * Asks for a tag to be connected and forwards the Next click to the host through NextEvent. The
 * host can show or hide the red not-found message through LabelErrorVisible.
 */
using System;
using System.Windows.Forms;

namespace MidaVio.WinForms.ProvisionManagement
{
    public partial class CtrlProvisionTagInspected : CtrlBaseProvisionTag, IProvisionTagWizardActivity
    {
        #region Constructor
        public CtrlProvisionTagInspected()
        {
            InitializeComponent();

            General.ControlHelper.UpdateButtonsAppearance(new System.Collections.Generic.List<Button>() { btnNext });
        }
        #endregion
        #region Properties
        /// <summary>
        /// The message starts hidden, so it appears only after the host sets this to true, and it
        /// stays until the host sets it back to false.
        /// </summary>
        public bool LabelErrorVisible
        {
            get { return this.lblTagConnectionError.Visible; }
            set { this.lblTagConnectionError.Visible = value; }
        }
        #endregion

        #region Public Events Implementation
        public event EventHandler NextEvent;
        public event EventHandler BackEvent;  
        #endregion
        #region Event Handlers
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.NextEvent?.Invoke(sender, e);
        }
        #endregion
    }
}
