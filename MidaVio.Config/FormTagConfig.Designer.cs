namespace MidaVio.Config
{
    partial class FormTagConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTagConfig));
            this.groupBoxSerial = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonScan = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.comboBoxDevices = new System.Windows.Forms.ComboBox();
            this.textBoxTagId = new System.Windows.Forms.TextBox();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dataGridViewHistory = new System.Windows.Forms.DataGridView();
            this.clmLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmContactDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAddrString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRssi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDistanceString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceHistory = new System.Windows.Forms.BindingSource(this.components);
            this.btnClear = new System.Windows.Forms.Button();
            this.grpBoxChoiceDateDatabase = new System.Windows.Forms.GroupBox();
            this.rdoGetDataToday = new System.Windows.Forms.RadioButton();
            this.btnGetData = new System.Windows.Forms.Button();
            this.rdoGetDataByDates = new System.Windows.Forms.RadioButton();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.timerGetRTC = new System.Windows.Forms.Timer(this.components);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDownTimeoutSS = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTimeoutMM = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEndWorkMinute = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEndWorkHour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBeginWorkMinute = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBeginWorkHour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTimeToStoreSS = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTimeToStoreMM = new System.Windows.Forms.NumericUpDown();
            this.labelEndWork = new System.Windows.Forms.Label();
            this.labelBeginWork = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.buttonApplyTime = new System.Windows.Forms.Button();
            this.lblDateNow = new System.Windows.Forms.Label();
            this.lblGetRTC = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelOuter = new System.Windows.Forms.Panel();
            this.panelInner = new System.Windows.Forms.Panel();
            this.labelVolts = new System.Windows.Forms.Label();
            this.lblBattery = new System.Windows.Forms.Label();
            this.groupBoxPhy = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.numericUpDownScanningTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAdvertisingInterval = new System.Windows.Forms.NumericUpDown();
            this.nudStopAfter = new System.Windows.Forms.NumericUpDown();
            this.nudAccTurnOnDelay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAdvertisingTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRSSIHL = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRSSILow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRSSIHH = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxAcclTreshold = new System.Windows.Forms.ComboBox();
            this.comboBoxPaLow = new System.Windows.Forms.ComboBox();
            this.comboBoxPaHigh = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonTechMode = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.tabPageContactHistory = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonAbout = new System.Windows.Forms.Button();
            this.serialPortTag = new System.IO.Ports.SerialPort(this.components);
            this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxSerial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHistory)).BeginInit();
            this.grpBoxChoiceDateDatabase.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeoutSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeoutMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndWorkMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndWorkHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeginWorkMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeginWorkHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeToStoreSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeToStoreMM)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelOuter.SuspendLayout();
            this.groupBoxPhy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanningTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvertisingInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAccTurnOnDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvertisingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRSSIHL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRSSILow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRSSIHH)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPageContactHistory.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSerial
            // 
            this.groupBoxSerial.Controls.Add(this.progressBar1);
            this.groupBoxSerial.Controls.Add(this.buttonScan);
            this.groupBoxSerial.Controls.Add(this.buttonConnect);
            this.groupBoxSerial.Controls.Add(this.comboBoxDevices);
            this.groupBoxSerial.Controls.Add(this.textBoxTagId);
            this.groupBoxSerial.Location = new System.Drawing.Point(13, 12);
            this.groupBoxSerial.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxSerial.Name = "groupBoxSerial";
            this.groupBoxSerial.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxSerial.Size = new System.Drawing.Size(348, 62);
            this.groupBoxSerial.TabIndex = 0;
            this.groupBoxSerial.TabStop = false;
            this.groupBoxSerial.Text = "Available Tags";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(165, 45);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(76, 2);
            this.progressBar1.TabIndex = 4;
            // 
            // buttonScan
            // 
            this.buttonScan.Location = new System.Drawing.Point(251, 19);
            this.buttonScan.Margin = new System.Windows.Forms.Padding(2);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(87, 27);
            this.buttonScan.TabIndex = 2;
            this.buttonScan.Tag = "";
            this.buttonScan.Text = "Detect Tags";
            this.buttonScan.UseVisualStyleBackColor = true;
            this.buttonScan.Click += new System.EventHandler(this.ButtonRefresh_Click);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(160, 19);
            this.buttonConnect.Margin = new System.Windows.Forms.Padding(2);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(87, 27);
            this.buttonConnect.TabIndex = 2;
            this.buttonConnect.TabStop = false;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.ButtonConnect_Click);
            // 
            // comboBoxDevices
            // 
            this.comboBoxDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevices.FormattingEnabled = true;
            this.comboBoxDevices.Location = new System.Drawing.Point(17, 21);
            this.comboBoxDevices.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxDevices.Name = "comboBoxDevices";
            this.comboBoxDevices.Size = new System.Drawing.Size(139, 23);
            this.comboBoxDevices.TabIndex = 1;
            // 
            // textBoxTagId
            // 
            this.textBoxTagId.Location = new System.Drawing.Point(17, 21);
            this.textBoxTagId.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTagId.Name = "textBoxTagId";
            this.textBoxTagId.ReadOnly = true;
            this.textBoxTagId.Size = new System.Drawing.Size(139, 23);
            this.textBoxTagId.TabIndex = 0;
            this.textBoxTagId.TabStop = false;
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Location = new System.Drawing.Point(251, 6);
            this.cmbMode.Margin = new System.Windows.Forms.Padding(2);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(139, 23);
            this.cmbMode.TabIndex = 6;
            this.cmbMode.Visible = false;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(209, 4);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 23);
            this.label18.TabIndex = 26;
            this.label18.Text = "Mode";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.Visible = false;
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(349, 11);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(2);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(109, 27);
            this.buttonEdit.TabIndex = 8;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(462, 11);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(109, 27);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // dataGridViewHistory
            // 
            this.dataGridViewHistory.AutoGenerateColumns = false;
            this.dataGridViewHistory.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewHistory.ColumnHeadersHeight = 40;
            this.dataGridViewHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmLine,
            this.clmContactDate,
            this.clmStartTime,
            this.clmAddrString,
            this.clmDuration,
            this.clmRssi,
            this.clmDistance,
            this.clmDistanceString});
            this.dataGridViewHistory.DataSource = this.bindingSourceHistory;
            this.dataGridViewHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewHistory.Location = new System.Drawing.Point(3, 171);
            this.dataGridViewHistory.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewHistory.Name = "dataGridViewHistory";
            this.dataGridViewHistory.RowHeadersVisible = false;
            this.dataGridViewHistory.RowTemplate.Height = 24;
            this.dataGridViewHistory.Size = new System.Drawing.Size(590, 459);
            this.dataGridViewHistory.TabIndex = 4;
            // 
            // clmLine
            // 
            this.clmLine.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.clmLine.DataPropertyName = "Line";
            this.clmLine.HeaderText = "Line";
            this.clmLine.Name = "clmLine";
            this.clmLine.ReadOnly = true;
            this.clmLine.Width = 54;
            // 
            // clmContactDate
            // 
            this.clmContactDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmContactDate.DataPropertyName = "ContactDate";
            this.clmContactDate.HeaderText = "Date";
            this.clmContactDate.Name = "clmContactDate";
            this.clmContactDate.ReadOnly = true;
            this.clmContactDate.Visible = false;
            this.clmContactDate.Width = 55;
            // 
            // clmStartTime
            // 
            this.clmStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.clmStartTime.DataPropertyName = "StartTime";
            this.clmStartTime.HeaderText = "Start Time (hh:mm)";
            this.clmStartTime.Name = "clmStartTime";
            this.clmStartTime.ReadOnly = true;
            this.clmStartTime.Width = 123;
            // 
            // clmAddrString
            // 
            this.clmAddrString.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmAddrString.DataPropertyName = "AddrString";
            this.clmAddrString.HeaderText = "Tag ID";
            this.clmAddrString.Name = "clmAddrString";
            this.clmAddrString.ReadOnly = true;
            this.clmAddrString.Width = 50;
            // 
            // clmDuration
            // 
            this.clmDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.clmDuration.DataPropertyName = "Duration";
            this.clmDuration.HeaderText = "Duration (mm:ss)";
            this.clmDuration.Name = "clmDuration";
            this.clmDuration.ReadOnly = true;
            this.clmDuration.Width = 117;
            // 
            // clmRssi
            // 
            this.clmRssi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.clmRssi.DataPropertyName = "Rssi";
            this.clmRssi.HeaderText = "RSSI";
            this.clmRssi.Name = "clmRssi";
            this.clmRssi.ReadOnly = true;
            this.clmRssi.Width = 54;
            // 
            // clmDistance
            // 
            this.clmDistance.DataPropertyName = "Distance";
            this.clmDistance.HeaderText = "Distance";
            this.clmDistance.Name = "clmDistance";
            this.clmDistance.ReadOnly = true;
            this.clmDistance.Visible = false;
            this.clmDistance.Width = 72;
            // 
            // clmDistanceString
            // 
            this.clmDistanceString.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmDistanceString.DataPropertyName = "DistanceString";
            this.clmDistanceString.HeaderText = "Distance (meters)";
            this.clmDistanceString.Name = "clmDistanceString";
            this.clmDistanceString.ReadOnly = true;
            // 
            // bindingSourceHistory
            // 
            this.bindingSourceHistory.AllowNew = false;
            this.bindingSourceHistory.DataSource = typeof(MidaVio.IO.Messaging.HistoryReport);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(99, 5);
            this.btnClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(87, 27);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // grpBoxChoiceDateDatabase
            // 
            this.grpBoxChoiceDateDatabase.Controls.Add(this.rdoGetDataToday);
            this.grpBoxChoiceDateDatabase.Controls.Add(this.btnGetData);
            this.grpBoxChoiceDateDatabase.Controls.Add(this.rdoGetDataByDates);
            this.grpBoxChoiceDateDatabase.Controls.Add(this.dateTimePickerStart);
            this.grpBoxChoiceDateDatabase.Controls.Add(this.dateTimePickerEnd);
            this.grpBoxChoiceDateDatabase.Controls.Add(this.label2);
            this.grpBoxChoiceDateDatabase.Controls.Add(this.label3);
            this.grpBoxChoiceDateDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBoxChoiceDateDatabase.Location = new System.Drawing.Point(0, 0);
            this.grpBoxChoiceDateDatabase.Margin = new System.Windows.Forms.Padding(2);
            this.grpBoxChoiceDateDatabase.Name = "grpBoxChoiceDateDatabase";
            this.grpBoxChoiceDateDatabase.Padding = new System.Windows.Forms.Padding(2);
            this.grpBoxChoiceDateDatabase.Size = new System.Drawing.Size(590, 130);
            this.grpBoxChoiceDateDatabase.TabIndex = 17;
            this.grpBoxChoiceDateDatabase.TabStop = false;
            this.grpBoxChoiceDateDatabase.Text = "Filter by date";
            // 
            // rdoGetDataToday
            // 
            this.rdoGetDataToday.AutoSize = true;
            this.rdoGetDataToday.Checked = true;
            this.rdoGetDataToday.Location = new System.Drawing.Point(10, 20);
            this.rdoGetDataToday.Margin = new System.Windows.Forms.Padding(2);
            this.rdoGetDataToday.Name = "rdoGetDataToday";
            this.rdoGetDataToday.Size = new System.Drawing.Size(56, 19);
            this.rdoGetDataToday.TabIndex = 14;
            this.rdoGetDataToday.TabStop = true;
            this.rdoGetDataToday.Text = "Today";
            this.rdoGetDataToday.UseVisualStyleBackColor = true;
            // 
            // btnGetData
            // 
            this.btnGetData.Location = new System.Drawing.Point(498, 93);
            this.btnGetData.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(87, 27);
            this.btnGetData.TabIndex = 12;
            this.btnGetData.Text = "Apply";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.BtnGetData_Click);
            // 
            // rdoGetDataByDates
            // 
            this.rdoGetDataByDates.AutoSize = true;
            this.rdoGetDataByDates.Location = new System.Drawing.Point(10, 43);
            this.rdoGetDataByDates.Margin = new System.Windows.Forms.Padding(2);
            this.rdoGetDataByDates.Name = "rdoGetDataByDates";
            this.rdoGetDataByDates.Size = new System.Drawing.Size(58, 19);
            this.rdoGetDataByDates.TabIndex = 16;
            this.rdoGetDataByDates.Text = "Range";
            this.rdoGetDataByDates.UseVisualStyleBackColor = true;
            this.rdoGetDataByDates.CheckedChanged += new System.EventHandler(this.RdoGetDataByDates_CheckedChanged);
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Enabled = false;
            this.dateTimePickerStart.Location = new System.Drawing.Point(70, 68);
            this.dateTimePickerStart.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(175, 23);
            this.dateTimePickerStart.TabIndex = 8;
            this.dateTimePickerStart.Value = new System.DateTime(2020, 8, 9, 0, 0, 0, 0);
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Enabled = false;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(70, 95);
            this.dateTimePickerEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(175, 23);
            this.dateTimePickerEnd.TabIndex = 11;
            this.dateTimePickerEnd.Value = new System.DateTime(2020, 8, 9, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 74);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "From";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 99);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "To";
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(8, 5);
            this.buttonExport.Margin = new System.Windows.Forms.Padding(2);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(87, 27);
            this.buttonExport.TabIndex = 13;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // timerGetRTC
            // 
            this.timerGetRTC.Interval = 900;
            this.timerGetRTC.Tick += new System.EventHandler(this.TimerGetRTC_Tick);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSettings);
            this.tabControlMain.Controls.Add(this.tabPageContactHistory);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 90);
            this.tabControlMain.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(604, 661);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSettings.Controls.Add(this.flowLayoutPanel2);
            this.tabPageSettings.Controls.Add(this.label23);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 24);
            this.tabPageSettings.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageSettings.Size = new System.Drawing.Size(596, 633);
            this.tabPageSettings.TabIndex = 0;
            this.tabPageSettings.Text = "Settings";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel2.Controls.Add(this.groupBox4);
            this.flowLayoutPanel2.Controls.Add(this.groupBox5);
            this.flowLayoutPanel2.Controls.Add(this.groupBox2);
            this.flowLayoutPanel2.Controls.Add(this.groupBoxPhy);
            this.flowLayoutPanel2.Controls.Add(this.panel3);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(592, 628);
            this.flowLayoutPanel2.TabIndex = 35;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label36);
            this.flowLayoutPanel1.Controls.Add(this.textBoxVersion);
            this.flowLayoutPanel1.Controls.Add(this.label18);
            this.flowLayoutPanel1.Controls.Add(this.cmbMode);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(591, 36);
            this.flowLayoutPanel1.TabIndex = 34;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(2, 4);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(97, 23);
            this.label36.TabIndex = 0;
            this.label36.Text = "Firmware Version";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.Location = new System.Drawing.Point(104, 7);
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.ReadOnly = true;
            this.textBoxVersion.Size = new System.Drawing.Size(100, 23);
            this.textBoxVersion.TabIndex = 5;
            this.textBoxVersion.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numericUpDownTimeoutSS);
            this.groupBox4.Controls.Add(this.numericUpDownTimeoutMM);
            this.groupBox4.Controls.Add(this.numericUpDownEndWorkMinute);
            this.groupBox4.Controls.Add(this.numericUpDownEndWorkHour);
            this.groupBox4.Controls.Add(this.numericUpDownBeginWorkMinute);
            this.groupBox4.Controls.Add(this.numericUpDownBeginWorkHour);
            this.groupBox4.Controls.Add(this.numericUpDownTimeToStoreSS);
            this.groupBox4.Controls.Add(this.numericUpDownTimeToStoreMM);
            this.groupBox4.Controls.Add(this.labelEndWork);
            this.groupBox4.Controls.Add(this.labelBeginWork);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(3, 45);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(578, 100);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Application";
            // 
            // numericUpDownTimeoutSS
            // 
            this.numericUpDownTimeoutSS.Location = new System.Drawing.Point(259, 64);
            this.numericUpDownTimeoutSS.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownTimeoutSS.Name = "numericUpDownTimeoutSS";
            this.numericUpDownTimeoutSS.Size = new System.Drawing.Size(62, 23);
            this.numericUpDownTimeoutSS.TabIndex = 7;
            this.numericUpDownTimeoutSS.Visible = false;
            // 
            // numericUpDownTimeoutMM
            // 
            this.numericUpDownTimeoutMM.Location = new System.Drawing.Point(91, 64);
            this.numericUpDownTimeoutMM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownTimeoutMM.Name = "numericUpDownTimeoutMM";
            this.numericUpDownTimeoutMM.Size = new System.Drawing.Size(62, 23);
            this.numericUpDownTimeoutMM.TabIndex = 6;
            // 
            // numericUpDownEndWorkMinute
            // 
            this.numericUpDownEndWorkMinute.Location = new System.Drawing.Point(464, 64);
            this.numericUpDownEndWorkMinute.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownEndWorkMinute.Name = "numericUpDownEndWorkMinute";
            this.numericUpDownEndWorkMinute.Size = new System.Drawing.Size(62, 23);
            this.numericUpDownEndWorkMinute.TabIndex = 61;
            this.numericUpDownEndWorkMinute.Visible = false;
            // 
            // numericUpDownEndWorkHour
            // 
            this.numericUpDownEndWorkHour.Location = new System.Drawing.Point(396, 64);
            this.numericUpDownEndWorkHour.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownEndWorkHour.Name = "numericUpDownEndWorkHour";
            this.numericUpDownEndWorkHour.Size = new System.Drawing.Size(62, 23);
            this.numericUpDownEndWorkHour.TabIndex = 60;
            this.numericUpDownEndWorkHour.Visible = false;
            // 
            // numericUpDownBeginWorkMinute
            // 
            this.numericUpDownBeginWorkMinute.Location = new System.Drawing.Point(464, 35);
            this.numericUpDownBeginWorkMinute.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownBeginWorkMinute.Name = "numericUpDownBeginWorkMinute";
            this.numericUpDownBeginWorkMinute.Size = new System.Drawing.Size(62, 23);
            this.numericUpDownBeginWorkMinute.TabIndex = 59;
            this.numericUpDownBeginWorkMinute.Visible = false;
            // 
            // numericUpDownBeginWorkHour
            // 
            this.numericUpDownBeginWorkHour.Location = new System.Drawing.Point(396, 35);
            this.numericUpDownBeginWorkHour.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownBeginWorkHour.Name = "numericUpDownBeginWorkHour";
            this.numericUpDownBeginWorkHour.Size = new System.Drawing.Size(62, 23);
            this.numericUpDownBeginWorkHour.TabIndex = 58;
            this.numericUpDownBeginWorkHour.Visible = false;
            // 
            // numericUpDownTimeToStoreSS
            // 
            this.numericUpDownTimeToStoreSS.Location = new System.Drawing.Point(259, 35);
            this.numericUpDownTimeToStoreSS.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownTimeToStoreSS.Name = "numericUpDownTimeToStoreSS";
            this.numericUpDownTimeToStoreSS.Size = new System.Drawing.Size(62, 23);
            this.numericUpDownTimeToStoreSS.TabIndex = 5;
            this.numericUpDownTimeToStoreSS.Visible = false;
            // 
            // numericUpDownTimeToStoreMM
            // 
            this.numericUpDownTimeToStoreMM.Location = new System.Drawing.Point(91, 35);
            this.numericUpDownTimeToStoreMM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownTimeToStoreMM.Name = "numericUpDownTimeToStoreMM";
            this.numericUpDownTimeToStoreMM.Size = new System.Drawing.Size(62, 23);
            this.numericUpDownTimeToStoreMM.TabIndex = 4;
            // 
            // labelEndWork
            // 
            this.labelEndWork.AutoSize = true;
            this.labelEndWork.Location = new System.Drawing.Point(325, 68);
            this.labelEndWork.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEndWork.Name = "labelEndWork";
            this.labelEndWork.Size = new System.Drawing.Size(56, 15);
            this.labelEndWork.TabIndex = 55;
            this.labelEndWork.Text = "End work";
            this.labelEndWork.Visible = false;
            // 
            // labelBeginWork
            // 
            this.labelBeginWork.AutoSize = true;
            this.labelBeginWork.Location = new System.Drawing.Point(325, 39);
            this.labelBeginWork.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBeginWork.Name = "labelBeginWork";
            this.labelBeginWork.Size = new System.Drawing.Size(66, 15);
            this.labelBeginWork.TabIndex = 54;
            this.labelBeginWork.Text = "Begin work";
            this.labelBeginWork.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 39);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 15);
            this.label5.TabIndex = 44;
            this.label5.Text = "Session time";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 68);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 15);
            this.label10.TabIndex = 45;
            this.label10.Text = "Timeout";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(158, 68);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 15);
            this.label7.TabIndex = 51;
            this.label7.Text = "Minutes";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(265, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 15);
            this.label1.TabIndex = 49;
            this.label1.Text = "Seconds";
            this.label1.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(408, 17);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(39, 15);
            this.label32.TabIndex = 47;
            this.label32.Text = "Hours";
            this.label32.Visible = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(470, 17);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(50, 15);
            this.label33.TabIndex = 53;
            this.label33.Text = "Minutes";
            this.label33.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(158, 39);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 15);
            this.label13.TabIndex = 46;
            this.label13.Text = "Minutes";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.buttonApplyTime);
            this.groupBox5.Controls.Add(this.lblDateNow);
            this.groupBox5.Controls.Add(this.lblGetRTC);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Location = new System.Drawing.Point(3, 151);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(578, 146);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Time and date";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(14, 64);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(101, 15);
            this.label24.TabIndex = 45;
            this.label24.Text = "Tag time and date";
            // 
            // buttonApplyTime
            // 
            this.buttonApplyTime.Location = new System.Drawing.Point(17, 99);
            this.buttonApplyTime.Margin = new System.Windows.Forms.Padding(2);
            this.buttonApplyTime.Name = "buttonApplyTime";
            this.buttonApplyTime.Size = new System.Drawing.Size(235, 27);
            this.buttonApplyTime.TabIndex = 0;
            this.buttonApplyTime.Text = "Apply Computer Time and Date to Tag";
            this.buttonApplyTime.UseVisualStyleBackColor = true;
            this.buttonApplyTime.Click += new System.EventHandler(this.ButtonApplyTime_Click);
            // 
            // lblDateNow
            // 
            this.lblDateNow.AutoSize = true;
            this.lblDateNow.Location = new System.Drawing.Point(155, 31);
            this.lblDateNow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDateNow.Name = "lblDateNow";
            this.lblDateNow.Size = new System.Drawing.Size(34, 15);
            this.lblDateNow.TabIndex = 43;
            this.lblDateNow.Text = "11:23";
            // 
            // lblGetRTC
            // 
            this.lblGetRTC.AutoSize = true;
            this.lblGetRTC.Location = new System.Drawing.Point(155, 64);
            this.lblGetRTC.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGetRTC.Name = "lblGetRTC";
            this.lblGetRTC.Size = new System.Drawing.Size(34, 15);
            this.lblGetRTC.TabIndex = 42;
            this.lblGetRTC.Text = "11:23";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(14, 31);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(137, 15);
            this.label22.TabIndex = 44;
            this.label22.Text = "Computer time and date";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelOuter);
            this.groupBox2.Controls.Add(this.labelVolts);
            this.groupBox2.Controls.Add(this.lblBattery);
            this.groupBox2.Location = new System.Drawing.Point(3, 303);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(578, 63);
            this.groupBox2.TabIndex = 58;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Battery";
            // 
            // panelOuter
            // 
            this.panelOuter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOuter.Controls.Add(this.panelInner);
            this.panelOuter.Enabled = false;
            this.panelOuter.Location = new System.Drawing.Point(17, 22);
            this.panelOuter.Name = "panelOuter";
            this.panelOuter.Size = new System.Drawing.Size(100, 20);
            this.panelOuter.TabIndex = 46;
            // 
            // panelInner
            // 
            this.panelInner.BackColor = System.Drawing.Color.LimeGreen;
            this.panelInner.Location = new System.Drawing.Point(-1, -1);
            this.panelInner.Name = "panelInner";
            this.panelInner.Size = new System.Drawing.Size(50, 20);
            this.panelInner.TabIndex = 8;
            this.panelInner.Visible = false;
            // 
            // labelVolts
            // 
            this.labelVolts.AutoSize = true;
            this.labelVolts.Location = new System.Drawing.Point(154, 25);
            this.labelVolts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVolts.Name = "labelVolts";
            this.labelVolts.Size = new System.Drawing.Size(32, 15);
            this.labelVolts.TabIndex = 40;
            this.labelVolts.Text = "Volts";
            this.labelVolts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVolts.Visible = false;
            // 
            // lblBattery
            // 
            this.lblBattery.AutoSize = true;
            this.lblBattery.Location = new System.Drawing.Point(122, 25);
            this.lblBattery.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBattery.Name = "lblBattery";
            this.lblBattery.Size = new System.Drawing.Size(28, 15);
            this.lblBattery.TabIndex = 41;
            this.lblBattery.Text = "2.92";
            this.lblBattery.Visible = false;
            // 
            // groupBoxPhy
            // 
            this.groupBoxPhy.Controls.Add(this.label17);
            this.groupBoxPhy.Controls.Add(this.label12);
            this.groupBoxPhy.Controls.Add(this.label11);
            this.groupBoxPhy.Controls.Add(this.label39);
            this.groupBoxPhy.Controls.Add(this.label38);
            this.groupBoxPhy.Controls.Add(this.label25);
            this.groupBoxPhy.Controls.Add(this.label20);
            this.groupBoxPhy.Controls.Add(this.label37);
            this.groupBoxPhy.Controls.Add(this.numericUpDownScanningTime);
            this.groupBoxPhy.Controls.Add(this.numericUpDownAdvertisingInterval);
            this.groupBoxPhy.Controls.Add(this.nudStopAfter);
            this.groupBoxPhy.Controls.Add(this.nudAccTurnOnDelay);
            this.groupBoxPhy.Controls.Add(this.numericUpDownAdvertisingTime);
            this.groupBoxPhy.Controls.Add(this.numericUpDownRSSIHL);
            this.groupBoxPhy.Controls.Add(this.numericUpDownRSSILow);
            this.groupBoxPhy.Controls.Add(this.numericUpDownRSSIHH);
            this.groupBoxPhy.Controls.Add(this.label28);
            this.groupBoxPhy.Controls.Add(this.label31);
            this.groupBoxPhy.Controls.Add(this.label19);
            this.groupBoxPhy.Controls.Add(this.label6);
            this.groupBoxPhy.Controls.Add(this.label15);
            this.groupBoxPhy.Controls.Add(this.label8);
            this.groupBoxPhy.Controls.Add(this.label4);
            this.groupBoxPhy.Controls.Add(this.label16);
            this.groupBoxPhy.Controls.Add(this.comboBoxAcclTreshold);
            this.groupBoxPhy.Controls.Add(this.comboBoxPaLow);
            this.groupBoxPhy.Controls.Add(this.comboBoxPaHigh);
            this.groupBoxPhy.Location = new System.Drawing.Point(3, 372);
            this.groupBoxPhy.Name = "groupBoxPhy";
            this.groupBoxPhy.Size = new System.Drawing.Size(578, 195);
            this.groupBoxPhy.TabIndex = 0;
            this.groupBoxPhy.TabStop = false;
            this.groupBoxPhy.Text = "Physical layer";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(258, 161);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(130, 15);
            this.label17.TabIndex = 57;
            this.label17.Text = "Accelerometer treshold";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(258, 132);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(137, 15);
            this.label12.TabIndex = 57;
            this.label12.Text = "Accelerometer stop after";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(258, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(157, 15);
            this.label11.TabIndex = 57;
            this.label11.Text = "Accelerometer turn on delay";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(206, 161);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(43, 15);
            this.label39.TabIndex = 56;
            this.label39.Text = "(msec)";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(206, 132);
            this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(43, 15);
            this.label38.TabIndex = 56;
            this.label38.Text = "(msec)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(496, 132);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(58, 15);
            this.label25.TabIndex = 56;
            this.label25.Text = "(minutes)";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(496, 103);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(58, 15);
            this.label20.TabIndex = 56;
            this.label20.Text = "(minutes)";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(206, 103);
            this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(43, 15);
            this.label37.TabIndex = 56;
            this.label37.Text = "(msec)";
            // 
            // numericUpDownScanningTime
            // 
            this.numericUpDownScanningTime.Location = new System.Drawing.Point(131, 157);
            this.numericUpDownScanningTime.Maximum = new decimal(new int[] { 65534, 0, 0, 0 });
            this.numericUpDownScanningTime.Name = "numericUpDownScanningTime";
            this.numericUpDownScanningTime.Size = new System.Drawing.Size(70, 23);
            this.numericUpDownScanningTime.TabIndex = 8;
            // 
            // numericUpDownAdvertisingInterval
            // 
            this.numericUpDownAdvertisingInterval.Location = new System.Drawing.Point(131, 128);
            this.numericUpDownAdvertisingInterval.Maximum = new decimal(new int[] { 65534, 0, 0, 0 });
            this.numericUpDownAdvertisingInterval.Name = "numericUpDownAdvertisingInterval";
            this.numericUpDownAdvertisingInterval.Size = new System.Drawing.Size(70, 23);
            this.numericUpDownAdvertisingInterval.TabIndex = 7;
            // 
            // nudStopAfter
            // 
            this.nudStopAfter.Location = new System.Drawing.Point(421, 128);
            this.nudStopAfter.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudStopAfter.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudStopAfter.Name = "nudStopAfter";
            this.nudStopAfter.Size = new System.Drawing.Size(70, 23);
            this.nudStopAfter.TabIndex = 6;
            this.nudStopAfter.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // nudAccTurnOnDelay
            // 
            this.nudAccTurnOnDelay.Location = new System.Drawing.Point(421, 99);
            this.nudAccTurnOnDelay.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudAccTurnOnDelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAccTurnOnDelay.Name = "nudAccTurnOnDelay";
            this.nudAccTurnOnDelay.Size = new System.Drawing.Size(70, 23);
            this.nudAccTurnOnDelay.TabIndex = 6;
            this.nudAccTurnOnDelay.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // numericUpDownAdvertisingTime
            // 
            this.numericUpDownAdvertisingTime.Location = new System.Drawing.Point(131, 99);
            this.numericUpDownAdvertisingTime.Maximum = new decimal(new int[] { -2, 0, 0, 0 });
            this.numericUpDownAdvertisingTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownAdvertisingTime.Name = "numericUpDownAdvertisingTime";
            this.numericUpDownAdvertisingTime.Size = new System.Drawing.Size(70, 23);
            this.numericUpDownAdvertisingTime.TabIndex = 6;
            this.numericUpDownAdvertisingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDownRSSIHL
            // 
            this.numericUpDownRSSIHL.Location = new System.Drawing.Point(411, 23);
            this.numericUpDownRSSIHL.Maximum = new decimal(new int[] { 25, 0, 0, -2147483648 });
            this.numericUpDownRSSIHL.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDownRSSIHL.Name = "numericUpDownRSSIHL";
            this.numericUpDownRSSIHL.Size = new System.Drawing.Size(58, 23);
            this.numericUpDownRSSIHL.TabIndex = 3;
            this.numericUpDownRSSIHL.Value = new decimal(new int[] { 25, 0, 0, -2147483648 });
            // 
            // numericUpDownRSSILow
            // 
            this.numericUpDownRSSILow.Location = new System.Drawing.Point(258, 51);
            this.numericUpDownRSSILow.Maximum = new decimal(new int[] { 25, 0, 0, -2147483648 });
            this.numericUpDownRSSILow.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDownRSSILow.Name = "numericUpDownRSSILow";
            this.numericUpDownRSSILow.Size = new System.Drawing.Size(58, 23);
            this.numericUpDownRSSILow.TabIndex = 5;
            this.numericUpDownRSSILow.Value = new decimal(new int[] { 25, 0, 0, -2147483648 });
            // 
            // numericUpDownRSSIHH
            // 
            this.numericUpDownRSSIHH.Location = new System.Drawing.Point(258, 23);
            this.numericUpDownRSSIHH.Maximum = new decimal(new int[] { 25, 0, 0, -2147483648 });
            this.numericUpDownRSSIHH.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDownRSSIHH.Name = "numericUpDownRSSIHH";
            this.numericUpDownRSSIHH.Size = new System.Drawing.Size(58, 23);
            this.numericUpDownRSSIHH.TabIndex = 2;
            this.numericUpDownRSSIHH.Value = new decimal(new int[] { 25, 0, 0, -2147483648 });
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(322, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 15);
            this.label28.TabIndex = 47;
            this.label28.Text = "RSSI High Low\r\n";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(165, 55);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(54, 15);
            this.label31.TabIndex = 48;
            this.label31.Text = "RSSI Low";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(165, 27);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(87, 15);
            this.label19.TabIndex = 49;
            this.label19.Text = "RSSI High High";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 103);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 15);
            this.label6.TabIndex = 42;
            this.label6.Text = "Advertising time";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 53);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(82, 15);
            this.label15.TabIndex = 40;
            this.label15.Text = "PA Low (dBm)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 27);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 15);
            this.label8.TabIndex = 41;
            this.label8.Text = "PA High (dBm)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 161);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 15);
            this.label4.TabIndex = 43;
            this.label4.Text = "Scanning time";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 132);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(109, 15);
            this.label16.TabIndex = 46;
            this.label16.Text = "Advertising interval";
            // 
            // comboBoxAcclTreshold
            // 
            this.comboBoxAcclTreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAcclTreshold.FormattingEnabled = true;
            this.comboBoxAcclTreshold.Location = new System.Drawing.Point(421, 157);
            this.comboBoxAcclTreshold.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxAcclTreshold.Name = "comboBoxAcclTreshold";
            this.comboBoxAcclTreshold.Size = new System.Drawing.Size(70, 23);
            this.comboBoxAcclTreshold.TabIndex = 4;
            // 
            // comboBoxPaLow
            // 
            this.comboBoxPaLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaLow.FormattingEnabled = true;
            this.comboBoxPaLow.Location = new System.Drawing.Point(104, 50);
            this.comboBoxPaLow.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxPaLow.Name = "comboBoxPaLow";
            this.comboBoxPaLow.Size = new System.Drawing.Size(56, 23);
            this.comboBoxPaLow.TabIndex = 4;
            // 
            // comboBoxPaHigh
            // 
            this.comboBoxPaHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaHigh.FormattingEnabled = true;
            this.comboBoxPaHigh.Location = new System.Drawing.Point(104, 23);
            this.comboBoxPaHigh.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxPaHigh.Name = "comboBoxPaHigh";
            this.comboBoxPaHigh.Size = new System.Drawing.Size(56, 23);
            this.comboBoxPaHigh.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonTechMode);
            this.panel3.Controls.Add(this.buttonEdit);
            this.panel3.Controls.Add(this.buttonCancel);
            this.panel3.Location = new System.Drawing.Point(3, 573);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(578, 52);
            this.panel3.TabIndex = 36;
            // 
            // buttonTechMode
            // 
            this.buttonTechMode.Image = global::MidaVio.Config.Properties.Resources.icons8_settings_24;
            this.buttonTechMode.Location = new System.Drawing.Point(16, 11);
            this.buttonTechMode.Name = "buttonTechMode";
            this.buttonTechMode.Size = new System.Drawing.Size(36, 27);
            this.buttonTechMode.TabIndex = 10;
            this.buttonTechMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.buttonTechMode, "Enter Technician Mode");
            this.buttonTechMode.UseVisualStyleBackColor = true;
            this.buttonTechMode.Visible = false;
            this.buttonTechMode.Click += new System.EventHandler(this.ButtonTechMode_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(379, 78);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(0, 15);
            this.label23.TabIndex = 33;
            // 
            // tabPageContactHistory
            // 
            this.tabPageContactHistory.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageContactHistory.Controls.Add(this.dataGridViewHistory);
            this.tabPageContactHistory.Controls.Add(this.panel2);
            this.tabPageContactHistory.Controls.Add(this.panel1);
            this.tabPageContactHistory.Location = new System.Drawing.Point(4, 24);
            this.tabPageContactHistory.Name = "tabPageContactHistory";
            this.tabPageContactHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageContactHistory.Size = new System.Drawing.Size(596, 633);
            this.tabPageContactHistory.TabIndex = 4;
            this.tabPageContactHistory.Text = "Contact History";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonExport);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 133);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(8, 8, 0, 8);
            this.panel2.Size = new System.Drawing.Size(590, 38);
            this.panel2.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpBoxChoiceDateDatabase);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 130);
            this.panel1.TabIndex = 19;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonAbout);
            this.panelTop.Controls.Add(this.groupBoxSerial);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(604, 90);
            this.panelTop.TabIndex = 0;
            // 
            // buttonAbout
            // 
            this.buttonAbout.Location = new System.Drawing.Point(505, 31);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(87, 27);
            this.buttonAbout.TabIndex = 11;
            this.buttonAbout.TabStop = false;
            this.buttonAbout.Text = "About";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // serialPortTag
            // 
            this.serialPortTag.BaudRate = 115200;
            this.serialPortTag.ReadTimeout = 1000;
            this.serialPortTag.WriteTimeout = 1000;
            // 
            // saveFileDialogExport
            // 
            this.saveFileDialogExport.Filter = "Text (Tab Delimited) (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // FormTagConfig
            // 
            this.AcceptButton = this.buttonConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 751);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(620, 1000);
            this.Name = "FormTagConfig";
            this.Text = "Tag Settings";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTagConfig_KeyPress);
            this.groupBoxSerial.ResumeLayout(false);
            this.groupBoxSerial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHistory)).EndInit();
            this.grpBoxChoiceDateDatabase.ResumeLayout(false);
            this.grpBoxChoiceDateDatabase.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeoutSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeoutMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndWorkMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndWorkHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeginWorkMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeginWorkHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeToStoreSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeToStoreMM)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panelOuter.ResumeLayout(false);
            this.groupBoxPhy.ResumeLayout(false);
            this.groupBoxPhy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanningTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvertisingInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAccTurnOnDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvertisingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRSSIHL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRSSILow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRSSIHH)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabPageContactHistory.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSerial;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.ComboBox comboBoxDevices;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.DataGridView dataGridViewHistory;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGetData;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Timer timerGetRTC;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.RadioButton rdoGetDataByDates;
        private System.Windows.Forms.RadioButton rdoGetDataToday;
        private System.Windows.Forms.GroupBox grpBoxChoiceDateDatabase;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSettings;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabPage tabPageContactHistory;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button buttonScan;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button buttonApplyTime;
        private System.Windows.Forms.Label lblBattery;
        private System.Windows.Forms.Label lblDateNow;
        private System.Windows.Forms.Label lblGetRTC;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeoutSS;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeoutMM;
        private System.Windows.Forms.NumericUpDown numericUpDownEndWorkMinute;
        private System.Windows.Forms.NumericUpDown numericUpDownEndWorkHour;
        private System.Windows.Forms.NumericUpDown numericUpDownBeginWorkMinute;
        private System.Windows.Forms.NumericUpDown numericUpDownBeginWorkHour;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeToStoreSS;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeToStoreMM;
        private System.Windows.Forms.Label labelEndWork;
        private System.Windows.Forms.Label labelBeginWork;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBoxPhy;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.NumericUpDown numericUpDownScanningTime;
        private System.Windows.Forms.NumericUpDown numericUpDownAdvertisingInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownAdvertisingTime;
        private System.Windows.Forms.NumericUpDown numericUpDownRSSIHL;
        private System.Windows.Forms.NumericUpDown numericUpDownRSSILow;
        private System.Windows.Forms.NumericUpDown numericUpDownRSSIHH;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBoxPaLow;
        private System.Windows.Forms.ComboBox comboBoxPaHigh;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Label label36;
        public System.Windows.Forms.TextBox textBoxTagId;
        private System.Windows.Forms.Label labelVolts;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.IO.Ports.SerialPort serialPortTag;
        private System.Windows.Forms.BindingSource bindingSourceHistory;
        private System.Windows.Forms.SaveFileDialog saveFileDialogExport;
        private System.Windows.Forms.Panel panelOuter;
        private System.Windows.Forms.Panel panelInner;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonTechMode;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown nudStopAfter;
        private System.Windows.Forms.NumericUpDown nudAccTurnOnDelay;
        private System.Windows.Forms.ComboBox comboBoxAcclTreshold;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonAbout;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmContactDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmAddrString;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRssi;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDistance;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDistanceString;
    }
}
