namespace MidaVio.WinForms
{
    partial class FormMainMenu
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.btnHolders = new System.Windows.Forms.Button();
            this.btnTags = new System.Windows.Forms.Button();
            this.btnProvision = new System.Windows.Forms.Button();
            this.btnAudit = new System.Windows.Forms.Button();
            this.btnMergeData = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.ctrlHolderManagement = new MidaVio.WinForms.HolderManagement.CtrlHolderManagement();
            this.ctrlTagManagement = new MidaVio.WinForms.TagManagement.CtrlTagManagement();
            this.ctrlInspectionManagement = new MidaVio.WinForms.Inspection_Management.CtrlInspectionManagement();
            this.ctrlMergeData = new MidaVio.WinForms.MergeData.CtrlMergeData();
            this.aboutControl = new HSL_License.Winforms.AboutControl();
            this.ctrlProvisionTagInspected = new MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagInspected();
            this.ctrlProvisionTagExistingHolderAssignmentDetails = new MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagExistingHolderAssignmentDetails();
            this.ctrlProvisionTagHolderNotAssigned = new MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagHolderNotAssigned();
            this.ctrlProvisionTagCreateNewHolder = new MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagCreateNewHolder();
            this.ctrlProvisionTagSelectExistingHolder = new MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagSelectExistingHolder();
            this.ctrlProvisionTagIsGoingToBeAssigned = new MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagIsGoingToBeAssigned();
            this.ctrlProvisionTagFinalOkStep = new MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagFinalOkStep();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMenu.Size = new System.Drawing.Size(170, 640);
            this.pnlMenu.Name = "pnlMenu";
            // 
            // btnHolders
            // 
            this.pnlMenu.Controls.Add(this.btnHolders);
            this.btnHolders.Location = new System.Drawing.Point(10, 15);
            this.btnHolders.Size = new System.Drawing.Size(150, 45);
            this.btnHolders.Text = "Holders";
            this.btnHolders.UseVisualStyleBackColor = true;
            this.btnHolders.Name = "btnHolders";
            this.btnHolders.Click += new System.EventHandler(this.btnHolders_Click);
            // 
            // btnTags
            // 
            this.pnlMenu.Controls.Add(this.btnTags);
            this.btnTags.Location = new System.Drawing.Point(10, 70);
            this.btnTags.Size = new System.Drawing.Size(150, 45);
            this.btnTags.Text = "Tags";
            this.btnTags.UseVisualStyleBackColor = true;
            this.btnTags.Name = "btnTags";
            this.btnTags.Click += new System.EventHandler(this.btnTags_Click);
            // 
            // btnProvision
            // 
            this.pnlMenu.Controls.Add(this.btnProvision);
            this.btnProvision.Location = new System.Drawing.Point(10, 125);
            this.btnProvision.Size = new System.Drawing.Size(150, 45);
            this.btnProvision.Text = "Provision Tag";
            this.btnProvision.UseVisualStyleBackColor = true;
            this.btnProvision.Name = "btnProvision";
            this.btnProvision.Click += new System.EventHandler(this.btnProvision_Click);
            // 
            // btnAudit
            // 
            this.pnlMenu.Controls.Add(this.btnAudit);
            this.btnAudit.Location = new System.Drawing.Point(10, 180);
            this.btnAudit.Size = new System.Drawing.Size(150, 45);
            this.btnAudit.Text = "Audit";
            this.btnAudit.UseVisualStyleBackColor = true;
            this.btnAudit.Name = "btnAudit";
            this.btnAudit.Click += new System.EventHandler(this.btnAudit_Click);
            // 
            // btnMergeData
            // 
            this.pnlMenu.Controls.Add(this.btnMergeData);
            this.btnMergeData.Location = new System.Drawing.Point(10, 235);
            this.btnMergeData.Size = new System.Drawing.Size(150, 45);
            this.btnMergeData.Text = "Merge Data";
            this.btnMergeData.UseVisualStyleBackColor = true;
            this.btnMergeData.Name = "btnMergeData";
            this.btnMergeData.Click += new System.EventHandler(this.btnMergeData_Click);
            // 
            // btnAbout
            // 
            this.pnlMenu.Controls.Add(this.btnAbout);
            this.btnAbout.Location = new System.Drawing.Point(10, 290);
            this.btnAbout.Size = new System.Drawing.Size(150, 45);
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            // 
            // ctrlHolderManagement
            // 
            this.pnlContent.Controls.Add(this.ctrlHolderManagement);
            this.ctrlHolderManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlHolderManagement.Visible = false;
            this.ctrlHolderManagement.Name = "ctrlHolderManagement";
            this.ctrlHolderManagement.Name = "ctrlHolderManagement";
            // 
            // ctrlTagManagement
            // 
            this.pnlContent.Controls.Add(this.ctrlTagManagement);
            this.ctrlTagManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTagManagement.Visible = false;
            this.ctrlTagManagement.Name = "ctrlTagManagement";
            this.ctrlTagManagement.Name = "ctrlTagManagement";
            // 
            // ctrlInspectionManagement
            // 
            this.pnlContent.Controls.Add(this.ctrlInspectionManagement);
            this.ctrlInspectionManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlInspectionManagement.Visible = false;
            this.ctrlInspectionManagement.Name = "ctrlInspectionManagement";
            this.ctrlInspectionManagement.Name = "ctrlInspectionManagement";
            // 
            // ctrlMergeData
            // 
            this.pnlContent.Controls.Add(this.ctrlMergeData);
            this.ctrlMergeData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMergeData.Visible = false;
            this.ctrlMergeData.Name = "ctrlMergeData";
            this.ctrlMergeData.Name = "ctrlMergeData";
            // 
            // aboutControl
            // 
            this.pnlContent.Controls.Add(this.aboutControl);
            this.aboutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aboutControl.Visible = false;
            this.aboutControl.Name = "aboutControl";
            // 
            // ctrlProvisionTagInspected
            // 
            this.pnlContent.Controls.Add(this.ctrlProvisionTagInspected);
            this.ctrlProvisionTagInspected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProvisionTagInspected.Visible = false;
            this.ctrlProvisionTagInspected.Name = "ctrlProvisionTagInspected";
            this.ctrlProvisionTagInspected.Name = "ctrlProvisionTagInspected";
            // 
            // ctrlProvisionTagExistingHolderAssignmentDetails
            // 
            this.pnlContent.Controls.Add(this.ctrlProvisionTagExistingHolderAssignmentDetails);
            this.ctrlProvisionTagExistingHolderAssignmentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProvisionTagExistingHolderAssignmentDetails.Visible = false;
            this.ctrlProvisionTagExistingHolderAssignmentDetails.Name = "ctrlProvisionTagExistingHolderAssignmentDetails";
            this.ctrlProvisionTagExistingHolderAssignmentDetails.Name = "ctrlProvisionTagExistingHolderAssignmentDetails";
            // 
            // ctrlProvisionTagHolderNotAssigned
            // 
            this.pnlContent.Controls.Add(this.ctrlProvisionTagHolderNotAssigned);
            this.ctrlProvisionTagHolderNotAssigned.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProvisionTagHolderNotAssigned.Visible = false;
            this.ctrlProvisionTagHolderNotAssigned.Name = "ctrlProvisionTagHolderNotAssigned";
            this.ctrlProvisionTagHolderNotAssigned.Name = "ctrlProvisionTagHolderNotAssigned";
            // 
            // ctrlProvisionTagCreateNewHolder
            // 
            this.pnlContent.Controls.Add(this.ctrlProvisionTagCreateNewHolder);
            this.ctrlProvisionTagCreateNewHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProvisionTagCreateNewHolder.Visible = false;
            this.ctrlProvisionTagCreateNewHolder.Name = "ctrlProvisionTagCreateNewHolder";
            this.ctrlProvisionTagCreateNewHolder.Name = "ctrlProvisionTagCreateNewHolder";
            // 
            // ctrlProvisionTagSelectExistingHolder
            // 
            this.pnlContent.Controls.Add(this.ctrlProvisionTagSelectExistingHolder);
            this.ctrlProvisionTagSelectExistingHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProvisionTagSelectExistingHolder.Visible = false;
            this.ctrlProvisionTagSelectExistingHolder.Name = "ctrlProvisionTagSelectExistingHolder";
            this.ctrlProvisionTagSelectExistingHolder.Name = "ctrlProvisionTagSelectExistingHolder";
            // 
            // ctrlProvisionTagIsGoingToBeAssigned
            // 
            this.pnlContent.Controls.Add(this.ctrlProvisionTagIsGoingToBeAssigned);
            this.ctrlProvisionTagIsGoingToBeAssigned.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProvisionTagIsGoingToBeAssigned.Visible = false;
            this.ctrlProvisionTagIsGoingToBeAssigned.Name = "ctrlProvisionTagIsGoingToBeAssigned";
            this.ctrlProvisionTagIsGoingToBeAssigned.Name = "ctrlProvisionTagIsGoingToBeAssigned";
            // 
            // ctrlProvisionTagFinalOkStep
            // 
            this.pnlContent.Controls.Add(this.ctrlProvisionTagFinalOkStep);
            this.ctrlProvisionTagFinalOkStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProvisionTagFinalOkStep.Visible = false;
            this.ctrlProvisionTagFinalOkStep.Name = "ctrlProvisionTagFinalOkStep";
            this.ctrlProvisionTagFinalOkStep.Name = "ctrlProvisionTagFinalOkStep";
            // 
            // FormMainMenu
            // 
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlMenu);
            this.ClientSize = new System.Drawing.Size(1160, 640);
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MidaVio";
            this.Name = "FormMainMenu";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Button btnHolders;
        private System.Windows.Forms.Button btnTags;
        private System.Windows.Forms.Button btnProvision;
        private System.Windows.Forms.Button btnAudit;
        private System.Windows.Forms.Button btnMergeData;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Panel pnlContent;
        private MidaVio.WinForms.HolderManagement.CtrlHolderManagement ctrlHolderManagement;
        private MidaVio.WinForms.TagManagement.CtrlTagManagement ctrlTagManagement;
        private MidaVio.WinForms.Inspection_Management.CtrlInspectionManagement ctrlInspectionManagement;
        private MidaVio.WinForms.MergeData.CtrlMergeData ctrlMergeData;
        private HSL_License.Winforms.AboutControl aboutControl;
        private MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagInspected ctrlProvisionTagInspected;
        private MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagExistingHolderAssignmentDetails ctrlProvisionTagExistingHolderAssignmentDetails;
        private MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagHolderNotAssigned ctrlProvisionTagHolderNotAssigned;
        private MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagCreateNewHolder ctrlProvisionTagCreateNewHolder;
        private MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagSelectExistingHolder ctrlProvisionTagSelectExistingHolder;
        private MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagIsGoingToBeAssigned ctrlProvisionTagIsGoingToBeAssigned;
        private MidaVio.WinForms.ProvisionManagement.CtrlProvisionTagFinalOkStep ctrlProvisionTagFinalOkStep;
    }
}
