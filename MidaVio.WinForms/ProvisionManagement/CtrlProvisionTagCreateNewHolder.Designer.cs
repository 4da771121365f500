namespace MidaVio.WinForms.ProvisionManagement
{
    partial class CtrlProvisionTagCreateNewHolder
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
            this.components = new System.ComponentModel.Container();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblUniqueCode = new System.Windows.Forms.Label();
            this.txtUniqueCode = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblReason = new System.Windows.Forms.Label();
            this.pnlReason = new System.Windows.Forms.Panel();
            this.rbReasonNormal = new System.Windows.Forms.RadioButton();
            this.rbReasonTemporary = new System.Windows.Forms.RadioButton();
            this.chkDeleteTagData = new System.Windows.Forms.CheckBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnAssign = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFirstName
            // 
            this.lblFirstName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(59, 23);
            this.lblFirstName.Text = "First name";
            this.lblFirstName.Name = "lblFirstName";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtFirstName.Location = new System.Drawing.Point(333, 20);
            this.txtFirstName.Size = new System.Drawing.Size(390, 38);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lblLastName
            // 
            this.lblLastName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(59, 75);
            this.lblLastName.Text = "Last name";
            this.lblLastName.Name = "lblLastName";
            // 
            // txtLastName
            // 
            this.txtLastName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtLastName.Location = new System.Drawing.Point(333, 72);
            this.txtLastName.Size = new System.Drawing.Size(390, 38);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.TextChanged += new System.EventHandler(this.txtLastName_TextChanged);
            // 
            // lblUniqueCode
            // 
            this.lblUniqueCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUniqueCode.AutoSize = true;
            this.lblUniqueCode.Location = new System.Drawing.Point(59, 127);
            this.lblUniqueCode.Text = "Holder code";
            this.lblUniqueCode.Name = "lblUniqueCode";
            // 
            // txtUniqueCode
            // 
            this.txtUniqueCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtUniqueCode.Location = new System.Drawing.Point(333, 124);
            this.txtUniqueCode.Size = new System.Drawing.Size(390, 38);
            this.txtUniqueCode.Name = "txtUniqueCode";
            this.txtUniqueCode.TextChanged += new System.EventHandler(this.txtUniqueCode_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(59, 179);
            this.lblAddress.Text = "Address";
            this.lblAddress.Name = "lblAddress";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAddress.Location = new System.Drawing.Point(333, 176);
            this.txtAddress.Size = new System.Drawing.Size(390, 38);
            this.txtAddress.Name = "txtAddress";
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(59, 231);
            this.lblEmail.Text = "E-mail";
            this.lblEmail.Name = "lblEmail";
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEmail.Location = new System.Drawing.Point(333, 228);
            this.txtEmail.Size = new System.Drawing.Size(390, 38);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            // 
            // lblPhone
            // 
            this.lblPhone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(59, 283);
            this.lblPhone.Text = "Phone";
            this.lblPhone.Name = "lblPhone";
            // 
            // txtPhone
            // 
            this.txtPhone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPhone.Location = new System.Drawing.Point(333, 280);
            this.txtPhone.Size = new System.Drawing.Size(390, 38);
            this.txtPhone.Name = "txtPhone";
            // 
            // lblReason
            // 
            this.lblReason.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(59, 340);
            this.lblReason.Text = "Assign reason";
            this.lblReason.Name = "lblReason";
            // 
            // pnlReason
            // 
            this.pnlReason.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlReason.Location = new System.Drawing.Point(333, 332);
            this.pnlReason.Size = new System.Drawing.Size(500, 45);
            this.pnlReason.Name = "pnlReason";
            // 
            // rbReasonNormal
            // 
            this.pnlReason.Controls.Add(this.rbReasonNormal);
            this.rbReasonNormal.AutoSize = true;
            this.rbReasonNormal.Location = new System.Drawing.Point(0, 3);
            this.rbReasonNormal.Text = "Normal";
            this.rbReasonNormal.UseVisualStyleBackColor = true;
            this.rbReasonNormal.Checked = true;
            this.rbReasonNormal.Name = "rbReasonNormal";
            // 
            // rbReasonTemporary
            // 
            this.pnlReason.Controls.Add(this.rbReasonTemporary);
            this.rbReasonTemporary.AutoSize = true;
            this.rbReasonTemporary.Location = new System.Drawing.Point(200, 3);
            this.rbReasonTemporary.Text = "Temporary";
            this.rbReasonTemporary.UseVisualStyleBackColor = true;
            this.rbReasonTemporary.Name = "rbReasonTemporary";
            // 
            // chkDeleteTagData
            // 
            this.chkDeleteTagData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkDeleteTagData.AutoSize = true;
            this.chkDeleteTagData.Checked = true;
            this.chkDeleteTagData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeleteTagData.Location = new System.Drawing.Point(333, 400);
            this.chkDeleteTagData.Text = "Delete the tag's history";
            this.chkDeleteTagData.UseVisualStyleBackColor = true;
            this.chkDeleteTagData.Name = "chkDeleteTagData";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = global::MidaVio.WinForms.Properties.Resources.arrow_pointing_left_48;
            this.btnBack.Location = new System.Drawing.Point(67, 528);
            this.btnBack.Size = new System.Drawing.Size(164, 65);
            this.btnBack.Text = "  Back";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Name = "btnBack";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnAssign
            // 
            this.btnAssign.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAssign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAssign.Image = global::MidaVio.WinForms.Properties.Resources.arrow_pointing_right_48;
            this.btnAssign.Location = new System.Drawing.Point(754, 528);
            this.btnAssign.Size = new System.Drawing.Size(164, 65);
            this.btnAssign.Text = " Assign";
            this.btnAssign.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAssign.UseVisualStyleBackColor = true;
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // CtrlProvisionTagCreateNewHolder
            // 
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.chkDeleteTagData);
            this.Controls.Add(this.pnlReason);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtUniqueCode);
            this.Controls.Add(this.lblUniqueCode);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblFirstName);
            this.Name = "CtrlProvisionTagCreateNewHolder";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label lblUniqueCode;
        private System.Windows.Forms.TextBox txtUniqueCode;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.Panel pnlReason;
        private System.Windows.Forms.RadioButton rbReasonNormal;
        private System.Windows.Forms.RadioButton rbReasonTemporary;
        private System.Windows.Forms.CheckBox chkDeleteTagData;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnAssign;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
