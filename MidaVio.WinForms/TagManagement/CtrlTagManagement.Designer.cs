namespace MidaVio.WinForms.TagManagement
{
    partial class CtrlTagManagement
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
            this.gridTagManagement = new System.Windows.Forms.DataGridView();
            this.clmSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTagState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHolderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridTagManagement)).BeginInit();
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
            // gridTagManagement
            // 
            this.gridTagManagement.AllowUserToAddRows = false;
            this.gridTagManagement.AllowUserToDeleteRows = false;
            this.gridTagManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridTagManagement.AutoGenerateColumns = false;
            this.gridTagManagement.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTagManagement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSerial,
            this.clmTagState,
            this.clmHolderName,
            this.clmCreated});
            this.gridTagManagement.DataSource = this.bindingSource;
            this.gridTagManagement.Location = new System.Drawing.Point(12, 90);
            this.gridTagManagement.MultiSelect = false;
            this.gridTagManagement.ReadOnly = true;
            this.gridTagManagement.RowHeadersVisible = false;
            this.gridTagManagement.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTagManagement.Size = new System.Drawing.Size(960, 518);
            this.gridTagManagement.Name = "gridTagManagement";
            // 
            // clmSerial
            // 
            this.clmSerial.DataPropertyName = "Serial";
            this.clmSerial.HeaderText = "Serial";
            this.clmSerial.Name = "clmSerial";
            this.clmSerial.ReadOnly = true;
            // 
            // clmTagState
            // 
            this.clmTagState.DataPropertyName = "TagState";
            this.clmTagState.HeaderText = "State";
            this.clmTagState.Name = "clmTagState";
            this.clmTagState.ReadOnly = true;
            // 
            // clmHolderName
            // 
            this.clmHolderName.DataPropertyName = "HolderName";
            this.clmHolderName.HeaderText = "Holder";
            this.clmHolderName.Name = "clmHolderName";
            this.clmHolderName.ReadOnly = true;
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
            this.bindingSource.DataSource = typeof(MidaVio.EF.Tag);
            // 
            // CtrlTagManagement
            // 
            this.Controls.Add(this.gridTagManagement);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnShowAll);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtFilterValue);
            this.Controls.Add(this.cmbFilterType);
            this.Controls.Add(this.lblFilter);
            this.Size = new System.Drawing.Size(985, 620);
            this.Name = "CtrlTagManagement";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTagManagement)).EndInit();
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
        private System.Windows.Forms.DataGridView gridTagManagement;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTagState;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHolderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCreated;
        private System.Windows.Forms.BindingSource bindingSource;
    }
}
