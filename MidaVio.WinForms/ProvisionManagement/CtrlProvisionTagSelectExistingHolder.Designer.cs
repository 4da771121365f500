namespace MidaVio.WinForms.ProvisionManagement
{
    partial class CtrlProvisionTagSelectExistingHolder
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
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearchTerm = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.gridHolders = new System.Windows.Forms.DataGridView();
            this.clmHolderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHolderUniqueCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceHolders = new System.Windows.Forms.BindingSource(this.components);
            this.lblReason = new System.Windows.Forms.Label();
            this.pnlReason = new System.Windows.Forms.Panel();
            this.rbReasonNormal = new System.Windows.Forms.RadioButton();
            this.rbReasonTemporary = new System.Windows.Forms.RadioButton();
            this.chkDeleteTagData = new System.Windows.Forms.CheckBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridHolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHolders)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(59, 23);
            this.lblSearch.Text = "Search holder";
            this.lblSearch.Name = "lblSearch";
            // 
            // txtSearchTerm
            // 
            this.txtSearchTerm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSearchTerm.Location = new System.Drawing.Point(333, 20);
            this.txtSearchTerm.Size = new System.Drawing.Size(300, 38);
            this.txtSearchTerm.Name = "txtSearchTerm";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(650, 17);
            this.btnSearch.Size = new System.Drawing.Size(164, 45);
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gridHolders
            // 
            this.gridHolders.AllowUserToAddRows = false;
            this.gridHolders.AllowUserToDeleteRows = false;
            this.gridHolders.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gridHolders.AutoGenerateColumns = false;
            this.gridHolders.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridHolders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmHolderName,
            this.clmHolderUniqueCode});
            this.gridHolders.DataSource = this.bindingSourceHolders;
            this.gridHolders.Location = new System.Drawing.Point(59, 80);
            this.gridHolders.MultiSelect = false;
            this.gridHolders.ReadOnly = true;
            this.gridHolders.RowHeadersVisible = false;
            this.gridHolders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridHolders.Size = new System.Drawing.Size(860, 300);
            this.gridHolders.Name = "gridHolders";
            // 
            // clmHolderName
            // 
            this.clmHolderName.DataPropertyName = "HolderName";
            this.clmHolderName.HeaderText = "Name";
            this.clmHolderName.Name = "clmHolderName";
            // 
            // clmHolderUniqueCode
            // 
            this.clmHolderUniqueCode.DataPropertyName = "HolderUniqueCode";
            this.clmHolderUniqueCode.HeaderText = "Holder code";
            this.clmHolderUniqueCode.Name = "clmHolderUniqueCode";
            // 
            // bindingSourceHolders
            // 
            this.bindingSourceHolders.DataSource = typeof(MidaVio.WinForms.DataEntities.HolderBasicFieldsDataEntity);
            // 
            // lblReason
            // 
            this.lblReason.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(59, 400);
            this.lblReason.Text = "Assign reason";
            this.lblReason.Name = "lblReason";
            // 
            // pnlReason
            // 
            this.pnlReason.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlReason.Location = new System.Drawing.Point(333, 392);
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
            this.chkDeleteTagData.Location = new System.Drawing.Point(333, 455);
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
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Image = global::MidaVio.WinForms.Properties.Resources.arrow_pointing_right_48;
            this.btnSelect.Location = new System.Drawing.Point(754, 528);
            this.btnSelect.Size = new System.Drawing.Size(164, 65);
            this.btnSelect.Text = " Select";
            this.btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // CtrlProvisionTagSelectExistingHolder
            // 
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.chkDeleteTagData);
            this.Controls.Add(this.pnlReason);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.gridHolders);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearchTerm);
            this.Controls.Add(this.lblSearch);
            this.Name = "CtrlProvisionTagSelectExistingHolder";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHolders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearchTerm;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView gridHolders;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHolderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHolderUniqueCode;
        private System.Windows.Forms.BindingSource bindingSourceHolders;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.Panel pnlReason;
        private System.Windows.Forms.RadioButton rbReasonNormal;
        private System.Windows.Forms.RadioButton rbReasonTemporary;
        private System.Windows.Forms.CheckBox chkDeleteTagData;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSelect;
    }
}
