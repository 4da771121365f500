namespace MidaVio.WinForms.Inspection_Management
{
    partial class CtrlInspectionManagement
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripInspectionManagement = new System.Windows.Forms.ToolStrip();
            this.gbSearchCriteria = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.buttonDetect = new System.Windows.Forms.Button();
            this.cmbSerial = new System.Windows.Forms.ComboBox();
            this.bindingSourceTags = new System.Windows.Forms.BindingSource(this.components);
            this.buttonSearch = new System.Windows.Forms.Button();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.gridHolderInfo = new System.Windows.Forms.DataGridView();
            this.inspectedTagSerialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inspectedHolderNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inspectedHolderStartDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inspectedHolderEndDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceInspectedTagHolders = new System.Windows.Forms.BindingSource(this.components);
            this.menuItemsInspectionManagement = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.errorProviderInspectionManagement = new System.Windows.Forms.ErrorProvider(this.components);
            this.splitContainerInspectedTagAndContacts = new System.Windows.Forms.SplitContainer();
            this.gbHolderInfo = new System.Windows.Forms.GroupBox();
            this.gbContactInfo = new System.Windows.Forms.GroupBox();
            this.gridContactInfo = new System.Windows.Forms.DataGridView();
            this.contactTagSerialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactHolderNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactStartDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactDurationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DistanceString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceContactDetails = new System.Windows.Forms.BindingSource(this.components);
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.gbSearchCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHolderInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceInspectedTagHolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInspectionManagement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerInspectedTagAndContacts)).BeginInit();
            this.splitContainerInspectedTagAndContacts.Panel1.SuspendLayout();
            this.splitContainerInspectedTagAndContacts.Panel2.SuspendLayout();
            this.splitContainerInspectedTagAndContacts.SuspendLayout();
            this.gbHolderInfo.SuspendLayout();
            this.gbContactInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridContactInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceContactDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripInspectionManagement
            // 
            this.toolStripInspectionManagement.Location = new System.Drawing.Point(0, 0);
            this.toolStripInspectionManagement.Name = "toolStripInspectionManagement";
            this.toolStripInspectionManagement.Size = new System.Drawing.Size(878, 27);
            this.toolStripInspectionManagement.TabIndex = 0;
            this.toolStripInspectionManagement.Text = "toolStrip1";
            this.toolStripInspectionManagement.Visible = false;
            // 
            // gbSearchCriteria
            // 
            this.gbSearchCriteria.Controls.Add(this.btnExport);
            this.gbSearchCriteria.Controls.Add(this.buttonDetect);
            this.gbSearchCriteria.Controls.Add(this.cmbSerial);
            this.gbSearchCriteria.Controls.Add(this.buttonSearch);
            this.gbSearchCriteria.Controls.Add(this.dateTo);
            this.gbSearchCriteria.Controls.Add(this.dateFrom);
            this.gbSearchCriteria.Controls.Add(this.lblDateTo);
            this.gbSearchCriteria.Controls.Add(this.lblDateFrom);
            this.gbSearchCriteria.Controls.Add(this.lblSerial);
            this.gbSearchCriteria.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSearchCriteria.Location = new System.Drawing.Point(8, 0);
            this.gbSearchCriteria.Name = "gbSearchCriteria";
            this.gbSearchCriteria.Size = new System.Drawing.Size(1068, 103);
            this.gbSearchCriteria.TabIndex = 1;
            this.gbSearchCriteria.TabStop = false;
            this.gbSearchCriteria.Text = "Search Criteria";
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Location = new System.Drawing.Point(656, 60);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 29);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // buttonDetect
            // 
            this.buttonDetect.AutoSize = true;
            this.buttonDetect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDetect.Location = new System.Drawing.Point(247, 27);
            this.buttonDetect.Name = "buttonDetect";
            this.buttonDetect.Size = new System.Drawing.Size(111, 29);
            this.buttonDetect.TabIndex = 4;
            this.buttonDetect.Text = "Detect Tags";
            this.buttonDetect.UseVisualStyleBackColor = true;
            this.buttonDetect.Click += new System.EventHandler(this.buttonDetect_Click);
            // 
            // cmbSerial
            // 
            this.cmbSerial.DataSource = this.bindingSourceTags;
            this.cmbSerial.DisplayMember = "TagId";
            this.cmbSerial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerial.FormattingEnabled = true;
            this.cmbSerial.Location = new System.Drawing.Point(65, 29);
            this.cmbSerial.Name = "cmbSerial";
            this.cmbSerial.Size = new System.Drawing.Size(176, 25);
            this.cmbSerial.TabIndex = 3;
            this.cmbSerial.ValueMember = "PortName";
            // 
            // bindingSourceTags
            // 
            this.bindingSourceTags.DataSource = typeof(MidaVio.IO.Detector.TagInfo);
            // 
            // buttonSearch
            // 
            this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSearch.Location = new System.Drawing.Point(656, 25);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(111, 29);
            this.buttonSearch.TabIndex = 7;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dateTo
            // 
            this.dateTo.Location = new System.Drawing.Point(420, 60);
            this.dateTo.MinimumSize = new System.Drawing.Size(220, 29);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(220, 29);
            this.dateTo.TabIndex = 6;
            // 
            // dateFrom
            // 
            this.dateFrom.Location = new System.Drawing.Point(420, 25);
            this.dateFrom.MinimumSize = new System.Drawing.Size(220, 29);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new System.Drawing.Size(220, 29);
            this.dateFrom.TabIndex = 5;
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(376, 64);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(22, 17);
            this.lblDateTo.TabIndex = 2;
            this.lblDateTo.Text = "To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(376, 33);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(38, 17);
            this.lblDateFrom.TabIndex = 1;
            this.lblDateFrom.Text = "From";
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(14, 33);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(45, 17);
            this.lblSerial.TabIndex = 0;
            this.lblSerial.Text = "Tag ID";
            // 
            // gridHolderInfo
            // 
            this.gridHolderInfo.AllowUserToAddRows = false;
            this.gridHolderInfo.AllowUserToDeleteRows = false;
            this.gridHolderInfo.AutoGenerateColumns = false;
            this.gridHolderInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridHolderInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridHolderInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridHolderInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.inspectedTagSerialDataGridViewTextBoxColumn,
            this.inspectedHolderNameDataGridViewTextBoxColumn,
            this.inspectedHolderStartDateDataGridViewTextBoxColumn,
            this.inspectedHolderEndDateDataGridViewTextBoxColumn});
            this.gridHolderInfo.DataSource = this.bindingSourceInspectedTagHolders;
            this.gridHolderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHolderInfo.Location = new System.Drawing.Point(3, 21);
            this.gridHolderInfo.Name = "gridHolderInfo";
            this.gridHolderInfo.ReadOnly = true;
            this.gridHolderInfo.RowHeadersVisible = false;
            this.gridHolderInfo.Size = new System.Drawing.Size(1062, 124);
            this.gridHolderInfo.TabIndex = 2;
            this.gridHolderInfo.SelectionChanged += new System.EventHandler(this.gridHolderInfo_SelectionChanged);
            // 
            // inspectedTagSerialDataGridViewTextBoxColumn
            // 
            this.inspectedTagSerialDataGridViewTextBoxColumn.DataPropertyName = "InspectedTagSerial";
            this.inspectedTagSerialDataGridViewTextBoxColumn.FillWeight = 25F;
            this.inspectedTagSerialDataGridViewTextBoxColumn.HeaderText = "Tag";
            this.inspectedTagSerialDataGridViewTextBoxColumn.Name = "inspectedTagSerialDataGridViewTextBoxColumn";
            this.inspectedTagSerialDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // inspectedHolderNameDataGridViewTextBoxColumn
            // 
            this.inspectedHolderNameDataGridViewTextBoxColumn.DataPropertyName = "InspectedHolderName";
            this.inspectedHolderNameDataGridViewTextBoxColumn.FillWeight = 25F;
            this.inspectedHolderNameDataGridViewTextBoxColumn.HeaderText = "Holder";
            this.inspectedHolderNameDataGridViewTextBoxColumn.Name = "inspectedHolderNameDataGridViewTextBoxColumn";
            this.inspectedHolderNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // inspectedHolderStartDateDataGridViewTextBoxColumn
            // 
            this.inspectedHolderStartDateDataGridViewTextBoxColumn.DataPropertyName = "InspectedHolderStartDate";
            this.inspectedHolderStartDateDataGridViewTextBoxColumn.FillWeight = 25F;
            this.inspectedHolderStartDateDataGridViewTextBoxColumn.HeaderText = "Start Holding";
            this.inspectedHolderStartDateDataGridViewTextBoxColumn.Name = "inspectedHolderStartDateDataGridViewTextBoxColumn";
            this.inspectedHolderStartDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // inspectedHolderEndDateDataGridViewTextBoxColumn
            // 
            this.inspectedHolderEndDateDataGridViewTextBoxColumn.DataPropertyName = "InspectedHolderEndDate";
            this.inspectedHolderEndDateDataGridViewTextBoxColumn.FillWeight = 25F;
            this.inspectedHolderEndDateDataGridViewTextBoxColumn.HeaderText = "End Holding";
            this.inspectedHolderEndDateDataGridViewTextBoxColumn.Name = "inspectedHolderEndDateDataGridViewTextBoxColumn";
            this.inspectedHolderEndDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourceInspectedTagHolders
            // 
            this.bindingSourceInspectedTagHolders.DataSource = typeof(MidaVio.WinForms.DataEntities.InspectedTagHoldersDataEntity);
            // 
            // menuItemsInspectionManagement
            // 
            this.menuItemsInspectionManagement.Name = "menuItemsInspectionManagement";
            this.menuItemsInspectionManagement.Size = new System.Drawing.Size(61, 4);
            // 
            // errorProviderInspectionManagement
            // 
            this.errorProviderInspectionManagement.ContainerControl = this;
            // 
            // splitContainerInspectedTagAndContacts
            // 
            this.splitContainerInspectedTagAndContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerInspectedTagAndContacts.Location = new System.Drawing.Point(8, 103);
            this.splitContainerInspectedTagAndContacts.Name = "splitContainerInspectedTagAndContacts";
            this.splitContainerInspectedTagAndContacts.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerInspectedTagAndContacts.Panel1
            // 
            this.splitContainerInspectedTagAndContacts.Panel1.Controls.Add(this.gbHolderInfo);
            // 
            // splitContainerInspectedTagAndContacts.Panel2
            // 
            this.splitContainerInspectedTagAndContacts.Panel2.Controls.Add(this.gbContactInfo);
            this.splitContainerInspectedTagAndContacts.Size = new System.Drawing.Size(1068, 629);
            this.splitContainerInspectedTagAndContacts.SplitterDistance = 148;
            this.splitContainerInspectedTagAndContacts.TabIndex = 3;
            // 
            // gbHolderInfo
            // 
            this.gbHolderInfo.Controls.Add(this.gridHolderInfo);
            this.gbHolderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHolderInfo.Location = new System.Drawing.Point(0, 0);
            this.gbHolderInfo.Name = "gbHolderInfo";
            this.gbHolderInfo.Size = new System.Drawing.Size(1068, 148);
            this.gbHolderInfo.TabIndex = 9;
            this.gbHolderInfo.TabStop = false;
            this.gbHolderInfo.Text = "Holder Info";
            // 
            // gbContactInfo
            // 
            this.gbContactInfo.Controls.Add(this.gridContactInfo);
            this.gbContactInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbContactInfo.Location = new System.Drawing.Point(0, 0);
            this.gbContactInfo.Name = "gbContactInfo";
            this.gbContactInfo.Size = new System.Drawing.Size(1068, 477);
            this.gbContactInfo.TabIndex = 10;
            this.gbContactInfo.TabStop = false;
            this.gbContactInfo.Text = "Contact Info";
            // 
            // gridContactInfo
            // 
            this.gridContactInfo.AllowUserToAddRows = false;
            this.gridContactInfo.AllowUserToDeleteRows = false;
            this.gridContactInfo.AutoGenerateColumns = false;
            this.gridContactInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridContactInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridContactInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridContactInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.contactTagSerialDataGridViewTextBoxColumn,
            this.contactHolderNameDataGridViewTextBoxColumn,
            this.contactStartDateDataGridViewTextBoxColumn,
            this.contactDurationDataGridViewTextBoxColumn,
            this.RSSI,
            this.DistanceString});
            this.gridContactInfo.DataSource = this.bindingSourceContactDetails;
            this.gridContactInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridContactInfo.Location = new System.Drawing.Point(3, 21);
            this.gridContactInfo.Name = "gridContactInfo";
            this.gridContactInfo.ReadOnly = true;
            this.gridContactInfo.RowHeadersVisible = false;
            this.gridContactInfo.Size = new System.Drawing.Size(1062, 453);
            this.gridContactInfo.TabIndex = 0;
            // 
            // contactTagSerialDataGridViewTextBoxColumn
            // 
            this.contactTagSerialDataGridViewTextBoxColumn.DataPropertyName = "ContactTagSerial";
            this.contactTagSerialDataGridViewTextBoxColumn.FillWeight = 18F;
            this.contactTagSerialDataGridViewTextBoxColumn.HeaderText = "Tag";
            this.contactTagSerialDataGridViewTextBoxColumn.Name = "contactTagSerialDataGridViewTextBoxColumn";
            this.contactTagSerialDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contactHolderNameDataGridViewTextBoxColumn
            // 
            this.contactHolderNameDataGridViewTextBoxColumn.DataPropertyName = "ContactHolderName";
            this.contactHolderNameDataGridViewTextBoxColumn.FillWeight = 22F;
            this.contactHolderNameDataGridViewTextBoxColumn.HeaderText = "Holder";
            this.contactHolderNameDataGridViewTextBoxColumn.Name = "contactHolderNameDataGridViewTextBoxColumn";
            this.contactHolderNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contactStartDateDataGridViewTextBoxColumn
            // 
            this.contactStartDateDataGridViewTextBoxColumn.DataPropertyName = "ContactStartDate";
            this.contactStartDateDataGridViewTextBoxColumn.FillWeight = 15F;
            this.contactStartDateDataGridViewTextBoxColumn.HeaderText = "Start Date";
            this.contactStartDateDataGridViewTextBoxColumn.Name = "contactStartDateDataGridViewTextBoxColumn";
            this.contactStartDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contactDurationDataGridViewTextBoxColumn
            // 
            this.contactDurationDataGridViewTextBoxColumn.DataPropertyName = "ContactDuration";
            this.contactDurationDataGridViewTextBoxColumn.FillWeight = 10F;
            this.contactDurationDataGridViewTextBoxColumn.HeaderText = "Duration";
            this.contactDurationDataGridViewTextBoxColumn.Name = "contactDurationDataGridViewTextBoxColumn";
            this.contactDurationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // RSSI
            // 
            this.RSSI.DataPropertyName = "RSSI";
            this.RSSI.FillWeight = 10F;
            this.RSSI.HeaderText = "RSSI";
            this.RSSI.Name = "RSSI";
            this.RSSI.ReadOnly = true;
            // 
            // DistanceString
            // 
            this.DistanceString.DataPropertyName = "DistanceString";
            this.DistanceString.FillWeight = 25F;
            this.DistanceString.HeaderText = "Distance";
            this.DistanceString.Name = "DistanceString";
            this.DistanceString.ReadOnly = true;
            // 
            // bindingSourceContactDetails
            // 
            this.bindingSourceContactDetails.DataSource = typeof(MidaVio.WinForms.DataEntities.ContactBetweenTagsDataEntity);
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 115200;
            this.serialPort.ReadTimeout = 1000;
            this.serialPort.WriteTimeout = 1000;
            // 
            // CtrlInspectionManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerInspectedTagAndContacts);
            this.Controls.Add(this.gbSearchCriteria);
            this.Controls.Add(this.toolStripInspectionManagement);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CtrlInspectionManagement";
            this.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Size = new System.Drawing.Size(1076, 732);
            this.Load += new System.EventHandler(this.CtrlInspectionManagement_Load);
            this.gbSearchCriteria.ResumeLayout(false);
            this.gbSearchCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHolderInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceInspectedTagHolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInspectionManagement)).EndInit();
            this.splitContainerInspectedTagAndContacts.Panel1.ResumeLayout(false);
            this.splitContainerInspectedTagAndContacts.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerInspectedTagAndContacts)).EndInit();
            this.splitContainerInspectedTagAndContacts.ResumeLayout(false);
            this.gbHolderInfo.ResumeLayout(false);
            this.gbContactInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridContactInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceContactDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripInspectionManagement;
        private System.Windows.Forms.GroupBox gbSearchCriteria;
        private System.Windows.Forms.DataGridView gridHolderInfo;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.DateTimePicker dateFrom;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.ContextMenuStrip menuItemsInspectionManagement;
        private System.Windows.Forms.BindingSource bindingSourceInspectedTagHolders;
        private System.Windows.Forms.ErrorProvider errorProviderInspectionManagement;
        private System.Windows.Forms.SplitContainer splitContainerInspectedTagAndContacts;
        private System.Windows.Forms.GroupBox gbHolderInfo;
        private System.Windows.Forms.GroupBox gbContactInfo;
        private System.Windows.Forms.DataGridView gridContactInfo;
        private System.Windows.Forms.BindingSource bindingSourceContactDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn inspectedTagSerialDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn inspectedHolderNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn inspectedHolderStartDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn inspectedHolderEndDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.ComboBox cmbSerial;
        private System.Windows.Forms.Button buttonDetect;
        private System.Windows.Forms.BindingSource bindingSourceTags;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactTagSerialDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactHolderNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactStartDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactDurationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RSSI;
        private System.Windows.Forms.DataGridViewTextBoxColumn DistanceString;
        private System.Windows.Forms.Button btnExport;
    }
}
