// Stand-in for the About/licence control of the maker's licence library, which cannot be had. It has no key
// and makes none: CheckLicense always reports that there is no valid licence, and EventLicenseGenerated is
// never raised.
using System;
using System.Windows.Forms;

namespace HSL_License.Winforms
{
    public class LicenseGeneratedEventArgs : EventArgs
    {
        public string LicenseBASE64String { get; set; }
    }

    public partial class AboutControl : UserControl
    {
        public event EventHandler EventRequestLicense;

        public event EventHandler<LicenseGeneratedEventArgs> EventLicenseGenerated;

        public AboutControl()
        {
            InitializeComponent();
            this.lblProductName.Text = Application.ProductName;
        }

        /// <summary>
        /// Shows the licence status of the program whose database was created at dbCreated.
        /// </summary>
        public void CheckLicense(DateTime dbCreated, string licenseText)
        {
            this.lblLicenseStatus.Text = "No valid license. Database created " + dbCreated.ToString() + ".";
        }

        private void btnLicense_Click(object sender, EventArgs e)
        {
            EventRequestLicense?.Invoke(this, e);
        }
    }
}
