namespace MidaVio.WinForms.ProvisionManagement
{
    partial class CtrlProvisionTagFinalOkStep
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
            this.btnExit = new System.Windows.Forms.Button();
            this.lblResultDescription = new System.Windows.Forms.Label();
            this.lblDisconnectCable = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(754, 528);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(164, 65);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblResultDescription
            // 
            this.lblResultDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblResultDescription.Location = new System.Drawing.Point(180, 151);
            this.lblResultDescription.Name = "lblResultDescription";
            this.lblResultDescription.Size = new System.Drawing.Size(738, 111);
            this.lblResultDescription.TabIndex = 1;
            this.lblResultDescription.Text = "Tag X was Connected to Holder Y";
            // 
            // lblDisconnectCable
            // 
            this.lblDisconnectCable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDisconnectCable.AutoSize = true;
            this.lblDisconnectCable.Location = new System.Drawing.Point(180, 291);
            this.lblDisconnectCable.Name = "lblDisconnectCable";
            this.lblDisconnectCable.Size = new System.Drawing.Size(360, 31);
            this.lblDisconnectCable.TabIndex = 2;
            this.lblDisconnectCable.Text = "Please disconnect the cable.";
            // 
            // CtrlProvisionTagFinalOkStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDisconnectCable);
            this.Controls.Add(this.lblResultDescription);
            this.Controls.Add(this.btnExit);
            this.Name = "CtrlProvisionTagFinalOkStep";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblResultDescription;
        private System.Windows.Forms.Label lblDisconnectCable;
    }
}
