namespace MidaVio.WinForms.ProvisionManagement
{
    partial class CtrlProvisionTagExistingHolderAssignmentDetails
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
            this.lblTagIsAssigned = new System.Windows.Forms.Label();
            this.txtTagSerial = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbHolderDetails = new System.Windows.Forms.GroupBox();
            this.lblHolderAddress = new System.Windows.Forms.Label();
            this.txtHolderAddress = new System.Windows.Forms.TextBox();
            this.txtStartAssignmentDate = new System.Windows.Forms.TextBox();
            this.lblStartAssignmentDate = new System.Windows.Forms.Label();
            this.txtHolderPhone = new System.Windows.Forms.TextBox();
            this.lblHolderPhone = new System.Windows.Forms.Label();
            this.txtHolderEmail = new System.Windows.Forms.TextBox();
            this.lblHolderEmail = new System.Windows.Forms.Label();
            this.txtHolderUniqueCode = new System.Windows.Forms.TextBox();
            this.lblHolderUniqueCode = new System.Windows.Forms.Label();
            this.txtHolderName = new System.Windows.Forms.TextBox();
            this.lblHolderName = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.gbHolderDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTagIsAssigned
            // 
            this.lblTagIsAssigned.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTagIsAssigned.AutoSize = true;
            this.lblTagIsAssigned.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTagIsAssigned.Location = new System.Drawing.Point(122, 22);
            this.lblTagIsAssigned.Name = "lblTagIsAssigned";
            this.lblTagIsAssigned.Size = new System.Drawing.Size(204, 31);
            this.lblTagIsAssigned.TabIndex = 0;
            this.lblTagIsAssigned.Text = "Tag is assigned";
            // 
            // txtTagSerial
            // 
            this.txtTagSerial.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtTagSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTagSerial.Location = new System.Drawing.Point(383, 19);
            this.txtTagSerial.Name = "txtTagSerial";
            this.txtTagSerial.ReadOnly = true;
            this.txtTagSerial.Size = new System.Drawing.Size(324, 38);
            this.txtTagSerial.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(754, 528);
            this.btnExit.Margin = new System.Windows.Forms.Padding(6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(164, 65);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gbHolderDetails
            // 
            this.gbHolderDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbHolderDetails.Controls.Add(this.lblHolderAddress);
            this.gbHolderDetails.Controls.Add(this.txtHolderAddress);
            this.gbHolderDetails.Controls.Add(this.txtStartAssignmentDate);
            this.gbHolderDetails.Controls.Add(this.lblStartAssignmentDate);
            this.gbHolderDetails.Controls.Add(this.txtHolderPhone);
            this.gbHolderDetails.Controls.Add(this.lblHolderPhone);
            this.gbHolderDetails.Controls.Add(this.txtHolderEmail);
            this.gbHolderDetails.Controls.Add(this.lblHolderEmail);
            this.gbHolderDetails.Controls.Add(this.txtHolderUniqueCode);
            this.gbHolderDetails.Controls.Add(this.lblHolderUniqueCode);
            this.gbHolderDetails.Controls.Add(this.txtHolderName);
            this.gbHolderDetails.Controls.Add(this.lblHolderName);
            this.gbHolderDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbHolderDetails.Location = new System.Drawing.Point(44, 82);
            this.gbHolderDetails.Name = "gbHolderDetails";
            this.gbHolderDetails.Size = new System.Drawing.Size(891, 426);
            this.gbHolderDetails.TabIndex = 2;
            this.gbHolderDetails.TabStop = false;
            this.gbHolderDetails.Text = "Holder Details";
            // 
            // lblHolderAddress
            // 
            this.lblHolderAddress.AutoSize = true;
            this.lblHolderAddress.Location = new System.Drawing.Point(17, 238);
            this.lblHolderAddress.Name = "lblHolderAddress";
            this.lblHolderAddress.Size = new System.Drawing.Size(114, 31);
            this.lblHolderAddress.TabIndex = 10;
            this.lblHolderAddress.Text = "Address";
            // 
            // txtHolderAddress
            // 
            this.txtHolderAddress.Location = new System.Drawing.Point(253, 235);
            this.txtHolderAddress.Name = "txtHolderAddress";
            this.txtHolderAddress.ReadOnly = true;
            this.txtHolderAddress.Size = new System.Drawing.Size(621, 38);
            this.txtHolderAddress.TabIndex = 4;
            // 
            // txtStartAssignmentDate
            // 
            this.txtStartAssignmentDate.Location = new System.Drawing.Point(253, 113);
            this.txtStartAssignmentDate.Name = "txtStartAssignmentDate";
            this.txtStartAssignmentDate.ReadOnly = true;
            this.txtStartAssignmentDate.Size = new System.Drawing.Size(621, 38);
            this.txtStartAssignmentDate.TabIndex = 2;
            // 
            // lblStartAssignmentDate
            // 
            this.lblStartAssignmentDate.AutoSize = true;
            this.lblStartAssignmentDate.Location = new System.Drawing.Point(17, 116);
            this.lblStartAssignmentDate.Name = "lblStartAssignmentDate";
            this.lblStartAssignmentDate.Size = new System.Drawing.Size(221, 31);
            this.lblStartAssignmentDate.TabIndex = 8;
            this.lblStartAssignmentDate.Text = "Assignment Date";
            // 
            // txtHolderPhone
            // 
            this.txtHolderPhone.Location = new System.Drawing.Point(253, 357);
            this.txtHolderPhone.Name = "txtHolderPhone";
            this.txtHolderPhone.ReadOnly = true;
            this.txtHolderPhone.Size = new System.Drawing.Size(621, 38);
            this.txtHolderPhone.TabIndex = 7;
            // 
            // lblHolderPhone
            // 
            this.lblHolderPhone.AutoSize = true;
            this.lblHolderPhone.Location = new System.Drawing.Point(17, 360);
            this.lblHolderPhone.Name = "lblHolderPhone";
            this.lblHolderPhone.Size = new System.Drawing.Size(92, 31);
            this.lblHolderPhone.TabIndex = 6;
            this.lblHolderPhone.Text = "Phone";
            // 
            // txtHolderEmail
            // 
            this.txtHolderEmail.Location = new System.Drawing.Point(253, 296);
            this.txtHolderEmail.Name = "txtHolderEmail";
            this.txtHolderEmail.ReadOnly = true;
            this.txtHolderEmail.Size = new System.Drawing.Size(621, 38);
            this.txtHolderEmail.TabIndex = 5;
            // 
            // lblHolderEmail
            // 
            this.lblHolderEmail.AutoSize = true;
            this.lblHolderEmail.Location = new System.Drawing.Point(17, 299);
            this.lblHolderEmail.Name = "lblHolderEmail";
            this.lblHolderEmail.Size = new System.Drawing.Size(81, 31);
            this.lblHolderEmail.TabIndex = 4;
            this.lblHolderEmail.Text = "Email";
            // 
            // txtHolderUniqueCode
            // 
            this.txtHolderUniqueCode.Location = new System.Drawing.Point(253, 174);
            this.txtHolderUniqueCode.Name = "txtHolderUniqueCode";
            this.txtHolderUniqueCode.ReadOnly = true;
            this.txtHolderUniqueCode.Size = new System.Drawing.Size(621, 38);
            this.txtHolderUniqueCode.TabIndex = 3;
            // 
            // lblHolderUniqueCode
            // 
            this.lblHolderUniqueCode.AutoSize = true;
            this.lblHolderUniqueCode.Location = new System.Drawing.Point(17, 177);
            this.lblHolderUniqueCode.Name = "lblHolderUniqueCode";
            this.lblHolderUniqueCode.Size = new System.Drawing.Size(172, 31);
            this.lblHolderUniqueCode.TabIndex = 2;
            this.lblHolderUniqueCode.Text = "Unique Code";
            // 
            // txtHolderName
            // 
            this.txtHolderName.Location = new System.Drawing.Point(253, 52);
            this.txtHolderName.Name = "txtHolderName";
            this.txtHolderName.ReadOnly = true;
            this.txtHolderName.Size = new System.Drawing.Size(621, 38);
            this.txtHolderName.TabIndex = 1;
            // 
            // lblHolderName
            // 
            this.lblHolderName.AutoSize = true;
            this.lblHolderName.Location = new System.Drawing.Point(17, 55);
            this.lblHolderName.Name = "lblHolderName";
            this.lblHolderName.Size = new System.Drawing.Size(86, 31);
            this.lblHolderName.TabIndex = 0;
            this.lblHolderName.Text = "Name";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Image = global::MidaVio.WinForms.Properties.Resources.arrow_pointing_left_48;
            this.btnBack.Location = new System.Drawing.Point(67, 528);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(164, 65);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = " Back";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // CtrlProvisionTagExistingHolderAssignmentDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.gbHolderDetails);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.txtTagSerial);
            this.Controls.Add(this.lblTagIsAssigned);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "CtrlProvisionTagExistingHolderAssignmentDetails";
            this.gbHolderDetails.ResumeLayout(false);
            this.gbHolderDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblTagIsAssigned;
        private System.Windows.Forms.TextBox txtTagSerial;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox gbHolderDetails;
        private System.Windows.Forms.TextBox txtHolderName;
        private System.Windows.Forms.Label lblHolderName;
        private System.Windows.Forms.TextBox txtHolderPhone;
        private System.Windows.Forms.Label lblHolderPhone;
        private System.Windows.Forms.TextBox txtHolderEmail;
        private System.Windows.Forms.Label lblHolderEmail;
        private System.Windows.Forms.TextBox txtHolderUniqueCode;
        private System.Windows.Forms.Label lblHolderUniqueCode;
        private System.Windows.Forms.TextBox txtStartAssignmentDate;
        private System.Windows.Forms.Label lblStartAssignmentDate;
        private System.Windows.Forms.Label lblHolderAddress;
        private System.Windows.Forms.TextBox txtHolderAddress;
        private System.Windows.Forms.Button btnBack;
    }
}
