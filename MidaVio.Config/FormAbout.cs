/*
 * Shows the resource application name and exposes the version label for the caller to set before
 * showing the dialog.
 */
using System.Windows.Forms;

namespace MidaVio.Config
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            this.labelName.Text = Properties.Resources.AppNameString;
        }

        public string Version
        {
            get => this.labelVersion.Text;
            set => this.labelVersion.Text = value;
        }
    }
}
