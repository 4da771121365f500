namespace MidaVio.WinForms.ProvisionManagement
{
    partial class CtrlProvisionTagInspected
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
            this.lblConnectTagInstruction = new System.Windows.Forms.Label();
            this.lblTagConnectionError = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblConnectTagInstruction
            // 
            this.lblConnectTagInstruction.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblConnectTagInstruction.AutoSize = true;
            this.lblConnectTagInstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectTagInstruction.Location = new System.Drawing.Point(269, 125);
            this.lblConnectTagInstruction.Name = "lblConnectTagInstruction";
            this.lblConnectTagInstruction.Size = new System.Drawing.Size(375, 31);
            this.lblConnectTagInstruction.TabIndex = 1;
            this.lblConnectTagInstruction.Text = "Connect a tag and press next.";
            // 
            // lblTagConnectionError
            // 
            this.lblTagConnectionError.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTagConnectionError.AutoSize = true;
            this.lblTagConnectionError.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTagConnectionError.ForeColor = System.Drawing.Color.Red;
            this.lblTagConnectionError.Location = new System.Drawing.Point(253, 260);
            this.lblTagConnectionError.Name = "lblTagConnectionError";
            this.lblTagConnectionError.Size = new System.Drawing.Size(451, 31);
            this.lblTagConnectionError.TabIndex = 2;
            this.lblTagConnectionError.Text = "Tag was not found, please try again.";
            this.lblTagConnectionError.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = global::MidaVio.WinForms.Properties.Resources.arrow_pointing_right_48;
            this.btnNext.Location = new System.Drawing.Point(754, 528);
            this.btnNext.Margin = new System.Windows.Forms.Padding(6);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(164, 65);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = " Next";
            this.btnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // CtrlProvisionTagInspected
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTagConnectionError);
            this.Controls.Add(this.lblConnectTagInstruction);
            this.Controls.Add(this.btnNext);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "CtrlProvisionTagInspected";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblConnectTagInstruction;
        private System.Windows.Forms.Label lblTagConnectionError;
    }
}
