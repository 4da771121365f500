namespace MidaVio.WinForms.HolderManagement
{
    partial class CtrlHolderManagement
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
            this.lblFilter = new System.Windows.Forms.Label();
            this.cmbFilterType = new System.Windows.Forms.ComboBox();
            this.txtFilterValue = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnShowAll = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.gridHolderManagement = new System.Windows.Forms.DataGridView();
            this.clmUniqueCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridHolderManagement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(12, 17);
            this.lblFilter.Text = "Search by";
            this.lblFilter.Name = "lblFilter";
            // 
            // cmbFilterType
            // 
            this.cmbFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterType.Location = new System.Drawing.Point(90, 13);
            this.cmbFilterType.Size = new System.Drawing.Size(150, 24);
            this.cmbFilterType.Name = "cmbFilterType";
            this.cmbFilterType.SelectedIndexChanged += new System.EventHandler(this.cmbFilterType_SelectedIndexChanged);
            // 
            // txtFilterValue
            // 
            this.txtFilterValue.Location = new System.Drawing.Point(250, 13);
            this.txtFilterValue.Size = new System.Drawing.Size(220, 24);
            this.txtFilterValue.Text = "*";
            this.txtFilterValue.Name = "txtFilterValue";
            this.txtFilterValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilterValue_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(480, 11);
            this.btnSearch.Size = new System.Drawing.Size(110, 30);
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Location = new System.Drawing.Point(600, 11);
            this.btnShowAll.Size = new System.Drawing.Size(110, 30);
            this.btnShowAll.Text = "Show All";
            this.btnShowAll.UseVisualStyleBackColor = true;
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 50);
            this.btnAdd.Size = new System.Drawing.Size(110, 30);
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(132, 50);
            this.btnEdit.Size = new System.Drawing.Size(110, 30);
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(252, 50);
            this.btnDelete.Size = new System.Drawing.Size(110, 30);
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(372, 50);
            this.btnImport.Size = new System.Drawing.Size(110, 30);
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // gridHolderManagement
            // 
            this.gridHolderManagement.AllowUserToAddRows = false;
            this.gridHolderManagement.AllowUserToDeleteRows = false;
            this.gridHolderManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridHolderManagement.AutoGenerateColumns = false;
            this.gridHolderManagement.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridHolderManagement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmUniqueCode,
            this.clmFullName,
            this.clmAddress,
            this.clmEmail,
            this.clmPhone,
            this.clmTagName,
            this.clmCreated});
            this.gridHolderManagement.DataSource = this.bindingSource;
            this.gridHolderManagement.Location = new System.Drawing.Point(12, 90);
            this.gridHolderManagement.MultiSelect = false;
            this.gridHolderManagement.ReadOnly = true;
            this.gridHolderManagement.RowHeadersVisible = false;
            this.gridHolderManagement.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridHolderManagement.Size = new System.Drawing.Size(960, 518);
            this.gridHolderManagement.Name = "gridHolderManagement";
            // 
            // clmUniqueCode
            // 
            this.clmUniqueCode.DataPropertyName = "UniqueCode";
            this.clmUniqueCode.HeaderText = "Holder Code";
            this.clmUniqueCode.Name = "clmUniqueCode";
            this.clmUniqueCode.ReadOnly = true;
            // 
            // clmFullName
            // 
            this.clmFullName.DataPropertyName = "FullName";
            this.clmFullName.HeaderText = "Name";
            this.clmFullName.Name = "clmFullName";
            this.clmFullName.ReadOnly = true;
            // 
            // clmAddress
            // 
            this.clmAddress.DataPropertyName = "Address";
            this.clmAddress.HeaderText = "Address";
            this.clmAddress.Name = "clmAddress";
            this.clmAddress.ReadOnly = true;
            // 
            // clmEmail
            // 
            this.clmEmail.DataPropertyName = "Email";
            this.clmEmail.HeaderText = "E-mail";
            this.clmEmail.Name = "clmEmail";
            this.clmEmail.ReadOnly = true;
            // 
            // clmPhone
            // 
            this.clmPhone.DataPropertyName = "Phone";
            this.clmPhone.HeaderText = "Phone";
            this.clmPhone.Name = "clmPhone";
            this.clmPhone.ReadOnly = true;
            // 
            // clmTagName
            // 
            this.clmTagName.DataPropertyName = "TagName";
            this.clmTagName.HeaderText = "Tag";
            this.clmTagName.Name = "clmTagName";
            this.clmTagName.ReadOnly = true;
            // 
            // clmCreated
            // 
            this.clmCreated.DataPropertyName = "Created";
            this.clmCreated.HeaderText = "Created";
            this.clmCreated.Name = "clmCreated";
            this.clmCreated.ReadOnly = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(MidaVio.EF.Holder);
            // 
            // CtrlHolderManagement
            // 
            this.Controls.Add(this.gridHolderManagement);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnShowAll);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtFilterValue);
            this.Controls.Add(this.cmbFilterType);
            this.Controls.Add(this.lblFilter);
            this.Size = new System.Drawing.Size(985, 620);
            this.Name = "CtrlHolderManagement";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHolderManagement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.ComboBox cmbFilterType;
        private System.Windows.Forms.TextBox txtFilterValue;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.DataGridView gridHolderManagement;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmUniqueCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCreated;
        private System.Windows.Forms.BindingSource bindingSource;
    }
}
