/*
 * Switches the content panel between activity pages and wizard steps, showing one child at a time.
 * Presentor events pick which wizard step opens, and every page goes through Presentor with a flag
 * that is true only on its first display. Activities are shown then initialized, wizard steps
 * initialized then shown; About skips Presentor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HSL_License.Winforms;
using MidaVio.WinForms.General;
using MidaVio.WinForms.ProvisionManagement;

namespace MidaVio.WinForms
{
    /// <summary>
    /// The main window: a menu of the activities, the provisioning wizard and About. The Presentor
    /// drives them.
    /// </summary>
    public partial class FormMainMenu : Form
    {
        private readonly Presentor _presentor;
        /// <summary>
        /// The activities and wizard steps already initialized once.
        /// </summary>
        private readonly List<Control> _initialized = new List<Control>();

        public FormMainMenu()
        {
            InitializeComponent();
            ControlHelper.SetFlatStyle(pnlMenu);

            // Handlers are attached before InitializeFirstTime, so any step event it raises
            // already reaches ShowWizardStep.
            _presentor = new Presentor(this);
            _presentor.OpenProvisionTagInspectedEvent += (s, e) => ShowWizardStep(ctrlProvisionTagInspected);
            _presentor.OpenProvisionTagExistingHolderAssignmentDetailsEvent += (s, e) => ShowWizardStep(ctrlProvisionTagExistingHolderAssignmentDetails);
            _presentor.OpenProvisionTagHolderNotAssignedEvent += (s, e) => ShowWizardStep(ctrlProvisionTagHolderNotAssigned);
            _presentor.OpenProvisionTagCreateNewHolderEvent += (s, e) => ShowWizardStep(ctrlProvisionTagCreateNewHolder);
            _presentor.OpenProvisionTagSelectExistingHolderEvent += (s, e) => ShowWizardStep(ctrlProvisionTagSelectExistingHolder);
            _presentor.OpenProvisionTagIsGoingToBeAssignedEvent += (s, e) => ShowWizardStep(ctrlProvisionTagIsGoingToBeAssigned);
            _presentor.OpenProvisionTagFinalOkStepEvent += (s, e) => ShowWizardStep(ctrlProvisionTagFinalOkStep);
            _presentor.InitializeFirstTime();

            // The window opens on the first wizard step; this call consumes its first-time flag,
            // so later Provision clicks pass false.
            ShowWizardStep(ctrlProvisionTagInspected);
        }

        /// <summary>
        /// The licence control shown on the About page.
        /// </summary>
        public AboutControl AboutControl
        {
            get { return aboutControl; }
        }

        /// <summary>
        /// Returns true once per control and records it, so calling it twice for one display would
        /// lose the first-time flag.
        /// </summary>
        private bool IsFirstTime(Control control)
        {
            if (_initialized.Contains(control))
            {
                return false;
            }
            _initialized.Add(control);
            return true;
        }

        /// <summary>
        /// Hides every other child of pnlContent; a control outside that panel would leave all
        /// pages hidden.
        /// </summary>
        private void ShowControl(Control control)
        {
            foreach (Control _control in pnlContent.Controls)
            {
                _control.Visible = _control == control;
            }
        }

        private void ShowMainActivity(Control activity)
        {
            ShowControl(activity);
            // The page is already visible when the Presentor initializes it.
            _presentor.InitMainActivity(activity, IsFirstTime(activity));
        }

        private void ShowWizardStep(CtrlBaseProvisionTag step)
        {
            // The cast throws InvalidCastException if the step does not implement
            // IProvisionTagWizardActivity; initialization runs while the step is still hidden.
            _presentor.InitWizardActivity((IProvisionTagWizardActivity)step, IsFirstTime(step));
            ShowControl(step);
        }

        #region Event Handlers
        private void btnHolders_Click(object sender, EventArgs e)
        {
            ShowMainActivity(ctrlHolderManagement);
        }

        private void btnTags_Click(object sender, EventArgs e)
        {
            ShowMainActivity(ctrlTagManagement);
        }

        private void btnProvision_Click(object sender, EventArgs e)
        {
            ShowWizardStep(ctrlProvisionTagInspected);
        }

        private void btnAudit_Click(object sender, EventArgs e)
        {
            ShowMainActivity(ctrlInspectionManagement);
        }

        private void btnMergeData_Click(object sender, EventArgs e)
        {
            ShowMainActivity(ctrlMergeData);
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // About is only made visible; it gets no Presentor call and no first-time tracking.
            ShowControl(aboutControl);
        }
        #endregion
    }
}
