/*
 * Tells the user that a tag has no holder yet, shows its serial and lets them choose between an
 * existing holder and a new one. The host reads the choice through ToCreateNewHolder after
 * NextEvent fires, and BackEvent returns control to it.
 */
using System;
using System.Windows.Forms;
using MidaVio.WinForms.General;
using MidaVio.WinForms.Properties;

namespace MidaVio.WinForms.ProvisionManagement
{
    public partial class CtrlProvisionTagHolderNotAssigned : CtrlBaseProvisionTag, IProvisionTagWizardActivity
    {
        #region Constructor
        public CtrlProvisionTagHolderNotAssigned()
        {
            InitializeComponent();
            ControlHelper.UpdateButtonsAppearance(new System.Collections.Generic.List<Button>() { btnBack, btnNext });
        }
        #endregion
        #region Properties
        public string TagSerialId
        {
            get { return this.txtTagSerial.Text; }
            set { this.txtTagSerial.Text = value; }
        }
        /// <summary>
        /// The existing-holder option is checked by default, and the two options share one
        /// container, so this stays false unless the user picks the new-holder option.
        /// </summary>
        public bool ToCreateNewHolder
        {
            get { return this.rbNewHolder.Checked; }
        }
        #endregion

        #region Public Events Implementation
        public event EventHandler BackEvent;
        public event EventHandler NextEvent; 
        #endregion
        #region Event Handlers
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            this.BackEvent?.Invoke(sender, e);
        }
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            this.NextEvent?.Invoke(sender, e);
        }
        #endregion
    }
}
