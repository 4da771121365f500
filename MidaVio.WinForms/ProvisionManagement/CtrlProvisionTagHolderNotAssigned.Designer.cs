namespace MidaVio.WinForms.ProvisionManagement
{
    partial class CtrlProvisionTagHolderNotAssigned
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
            this.lblTagSerial = new System.Windows.Forms.Label();
            this.txtTagSerial = new System.Windows.Forms.TextBox();
            this.lblAssignmentDirection = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.rbExistingHolder = new System.Windows.Forms.RadioButton();
            this.rbNewHolder = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTagSerial
            // 
            this.lblTagSerial.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTagSerial.AutoSize = true;
            this.lblTagSerial.Location = new System.Drawing.Point(55, 36);
            this.lblTagSerial.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblTagSerial.Name = "lblTagSerial";
            this.lblTagSerial.Size = new System.Drawing.Size(249, 31);
            this.lblTagSerial.TabIndex = 0;
            this.lblTagSerial.Text = "Tag is not assigned";
            // 
            // txtTagSerial
            // 
            this.txtTagSerial.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtTagSerial.Location = new System.Drawing.Point(333, 33);
            this.txtTagSerial.Name = "txtTagSerial";
            this.txtTagSerial.ReadOnly = true;
            this.txtTagSerial.Size = new System.Drawing.Size(390, 38);
            this.txtTagSerial.TabIndex = 1;
            // 
            // lblAssignmentDirection
            // 
            this.lblAssignmentDirection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAssignmentDirection.AutoSize = true;
            this.lblAssignmentDirection.Location = new System.Drawing.Point(59, 151);
            this.lblAssignmentDirection.Name = "lblAssignmentDirection";
            this.lblAssignmentDirection.Size = new System.Drawing.Size(194, 31);
            this.lblAssignmentDirection.TabIndex = 2;
            this.lblAssignmentDirection.Text = "Assign the tag:";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = global::MidaVio.WinForms.Properties.Resources.arrow_pointing_left_48;
            this.btnBack.Location = new System.Drawing.Point(67, 528);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(164, 65);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "  Back";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // rbExistingHolder
            // 
            this.rbExistingHolder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbExistingHolder.AutoSize = true;
            this.rbExistingHolder.Checked = true;
            this.rbExistingHolder.Location = new System.Drawing.Point(168, 208);
            this.rbExistingHolder.Name = "rbExistingHolder";
            this.rbExistingHolder.Size = new System.Drawing.Size(282, 35);
            this.rbExistingHolder.TabIndex = 6;
            this.rbExistingHolder.TabStop = true;
            this.rbExistingHolder.Text = "To an existing holder";
            this.rbExistingHolder.UseVisualStyleBackColor = true;
            // 
            // rbNewHolder
            // 
            this.rbNewHolder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbNewHolder.AutoSize = true;
            this.rbNewHolder.Location = new System.Drawing.Point(168, 267);
            this.rbNewHolder.Name = "rbNewHolder";
            this.rbNewHolder.Size = new System.Drawing.Size(225, 35);
            this.rbNewHolder.TabIndex = 7;
            this.rbNewHolder.Text = "To a new holder";
            this.rbNewHolder.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = global::MidaVio.WinForms.Properties.Resources.arrow_pointing_right_48;
            this.btnNext.Location = new System.Drawing.Point(754, 528);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(164, 65);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = " Next";
            this.btnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // CtrlProvisionTagHolderNotAssigned
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.rbNewHolder);
            this.Controls.Add(this.rbExistingHolder);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblAssignmentDirection);
            this.Controls.Add(this.txtTagSerial);
            this.Controls.Add(this.lblTagSerial);
            this.Name = "CtrlProvisionTagHolderNotAssigned";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblTagSerial;
        private System.Windows.Forms.TextBox txtTagSerial;
        private System.Windows.Forms.Label lblAssignmentDirection;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.RadioButton rbExistingHolder;
        private System.Windows.Forms.RadioButton rbNewHolder;
        private System.Windows.Forms.Button btnNext;
    }
}
