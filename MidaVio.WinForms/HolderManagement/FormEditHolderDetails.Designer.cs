namespace MidaVio.WinForms.HolderManagement
{
    partial class FormEditHolderDetails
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
            this.lblTagSerial = new System.Windows.Forms.Label();
            this.txtTagSerial = new System.Windows.Forms.TextBox();
            this.btnTag = new System.Windows.Forms.Button();
            this.lblReason = new System.Windows.Forms.Label();
            this.pnlReason = new System.Windows.Forms.Panel();
            this.rbReason1 = new System.Windows.Forms.RadioButton();
            this.rbReason2 = new System.Windows.Forms.RadioButton();
            this.rbReason3 = new System.Windows.Forms.RadioButton();
            this.lblDeleteTagData = new System.Windows.Forms.Label();
            this.pnlDeleteTagData = new System.Windows.Forms.Panel();
            this.rbDeleteTagDataYes = new System.Windows.Forms.RadioButton();
            this.rbDeleteTagDataNo = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(15, 18);
            this.lblFirstName.Text = "First Name";
            this.lblFirstName.Name = "lblFirstName";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(140, 15);
            this.txtFirstName.Size = new System.Drawing.Size(260, 24);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(15, 53);
            this.lblLastName.Text = "Last Name";
            this.lblLastName.Name = "lblLastName";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(140, 50);
            this.txtLastName.Size = new System.Drawing.Size(260, 24);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.TextChanged += new System.EventHandler(this.txtLastName_TextChanged);
            // 
            // lblUniqueCode
            // 
            this.lblUniqueCode.AutoSize = true;
            this.lblUniqueCode.Location = new System.Drawing.Point(15, 88);
            this.lblUniqueCode.Text = "Holder Code";
            this.lblUniqueCode.Name = "lblUniqueCode";
            // 
            // txtUniqueCode
            // 
            this.txtUniqueCode.Location = new System.Drawing.Point(140, 85);
            this.txtUniqueCode.Size = new System.Drawing.Size(260, 24);
            this.txtUniqueCode.Name = "txtUniqueCode";
            this.txtUniqueCode.TextChanged += new System.EventHandler(this.txtUniqueCode_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(15, 123);
            this.lblAddress.Text = "Address";
            this.lblAddress.Name = "lblAddress";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(140, 120);
            this.txtAddress.Size = new System.Drawing.Size(260, 24);
            this.txtAddress.Name = "txtAddress";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(15, 158);
            this.lblEmail.Text = "E-mail";
            this.lblEmail.Name = "lblEmail";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(140, 155);
            this.txtEmail.Size = new System.Drawing.Size(260, 24);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(15, 193);
            this.lblPhone.Text = "Phone";
            this.lblPhone.Name = "lblPhone";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(140, 190);
            this.txtPhone.Size = new System.Drawing.Size(260, 24);
            this.txtPhone.Name = "txtPhone";
            // 
            // lblTagSerial
            // 
            this.lblTagSerial.AutoSize = true;
            this.lblTagSerial.Location = new System.Drawing.Point(15, 228);
            this.lblTagSerial.Text = "Tag";
            this.lblTagSerial.Name = "lblTagSerial";
            // 
            // txtTagSerial
            // 
            this.txtTagSerial.Location = new System.Drawing.Point(140, 225);
            this.txtTagSerial.Size = new System.Drawing.Size(150, 24);
            this.txtTagSerial.Name = "txtTagSerial";
            this.txtTagSerial.TextChanged += new System.EventHandler(this.txtTagSerial_TextChanged);
            // 
            // btnTag
            // 
            this.btnTag.Location = new System.Drawing.Point(300, 222);
            this.btnTag.Size = new System.Drawing.Size(110, 30);
            this.btnTag.Text = "Detect Tag";
            this.btnTag.UseVisualStyleBackColor = true;
            this.btnTag.Name = "btnTag";
            this.btnTag.Click += new System.EventHandler(this.btnTag_Click);
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(15, 265);
            this.lblReason.Text = "Reason";
            this.lblReason.Name = "lblReason";
            // 
            // pnlReason
            // 
            this.pnlReason.Location = new System.Drawing.Point(140, 258);
            this.pnlReason.Size = new System.Drawing.Size(280, 30);
            this.pnlReason.Name = "pnlReason";
            // 
            // rbReason1
            // 
            this.pnlReason.Controls.Add(this.rbReason1);
            this.rbReason1.AutoSize = true;
            this.rbReason1.Location = new System.Drawing.Point(0, 5);
            this.rbReason1.Text = "Normal";
            this.rbReason1.UseVisualStyleBackColor = true;
            this.rbReason1.Name = "rbReason1";
            // 
            // rbReason2
            // 
            this.pnlReason.Controls.Add(this.rbReason2);
            this.rbReason2.AutoSize = true;
            this.rbReason2.Location = new System.Drawing.Point(95, 5);
            this.rbReason2.Text = "Temporary";
            this.rbReason2.UseVisualStyleBackColor = true;
            this.rbReason2.Name = "rbReason2";
            // 
            // rbReason3
            // 
            this.pnlReason.Controls.Add(this.rbReason3);
            this.rbReason3.AutoSize = true;
            this.rbReason3.Location = new System.Drawing.Point(200, 5);
            this.rbReason3.Text = "Break";
            this.rbReason3.UseVisualStyleBackColor = true;
            this.rbReason3.Name = "rbReason3";
            // 
            // lblDeleteTagData
            // 
            this.lblDeleteTagData.AutoSize = true;
            this.lblDeleteTagData.Location = new System.Drawing.Point(15, 300);
            this.lblDeleteTagData.Text = "Delete tag history";
            this.lblDeleteTagData.Visible = false;
            this.lblDeleteTagData.Name = "lblDeleteTagData";
            // 
            // pnlDeleteTagData
            // 
            this.pnlDeleteTagData.Location = new System.Drawing.Point(140, 293);
            this.pnlDeleteTagData.Size = new System.Drawing.Size(280, 30);
            this.pnlDeleteTagData.Visible = false;
            this.pnlDeleteTagData.Name = "pnlDeleteTagData";
            // 
            // rbDeleteTagDataYes
            // 
            this.pnlDeleteTagData.Controls.Add(this.rbDeleteTagDataYes);
            this.rbDeleteTagDataYes.AutoSize = true;
            this.rbDeleteTagDataYes.Location = new System.Drawing.Point(0, 5);
            this.rbDeleteTagDataYes.Text = "Yes";
            this.rbDeleteTagDataYes.UseVisualStyleBackColor = true;
            this.rbDeleteTagDataYes.Name = "rbDeleteTagDataYes";
            // 
            // rbDeleteTagDataNo
            // 
            this.pnlDeleteTagData.Controls.Add(this.rbDeleteTagDataNo);
            this.rbDeleteTagDataNo.AutoSize = true;
            this.rbDeleteTagDataNo.Location = new System.Drawing.Point(95, 5);
            this.rbDeleteTagDataNo.Text = "No";
            this.rbDeleteTagDataNo.UseVisualStyleBackColor = true;
            this.rbDeleteTagDataNo.Name = "rbDeleteTagDataNo";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(190, 340);
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 340);
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FormEditHolderDetails
            // 
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlDeleteTagData);
            this.Controls.Add(this.lblDeleteTagData);
            this.Controls.Add(this.pnlReason);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.btnTag);
            this.Controls.Add(this.txtTagSerial);
            this.Controls.Add(this.lblTagSerial);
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
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(440, 385);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FormEditHolderDetails";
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
        private System.Windows.Forms.Label lblTagSerial;
        private System.Windows.Forms.TextBox txtTagSerial;
        private System.Windows.Forms.Button btnTag;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.Panel pnlReason;
        private System.Windows.Forms.RadioButton rbReason1;
        private System.Windows.Forms.RadioButton rbReason2;
        private System.Windows.Forms.RadioButton rbReason3;
        private System.Windows.Forms.Label lblDeleteTagData;
        private System.Windows.Forms.Panel pnlDeleteTagData;
        private System.Windows.Forms.RadioButton rbDeleteTagDataYes;
        private System.Windows.Forms.RadioButton rbDeleteTagDataNo;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
