/*
 * Confirmation step of the tag-provisioning wizard. It shows caller-supplied instruction text
 * above a fixed prompt and forwards Back and Next clicks as events, with the clicked button as
 * sender. It keeps no state beyond the label text.
 */
using System;
using System.Windows.Forms;
using MidaVio.WinForms.General;

namespace MidaVio.WinForms.ProvisionManagement
{
    public partial class CtrlProvisionTagIsGoingToBeAssigned : CtrlBaseProvisionTag, IProvisionTagWizardActivity
    {
        #region Constructor
        public CtrlProvisionTagIsGoingToBeAssigned()
        {
            InitializeComponent();
            ControlHelper.UpdateButtonsAppearance(new System.Collections.Generic.List<Button>() { btnBack, btnNext });
        }
        #endregion
        #region Properties
        /// <summary>
        /// The instruction label has no text from the designer, so it stays empty until a caller
        /// sets this property.
        /// </summary>
        public string InstructionText
        {
            get { return this.lblInstruction.Text; }
            set { this.lblInstruction.Text = value; }
        }
        #endregion

        #region Public Events Implementation
        public event EventHandler BackEvent;
        public event EventHandler NextEvent;
        #endregion
        #region Event Handlers
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.BackEvent?.Invoke(sender, e);
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.NextEvent?.Invoke(sender, e);
        }
        #endregion
    }
}
