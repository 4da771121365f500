using System.Windows.Forms;

namespace MidaVio.WinForms.ProvisionManagement
{
    /// <summary>
    /// The common base of the provisioning wizard's steps.
    /// </summary>
    public partial class CtrlBaseProvisionTag : UserControl
    {
        public CtrlBaseProvisionTag()
        {
            InitializeComponent();
        }
    }
}
