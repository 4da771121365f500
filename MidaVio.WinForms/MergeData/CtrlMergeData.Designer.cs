namespace MidaVio.WinForms.MergeData
{
    partial class CtrlMergeData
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
            this.lblMergeData = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMergeData
            // 
            this.lblMergeData.AutoSize = true;
            this.lblMergeData.Location = new System.Drawing.Point(20, 20);
            this.lblMergeData.Text = "Export this database's tags, holders and provisions to a file, or merge such a file into it.";
            this.lblMergeData.Name = "lblMergeData";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(20, 60);
            this.btnExport.Size = new System.Drawing.Size(150, 30);
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(190, 60);
            this.btnImport.Size = new System.Drawing.Size(150, 30);
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // CtrlMergeData
            // 
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lblMergeData);
            this.Size = new System.Drawing.Size(985, 620);
            this.Name = "CtrlMergeData";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblMergeData;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
    }
}
