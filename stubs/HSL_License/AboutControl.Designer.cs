// Stand-in for the designer part of the About/licence control of the maker's licence library, which cannot be had.
namespace HSL_License.Winforms
{
    partial class AboutControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblLicenseStatus = new System.Windows.Forms.Label();
            this.btnLicense = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.lblProductName.Location = new System.Drawing.Point(40, 40);
            this.lblProductName.Name = "lblProductName";
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.AutoSize = true;
            this.lblLicenseStatus.Location = new System.Drawing.Point(42, 100);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            // 
            // btnLicense
            // 
            this.btnLicense.Location = new System.Drawing.Point(46, 150);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(200, 40);
            this.btnLicense.Text = "Check License";
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // AboutControl
            // 
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblLicenseStatus);
            this.Controls.Add(this.btnLicense);
            this.Name = "AboutControl";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblLicenseStatus;
        private System.Windows.Forms.Button btnLicense;
    }
}
