/*
 * Drives a tag through a serial port: it lists tags found by TagDetector, connects to the chosen
 * one, reads its clock, battery and firmware data and then its configuration, and shows them for
 * viewing or editing. Edits are written back by SetParametersAsync, and the History tab reads,
 * exports or clears the tag's contact records. Every command builds a fresh _cts and stops
 * timerGetRTC first, then restarts the timer on success, so the periodic clock read never shares
 * the port with another command. Most command failures call Disconnect, which resets _connected
 * and _readonly and, unless the form is closing, clears the view and detects tags again.
 * _configData, _readonly and _dirty are shared by the Edit, Cancel and change-tracking handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MidaVio.IO;
using MidaVio.IO.Command;
using MidaVio.IO.Detector;
using MidaVio.IO.Messaging;


namespace MidaVio.Config
{
    public partial class FormTagConfig : Form
    {
        /// <summary>
        /// Last configuration read from the tag or last one written successfully; Save copies it,
        /// and Cancel restores the view from it.
        /// </summary>
        private ConfigData2 _configData;
        /// <summary>
        /// Cached clock, battery and version data; while it is null, the next timer tick reads the
        /// tag instead of advancing the cache.
        /// </summary>
        private RTCBatteryVersionData _rtcBatteryVersionData;
        private readonly Form _formAbout;
        private bool _connected = false;
        /// <summary>
        /// Set by InputControls_OnChange only while editing; Cancel reloads the controls from
        /// _configData only when it is true.
        /// </summary>
        private bool _dirty = false;
        /// <summary>
        /// Replaced before each tag command, with the previous one disposed; it is cancelled only
        /// when the form closes while connected.
        /// </summary>
        private CancellationTokenSource _cts = null;

        /// <summary>
        /// Voltage range mapped to the 0..100 battery gauge; readings outside it are clamped first.
        /// </summary>
        const double BATTERY_VOLT_MAX = 3.2;
        const double BATTERY_VOLT_MIN = 2.4;
        /// <summary>
        /// Form height with the physical-layer group shown; user mode subtracts that group's height
        /// plus 20.
        /// </summary>
        const int TECH_HEIGHT = 790;

        /// <summary>
        /// Clamps the voltage to 2.4..3.2 V and scales it linearly, so 2.4 V or less gives 0, and
        /// 3.2 V or more lands at the top of the gauge. A reading of 2.8 V, halfway up the range,
        /// gives about 50, and the int cast truncates toward zero.
        /// </summary>
        private static int CalcPercentage(double voltage)
		{
			if (voltage > BATTERY_VOLT_MAX) 
				voltage = BATTERY_VOLT_MAX;
			if (voltage < BATTERY_VOLT_MIN) 
				voltage = BATTERY_VOLT_MIN;

			return (int)(((voltage - BATTERY_VOLT_MIN) * 100.00) / (BATTERY_VOLT_MAX - BATTERY_VOLT_MIN));
		}


		/// <summary>
		/// Fills its Tags list when DetectTags runs; RefreshTags turns each entry into a (port
		/// name, tag ID) pair for the device combo.
		/// </summary>
		private readonly TagDetector _detector = new TagDetector();
		/// <summary>
		/// True while the settings controls are locked; it starts true and Disconnect sets it back
		/// to true.
		/// </summary>
		private bool _readonly = true;

        public FormTagConfig()
        {
            this.InitializeComponent();
            // The About form is built once and reused by every ShowDialog call from
            // buttonAbout_Click.
            this._formAbout = new FormAbout { Version = "Version " + Config.Properties.Settings.Default.Version };

        }


		protected override void WndProc(ref Message m)
        {
            // A message with the WM_SHOWME code from NativeMethods brings this window forward;
            // every message still goes on to the base handler.
            if (m.Msg == NativeMethods.WM_SHOWME)
                ShowMe();

            base.WndProc(ref m);
        }

        /// <summary>
        /// Restores a minimized window, then sets TopMost to true and back to its previous value to
        /// raise the window above the others without leaving it topmost.
        /// </summary>
        private void ShowMe()
        {
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;

            bool top = TopMost;
            TopMost = true;
            TopMost = top;
        }



		protected override void OnLoad(EventArgs e)
		{
            // Starts locked and disconnected, with the technician-only controls hidden, before any
            // tag is chosen.
            ShowDisconnected();
            ShowUserMode();
			ShowReadOnly(true);

			// Add Text
			this.Text = FormBorderStyle == FormBorderStyle.None ? "Tag Settings" : Properties.Resources.AppNameString + @" (v" + Properties.Settings.Default.Version + @")";
			// A borderless form gets the plain title and no About button; a bordered one shows the
			// app name with its version.
			this.buttonAbout.Visible = FormBorderStyle != FormBorderStyle.None;

            // Add comboBoxPaHigh and comboBoxPaLow items
            var paItems = new object[] { "-15", "-11.7", "-8.4", "-5.1", "-2.1", "1.4", "4.7", "8.0" };
            // The same eight dBm strings fill both PA combos, so the SelectedIndex 0..7 read from
            // and written to the tag indexes this list.
            this.comboBoxPaHigh.Items.AddRange(paItems);
            this.comboBoxPaLow.Items.AddRange(paItems);

            // Add comboBoxAcclTreshold items
            this.comboBoxAcclTreshold.Items.AddRange(new object[] { "0.1", "0.2", "0.3", "0.4", "0.5" });

            // Set radio buttons in the History Contact Page
            rdoGetDataToday.Checked = true;

            // Add mode items
            cmbMode.Items.Add("APPLICATION");
            cmbMode.Items.Add("TEST       ");//hack so we can see this string
            AddOnChangeHandlerToInputControls(this);//here because it has to be after the cmbBox_Mode
				
			// Lets pending window messages run before the synchronous tag detection below.
			Application.DoEvents();

			RefreshDevices();

        }

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
            // The clock timer stops first so no tick reaches the port while it is being closed.
            ClockTimerStop();
            if (_connected)
			{
				_cts?.Cancel();
                // Passing true skips the UI reset and rescan, because the form is already closed.
                Disconnect(true);
            }

            base.OnFormClosed(e);
		}

        private void ClockTimerStart()
        {
            this.timerGetRTC.Start();
        }

        private void ClockTimerStop()
        {
            this.timerGetRTC.Stop();
        }

        private void ClearSettingsView()
        {
            // Resets each setting to its control's Minimum or to no selection, so the RSSI boxes
            // show -100 and the PA and threshold combos show nothing.
            this.UIThread(delegate
			{
                // Device
                this.textBoxTagId.Clear();
                this.comboBoxPaHigh.SelectedIndex = -1;
                this.comboBoxPaLow.SelectedIndex = -1;
                this.numericUpDownAdvertisingTime.Value = this.numericUpDownAdvertisingTime.Minimum;
                this.numericUpDownAdvertisingInterval.Value = this.numericUpDownAdvertisingInterval.Minimum;
                this.numericUpDownScanningTime.Value = this.numericUpDownScanningTime.Minimum;
                this.numericUpDownTimeToStoreMM.Value = this.numericUpDownTimeToStoreMM.Minimum;
                this.numericUpDownTimeToStoreSS.Value = this.numericUpDownTimeToStoreSS.Minimum;
                this.numericUpDownTimeoutMM.Value = this.numericUpDownTimeoutMM.Minimum;
                this.numericUpDownTimeoutSS.Value = this.numericUpDownTimeoutSS.Minimum;
                this.numericUpDownBeginWorkHour.Value = this.numericUpDownBeginWorkHour.Minimum;
                this.numericUpDownBeginWorkMinute.Value = this.numericUpDownBeginWorkMinute.Minimum;
                this.numericUpDownEndWorkHour.Value = this.numericUpDownEndWorkHour.Minimum;
                this.numericUpDownEndWorkMinute.Value = this.numericUpDownEndWorkMinute.Minimum;
                this.cmbMode.SelectedIndex = -1;
                this.numericUpDownRSSIHH.Value = this.numericUpDownRSSIHH.Minimum;
                this.numericUpDownRSSIHL.Value = this.numericUpDownRSSIHL.Minimum;
                this.numericUpDownRSSILow.Value = this.numericUpDownRSSILow.Minimum;
                this.textBoxVersion.Clear();
                this.lblDateNow.Text = "";
                this.lblGetRTC.Text = "";
                this.lblBattery.Text = "";
                this.nudAccTurnOnDelay.Value = this.nudAccTurnOnDelay.Minimum;
                this.nudStopAfter.Value = this.nudStopAfter.Minimum;
                this.comboBoxAcclTreshold.SelectedIndex = -1;

            });
        }

        /// <summary>
        /// The combo value is the port name taken from the detected tag; with nothing selected it
        /// returns without a message. Version data is read before the parameters so that
        /// unsupported firmware is rejected before its configuration is parsed.
        /// </summary>
        private async Task ConnectAsync()
        {
            string portName = this.comboBoxDevices.SelectedValue?.ToString();
            if (portName == null)
            {
                return;
            }

            try
            {
                this.serialPortTag.PortName = portName;
                this.serialPortTag.Open();
                // A new token source is made per command; the old one is disposed first.
                _cts?.Dispose();
                _cts = new CancellationTokenSource();

                // Stops any clock polling left from an earlier session before the first read on
                // the newly opened port.
                ClockTimerStop();
                _rtcBatteryVersionData = await CommandHandler.GetRTCBatteryVersionDataAsync(this.serialPortTag, _cts.Token);
                // Rejects 1.x firmware below 1.10, because the accelerometer fields written by
                // SetParametersAsync only exist from 1.10. Other major versions pass. The NotSupportedException is
                // caught below, which closes the port and shows its text.
                if (_rtcBatteryVersionData.VersionMajor == 1 && _rtcBatteryVersionData.VersionMinor < 10)
                    throw new NotSupportedException(string.Format(Properties.Resources.UnsupportedFwVersion, Environment.NewLine + Environment.NewLine, _rtcBatteryVersionData.Version));

                _configData = await CommandHandler.GetParametersAsync2(this.serialPortTag, _cts.Token);
                // The view is filled before _connected is set, so a failure in either update lands
                // in the catch blocks with the port closed and the state still disconnected.
                UpdateConfigDataView(_configData);
                UpdateRTCBatteryVersionData(_rtcBatteryVersionData, DateTime.Now);

                _connected = true;
                ShowConnected();
                ShowReadOnly(_readonly);

                // Text is the displayed tag ID, the value RefreshTags compares against on the next
                // detection to reselect this tag.
                Properties.Settings.Default.LastSelectedDevice = this.comboBoxDevices.Text ?? "";
                Properties.Settings.Default.Save();

				ClockTimerStart();
            }
			catch (UnauthorizedAccessException)
			{
                // Open failed here, so the port is not open and is not closed before the message.
                ShowErrorDialog(string.Format(Properties.Resources.PortInUsedString, portName, Environment.NewLine + Environment.NewLine));
            }
			catch (TimeoutException)
			{
                TryClose(this.serialPortTag);
                // A read that timed out after Open succeeded: the port is closed again before the
                // error is shown.
                ShowErrorDialog(string.Format(Properties.Resources.ConnectionErrorString, portName, Environment.NewLine + Environment.NewLine, Environment.NewLine + Environment.NewLine, portName, Environment.NewLine));
            }
			catch (NotSupportedException ex)
			{
                TryClose(this.serialPortTag);
                ShowErrorDialog(ex.Message);
			}
			catch (Exception ex)
			{
                TryClose(this.serialPortTag);
                ShowErrorDialog(string.Format(Properties.Resources.GeneralConnectionErrorString, portName, Environment.NewLine + Environment.NewLine, ex.Message));
            }
		}

        /// <summary>
        /// Clears _connected and returns to locked mode; with fromCloseEvent false, it also resets
        /// the view and rescans so the device list reflects what is still attached.
        /// </summary>
        private void Disconnect(bool fromCloseEvent = false)//called on form close
		{
            _connected = false;
            _readonly = true;

            ClockTimerStop();

            TryClose(this.serialPortTag);
            if (!fromCloseEvent)
            {
                ShowDisconnected();
                ShowReadOnly(_readonly);
                RefreshDevices();
            }
        }

		/// <summary>
		/// Closes only an open port and ignores any exception from Close, so callers can run it on
		/// any failure path.
		/// </summary>
		private static void TryClose(System.IO.Ports.SerialPort port)
		{
			if (port.IsOpen)
            {
				try
                {
                    port.Close();
                }
				catch
                {
                }
            }
        }

		private void RefreshDevices()
		{
			RefreshTags();
		}

        private void RefreshPorts(ComboBox cb, string lastSelectedValue)
        {
            var value = cb.SelectedValue;
            var item = GetPortNames();
            cb.DataSource = item;
            cb.ValueMember = "Item1";
            cb.DisplayMember = "Item2";

            if (item.Count > 0)
            {
                if (!string.IsNullOrEmpty(lastSelectedValue) && item.Any(t => t.Item1 == lastSelectedValue))
                    cb.SelectedValue = lastSelectedValue;
                else if (value != null && item.Any(t => t.Item1 == value.ToString()))
                    cb.SelectedValue = value;
                else
                    cb.SelectedIndex = 0;
            }
        }

        private static List<Tuple<string,string>> GetPortNames()
		{
			string[] portNames = System.IO.Ports.SerialPort.GetPortNames();

			Array.Sort(portNames,
            (p1, p2) =>
            {
                if (p1.StartsWith("COM", StringComparison.OrdinalIgnoreCase) &&
                    p2.StartsWith("COM", StringComparison.OrdinalIgnoreCase) &&
                    int.TryParse(p1.Substring(3), out var p1Num) &&
                    int.TryParse(p2.Substring(3), out var p2Num))
                    return p1Num.CompareTo(p2Num);
                return p1.CompareTo(p2);
            });

			var pns = new List<Tuple<string, string>>();
            foreach (string p in portNames)
            {
                pns.Add(new Tuple<string, string>(p, p));
            }

            return pns;
		}

        /// <summary>
        /// Swaps the device combo for the read-only tag ID box and turns on the tabs, the battery
        /// gauge and the clock labels.
        /// </summary>
        private void ShowConnected()
        {
            this.progressBar1.Visible = true;
            this.progressBar1.Value = 100;
            this.buttonConnect.Text = Properties.Resources.DisconnectString;
            this.tabControlMain.Enabled = true;

            this.buttonScan.Enabled = false;

            this.panelInner.Visible = true;
            this.panelOuter.Enabled = this.panelInner.Enabled = true;
            this.lblDateNow.Visible = true;
            this.lblGetRTC.Visible = true;

            this.comboBoxDevices.Visible = false;
            this.textBoxTagId.Visible = true;

            this.groupBoxSerial.Text = "Tag ID";

            // History columns stay hidden until a query runs; ShowHistoryByDates or
            // ShowHistoryToday then picks the visible set.
            this.dataGridViewHistory.Columns.Cast<DataGridViewColumn>().ToList().ForEach(c => c.Visible = false);     
            dateTimePickerEnd.Value = DateTime.Now;
            // Presets the range filter to the last 14 days, ending now.
            dateTimePickerStart.Value = dateTimePickerEnd.Value.AddDays(-14);
        }

        private void ShowDisconnected()
        {
            // Also resets the settings view and returns to user mode, so technician controls hide
            // again after a disconnect.
            this.UIThread(delegate
            {
                this.ClearSettingsView();
                this.progressBar1.Visible = false;
                this.progressBar1.Value = 0;
                this.buttonConnect.Text = Properties.Resources.ConnectString;
                this.tabControlMain.Enabled = false;
                this.tabControlMain.SelectedTab = this.tabPageSettings;

                this.comboBoxDevices.Visible = true;
                this.textBoxTagId.Visible = false;
                this.buttonScan.Enabled = true;
                this.panelInner.Visible = false;
                this.panelOuter.Enabled = this.panelInner.Enabled = false;
                this.lblDateNow.Visible = false;
                this.lblGetRTC.Visible = false;

                this.groupBoxSerial.Text = "Available Tags";
                this.ShowUserMode();
            });
        }
		
		/// <summary>
		/// Used to disable the controls but let user see the data
		/// </summary>
		/// <param name="value"></param>
		private void ShowReadOnly(bool value)
        {
            // ReadOnly alone still lets the spin buttons step the value, so the first child
            // control is also disabled while locked.
            new[] { numericUpDownRSSIHH, numericUpDownRSSILow, numericUpDownRSSIHL, numericUpDownAdvertisingTime,numericUpDownAdvertisingInterval,numericUpDownScanningTime, numericUpDownTimeToStoreMM, numericUpDownTimeToStoreSS,numericUpDownBeginWorkHour,numericUpDownBeginWorkMinute,numericUpDownTimeoutMM, numericUpDownTimeoutSS, numericUpDownEndWorkHour, numericUpDownEndWorkMinute, this.nudAccTurnOnDelay, this.nudStopAfter}.ToList().ForEach(n => {
                n.ReadOnly = value;
                if (n.HasChildren)
                    n.Controls[0].Enabled = !value;
            });

            this.comboBoxPaHigh.Enabled = !value;
            this.comboBoxPaLow.Enabled = !value;
            this.comboBoxAcclTreshold.Enabled = !value;
            this.buttonApplyTime.Enabled = !value;
            this.buttonEdit.Text = value ? "Edit" : "Save to Tag";
			// Cancel always starts disabled here; ButtonEdit_Click and InputControls_OnChange
			// enable it again.
			this.buttonCancel.Enabled = false;
			this.buttonEdit.Enabled = true;
        }

        private void ShowTechMode()
        {
            // The physical-layer group and the work-hours, mode and voltage controls become
            // visible at the taller TECH_HEIGHT.
            buttonTechMode.Visible = false;

            //make the form bigger
            this.Size = new Size(this.Size.Width,TECH_HEIGHT);

            //make some controls visible
            new Control[] { this.groupBoxPhy , this.lblBattery, this.labelVolts,
                    this.label32, this.label33, this.labelBeginWork,
                    this.numericUpDownBeginWorkHour,this.numericUpDownBeginWorkMinute,
                    this.labelEndWork,this.numericUpDownEndWorkHour,this.numericUpDownEndWorkMinute,
                    this.cmbMode
            }.ToList().ForEach(i => i.Visible = true);
        }

        private void ShowUserMode()
        {
            // With the designer height of 195 for groupBoxPhy, the form becomes 790 - 195 - 20 =
            // 575 pixels tall.
            this.Size = new Size(this.Size.Width, TECH_HEIGHT - this.groupBoxPhy.Size.Height - 20);
            buttonTechMode.Visible = false;

            new Control[] { this.groupBoxPhy , this.lblBattery, this.labelVolts,
                    this.label32, this.label33, this.labelBeginWork,
                    this.numericUpDownBeginWorkHour,this.numericUpDownBeginWorkMinute,
                    this.labelEndWork, this.numericUpDownEndWorkHour, this.numericUpDownEndWorkMinute,
                    this.cmbMode}.ToList().ForEach(i => i.Visible = false);
        }

        private void UpdateConfigDataView(ConfigData2 data)
        {
            this.UIThread(delegate
            {
                textBoxTagId.Text = data.AddrString;
                // The PA values are indexes into the eight dBm strings, not dBm values.
                comboBoxPaLow.SelectedIndex = data.PaLow;
                comboBoxPaHigh.SelectedIndex = data.PaHigh;
                numericUpDownAdvertisingTime.Value = data.AdvertisingTime;
                numericUpDownAdvertisingInterval.Value = data.AdvertisingInterval;
                numericUpDownScanningTime.Value = data.ScanningTime;
                // Time2Store and Timeout fill only their minute and second boxes; the seconds
                // boxes are hidden outside technician mode.
                numericUpDownTimeToStoreMM.Value = data.Time2Store.Minute;
                numericUpDownTimeToStoreSS.Value = data.Time2Store.Second;
                numericUpDownTimeoutMM.Value = data.Timeout.Minute;
                numericUpDownTimeoutSS.Value = data.Timeout.Second;
                numericUpDownBeginWorkHour.Value = data.TimeStart.Hour;
                numericUpDownBeginWorkMinute.Value = data.TimeStart.Minute;
                numericUpDownEndWorkHour.Value = data.TimeStop.Hour;
                numericUpDownEndWorkMinute.Value = data.TimeStop.Minute;
                cmbMode.SelectedIndex = data.Mode;
                numericUpDownRSSIHH.Value = data.RSSIHighHigh;
                numericUpDownRSSIHL.Value = data.RSSIHighLow;
                numericUpDownRSSILow.Value = data.RSSILow;

                nudAccTurnOnDelay.Value = data.DelayMinuteTurnOnAcce;
                nudStopAfter.Value = data.DelayMinuteStopActiveState;
                // Reverses the mapping in SetParametersAsync: the tag stores 10..50 and the combo
                // holds 0.1..0.5 at indexes 0..4, so 30 / 10 - 1 = 2 selects "0.3". A stored 0
                // gives -1, which leaves no item selected.
                comboBoxAcclTreshold.SelectedIndex = data.ThreshHoldAcc / 10 - 1;
            });
        }

        private void UpdateRTCBatteryVersionData(RTCBatteryVersionData data, DateTime now)
        {
            // DateTime's constructor throws ArgumentOutOfRangeException if the tag reports a field
            // outside a valid calendar date or time.
            var tagDate = new DateTime(data.Year, data.Month, data.Day, data.Hour, data.Minutes, data.Seconds);

            this.lblGetRTC.Text = tagDate.ToString();
            this.lblBattery.Text = $"{data.Battery:0.00}";
            // The gauge width follows the clamped percentage, while lblBattery shows the raw
            // voltage to two decimals.
            ShowBatteryPercentage(CalcPercentage(data.Battery));
            this.textBoxVersion.Text = data.Version;
            this.lblDateNow.Text = now.ToString();
        }

        /// <summary>
        /// The button toggles between Edit and Save to Tag. In edit mode it writes the settings
        /// first, and on failure it disconnects and returns without toggling. On success, or from
        /// locked mode, it flips _readonly and then enables Cancel.
        /// </summary>
        private async void ButtonEdit_Click(object sender, EventArgs e)
        {
            if (!_readonly)
            {
                try
                {
                    ClockTimerStop();
					await SetParametersAsync();
                    ShowInfoDialog(Properties.Resources.SuccessToSaveString);
                    ClockTimerStart();
                }
                catch (Exception)
                {
                    Disconnect();
                    ShowErrorDialog(string.Format(Properties.Resources.FailedToSaveString, Environment.NewLine + Environment.NewLine));
                    return;
                }
            }

            _readonly = !_readonly;
            ShowReadOnly(_readonly);
			buttonCancel.Enabled = true;
		}

        /// <summary>
        /// A timeout is reported as no history and keeps the connection; any other error
        /// disconnects.
        /// </summary>
        private async Task GetHistoryByDatesAsync(DateTime start, DateTime end)
        {
            try
            {
                _cts?.Dispose();
                _cts = new CancellationTokenSource();
                ClockTimerStop();
                // Clears the grid before the read, so a failed query leaves it empty rather than
                // showing old rows.
                this.bindingSourceHistory.DataSource = null;
                ShowHistoryByDates(await CommandHandler.GetHistoryByDatesAsync(this.serialPortTag, start, end, true, _cts.Token));
                ClockTimerStart();
            }
            catch (TimeoutException)
			{
                ShowErrorDialog(Properties.Resources.NoHistoryFoundString);
                ClockTimerStart();
            }
			catch (Exception)
            {
                Disconnect();
                ShowErrorDialog(string.Format(Properties.Resources.FailedToReadHistoryString, Environment.NewLine + Environment.NewLine));
            }
        }

        /// <summary>
        /// Unlike the range query, any failure here, timeouts included, disconnects.
        /// </summary>
        private async Task GetHistoryToday()
        {
            try
            {
                _cts?.Dispose();
                _cts = new CancellationTokenSource();
                ClockTimerStop();
                this.bindingSourceHistory.DataSource = null;
                ShowHistoryToday(await CommandHandler.GetHistoryTodayAsync(this.serialPortTag, false, _cts.Token));
                ClockTimerStart();
            }
			catch (Exception)
            {
                Disconnect();
                ShowErrorDialog(string.Format(Properties.Resources.FailedToReadHistoryString, Environment.NewLine + Environment.NewLine));
            }
        }

        private void ShowHistoryByDates(HistoryReport[] history)
        {
            this.dataGridViewHistory.Columns.Cast<DataGridViewColumn>().ToList().ForEach(c => c.Visible = true);
            // Range results show the contact date and hide the per-day start time.
            this.dataGridViewHistory.Columns["clmStartTime"].Visible = false;
            this.dataGridViewHistory.Columns["clmDistance"].Visible = false;
            this.dataGridViewHistory.Columns["clmAddrString"].HeaderText = "Tag ID";

            SetStrings(history, false);

            // The list is wrapped in SortableBindingList before binding to the grid.
            this.bindingSourceHistory.DataSource = new Microsoft.SqlServer.Management.Controls.SortableBindingList<HistoryReport>(history);
        }

        private void ShowHistoryToday(HistoryReport[] history)
        {
            this.dataGridViewHistory.Columns.Cast<DataGridViewColumn>().ToList().ForEach(c => c.Visible = true);
            // Today's results hide the date and relabel the ID column, because SetStrings replaces
            // event names in it with readable text.
            this.dataGridViewHistory.Columns["clmStartTime"].HeaderText = $"Start Time{Environment.NewLine}(hh:mm)";
            this.dataGridViewHistory.Columns["clmContactDate"].Visible = false;
            this.dataGridViewHistory.Columns["clmDistance"].Visible = false;
            this.dataGridViewHistory.Columns["clmAddrString"].HeaderText = "Tag ID / Event";

            SetStrings(history, true);

            this.bindingSourceHistory.DataSource = new Microsoft.SqlServer.Management.Controls.SortableBindingList<HistoryReport>(history);
        }

        /// <summary>
        /// Fills DistanceString from the Distance enum for the three known ranges; other values
        /// leave it unchanged. When setAddr is true, it also replaces the four known event names in
        /// AddrString with resource text.
        /// </summary>
        private void SetStrings(HistoryReport[] hr, bool setAddr)
        {
            Array.ForEach(hr, i =>
            {
                switch (i.Distance)
				{
                    case EnumDistance.LessThan1Meter:
                        i.DistanceString = Properties.Resources.LessThan1Meter;
                        break;

                    case EnumDistance.Between1And2Meters:
                        i.DistanceString = Properties.Resources.Between1And2Meters;
                        break;

                    case EnumDistance.Between2And3Meters:
                        i.DistanceString = Properties.Resources.Between2And3Meters;
                        break;

                    default:
                        break;
                }

				if (setAddr)
					switch (i.AddrString)
					{ 
						case "GotoIdle":
							i.AddrString = Properties.Resources.GotoIdle;
							break;

						case "TurnOnAccelerometer":
							i.AddrString = Properties.Resources.TurnOnAccelerometer;
							break;

						case "WakeUp":
							i.AddrString = Properties.Resources.WakeUp;
							break;

						case "GotoConfiguration":
							i.AddrString = Properties.Resources.GotoConfiguration;
							break;

						default:
							break;
					}

			});
        }

        /// <summary>
        /// Returns without writing if no configuration was ever read. The new values go into a
        /// copy, and _configData is replaced only after the write succeeds, so after a failed write
        /// Cancel still has the last known tag state.
        /// </summary>
        private async Task SetParametersAsync()
        {
            if (_configData == null)
                return;

            var setConfigData = new ConfigData2(_configData);
            // Combo indexes map directly to the tag's PA codes; index 2 selects "-8.4" and sends
            // 2.
            setConfigData.PaLow = (byte)this.comboBoxPaLow.SelectedIndex;
            setConfigData.PaHigh = (byte)this.comboBoxPaHigh.SelectedIndex;

            // The RSSI boxes range from -100 to -25, which fits a signed byte.
            setConfigData.RSSILow = (sbyte)this.numericUpDownRSSILow.Value;
            setConfigData.RSSIHighLow = (sbyte)this.numericUpDownRSSIHL.Value;
            setConfigData.RSSIHighHigh = (sbyte)this.numericUpDownRSSIHH.Value;

            setConfigData.AdvertisingTime = (uint)this.numericUpDownAdvertisingTime.Value;
            setConfigData.AdvertisingInterval = (ushort)this.numericUpDownAdvertisingInterval.Value;
            setConfigData.ScanningTime = (ushort)this.numericUpDownScanningTime.Value;

            setConfigData.Time2Store.Minute = (byte)this.numericUpDownTimeToStoreMM.Value;
            setConfigData.Time2Store.Second = (byte)this.numericUpDownTimeToStoreSS.Value;

            setConfigData.Timeout.Minute = (byte)this.numericUpDownTimeoutMM.Value;
            setConfigData.Timeout.Second = (byte)this.numericUpDownTimeoutSS.Value;

            setConfigData.TimeStart.Hour = (byte)this.numericUpDownBeginWorkHour.Value;
            setConfigData.TimeStart.Minute = (byte)this.numericUpDownBeginWorkMinute.Value;

            setConfigData.TimeStop.Hour = (byte)this.numericUpDownEndWorkHour.Value;
            setConfigData.TimeStop.Minute = (byte)this.numericUpDownEndWorkMinute.Value;

            setConfigData.Mode = (byte)this.cmbMode.SelectedIndex;

            //extended values since version 1.10
            setConfigData.DelayMinuteTurnOnAcce = (byte)this.nudAccTurnOnDelay.Value;
            setConfigData.DelayMinuteStopActiveState = (byte)this.nudStopAfter.Value;
            //selected index 0..4 is stored as 10..50
            setConfigData.ThreshHoldAcc = (byte)((this.comboBoxAcclTreshold.SelectedIndex + 1) * 10);

            _cts?.Dispose();
            _cts = new CancellationTokenSource();
            await CommandHandler.SetParametersAsync(this.serialPortTag, setConfigData, _cts.Token);
            _configData = setConfigData;
        }

        /// <summary>
        /// Walks the control tree recursively and attaches InputControls_OnChange to each text,
        /// check, radio, list, combo and numeric control. Only controls that match none of these
        /// types are searched for children.
        /// </summary>
        private void AddOnChangeHandlerToInputControls(Control ctrl)
        {
            foreach (Control c in ctrl.Controls)
            {
                if (c is TextBox tb)
				{
                    tb.TextChanged += InputControls_OnChange;
                }
                else if (c is CheckBox cb)
                {
                    cb.CheckedChanged += InputControls_OnChange;
                }
                else if (c is RadioButton rb)
                {
                    rb.CheckedChanged += InputControls_OnChange;
                }
                else if (c is ListBox lb)
                {
                    lb.SelectedIndexChanged += InputControls_OnChange;
                }
                else if (c is ComboBox ddl)
                {
                    ddl.SelectedIndexChanged += InputControls_OnChange;
                }
                else if (c is NumericUpDown nUD)
				{
                    nUD.ValueChanged += InputControls_OnChange;

                    // The inner text box is hooked as well, so typing into a numeric box marks the
                    // form dirty before the value is committed.
                    if(nUD.Controls[1] is TextBox t)
					{
                        t.TextChanged += InputControls_OnChange;
					}
                }
                else
                {
                    if (c.Controls.Count > 0)
					{
                        AddOnChangeHandlerToInputControls(c);
					}
                }
            }
        }

        /// <summary>
        /// Clamps to 0..100 and sizes the inner bar as that share of panelOuter's width; with the
        /// width of 100, a value of 50 gives a 50-pixel bar.
        /// </summary>
        private void ShowBatteryPercentage(int value)
		{
            if (value < 0) value = 0;
            if (value > 100) value = 100;

            var width = (int)(Math.Ceiling((this.panelOuter.Size.Width / 100.00) * value));
            this.panelInner.Size = new Size(width, this.panelInner.Size.Height);
        }

        /// <summary>
        /// Reselects in this order: the tag ID saved at the last successful connect, then the tag
        /// shown before the rescan, then the first entry. With no tags, the combo is left with an
        /// empty source.
        /// </summary>
        private void RefreshTags()
        {
            var lastSelectedTag = Properties.Settings.Default.LastSelectedDevice;
            var selectedTag = comboBoxDevices.Text;

            var tags = new List<Tuple<string, string>>();
            // Detection runs on the UI thread and blocks it until it returns.
            this._detector.DetectTags();
            foreach (var tag in this._detector.Tags)
			{
                tags.Add(new Tuple<string, string>(tag.PortName, tag.TagId));
            }

            this.comboBoxDevices.DataSource = tags;
            this.comboBoxDevices.ValueMember = "Item1";
            this.comboBoxDevices.DisplayMember = "Item2";

            if (tags.Count > 0)
            {
                Tuple<string, string> tag;
                if ( (tag = tags.Find(t => t.Item2 == lastSelectedTag)) != null )
                    this.comboBoxDevices.SelectedValue = tag.Item1;
                else if ((tag = tags.Find(t => t.Item2 == selectedTag)) != null)
                    this.comboBoxDevices.SelectedValue = tag.Item1;
                else
                    this.comboBoxDevices.SelectedIndex = 0;
            }
        }

        private void StartScan(string lastSelectedId)
        {
        }

        private void StopScan()
        {
        }

        /// <summary>
        /// Disables its own button during the write and re-enables it in finally, whatever the
        /// outcome.
        /// </summary>
        private async void ButtonApplyTime_Click(object sender, System.EventArgs e)
        {
            try
            {
                buttonApplyTime.Enabled = false;
                ClockTimerStop();
                this._cts?.Dispose();
                _cts = new CancellationTokenSource();
                // A failure here reports and restarts the clock; the connection is kept.
                await CommandHandler.SetRTCAsync(this.serialPortTag, this._cts.Token);
                ClockTimerStart();
                ShowInfoDialog(Properties.Resources.ClockAppliedString);
            }
            catch (Exception)
            {
                ClockTimerStart();
                ShowErrorDialog(string.Format(Properties.Resources.FailedToUpdateRTCString, Environment.NewLine + Environment.NewLine));
            }
            finally
            {
                buttonApplyTime.Enabled = true;
            }
        }

        /// <summary>
        /// The button is disabled while connecting so a second click cannot start a parallel
        /// connect or disconnect.
        /// </summary>
        private async void ButtonConnect_Click(object sender, EventArgs e)
        {
			try
            {
                this.buttonConnect.Enabled = false;

                if (_connected)
                    this.Disconnect();
                else
                    await ConnectAsync();
            }
            finally
            {
                this.buttonConnect.Enabled = true;
            }
        }

        private void TimerGetRTC_Tick(object sender, EventArgs e)
        {
            // The tag is read without awaiting, so no click, command or close can run on the UI
            // thread while the read holds the port. The timer is stopped meanwhile and restarted
            // only at the end; after a failed read, Disconnect leaves it stopped.
            ClockTimerStop();
            // At 900 ms per tick, most wall-clock seconds see one tick, and the tag is read only
            // when that second is even or nothing is cached yet.
            var now = DateTime.Now;

            if (_rtcBatteryVersionData == null || now.Second % 2 == 0)
            {
                try
                {
                    _rtcBatteryVersionData = CommandHandler.GetRTCBatteryVersionData(this.serialPortTag);
                }
                catch
                {
                    Disconnect();
                    ShowErrorDialog(string.Format(Properties.Resources.UnexpectedDisconnection, Environment.NewLine + Environment.NewLine));
                    return;
                }
            }
            else
            {
                // On odd seconds, AddSecond advances the cached data instead of querying the port.
                _rtcBatteryVersionData.AddSecond();
            }

            UpdateRTCBatteryVersionData(_rtcBatteryVersionData, now);
            ClockTimerStart();
        }

        private async void BtnGetData_Click(object sender, EventArgs e)
        {
            // Start after End is rejected only in range mode; the Today option ignores the
            // pickers.
            if (this.rdoGetDataByDates.Checked && this.dateTimePickerStart.Value > this.dateTimePickerEnd.Value)
            {
                ShowErrorDialog(Properties.Resources.FromDateBeforeEndDateString);
            }
            else
            {
                try
                {
                    this.btnGetData.Enabled = false;
                    this.bindingSourceHistory.DataSource = null;

                    if (this.rdoGetDataByDates.Checked)
                        await GetHistoryByDatesAsync(this.dateTimePickerStart.Value, this.dateTimePickerEnd.Value);
                    else
                        await GetHistoryToday();

                }
                finally
                {
                    this.btnGetData.Enabled = true;
                }
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // When nothing changed, the controls already match _configData and are left alone.
            if (_dirty)
                UpdateConfigDataView(_configData);

            _readonly = true;
            _dirty = false;
            ShowReadOnly(_readonly);
        }

        private void BtnExport_Click(object sender, EventArgs e)
		{
            // With no rows there is nothing to write and no file dialog is shown.
            if (this.dataGridViewHistory.Rows.Count == 0) return;
			
            if (this.saveFileDialogExport.ShowDialog() != DialogResult.OK) return;

            this.buttonExport.Enabled = false;
			try
			{
                // FileMode.Create truncates an existing file. The output is tab-separated: hidden
                // columns are skipped, and a tab follows each written column unless it is the
                // grid's last column.
                using (var fs = File.Open(this.saveFileDialogExport.FileName, FileMode.Create, FileAccess.ReadWrite))
                using (var sw = new StreamWriter(fs))
                {
                    // Headers
                    for (int iCols = 0; iCols < this.dataGridViewHistory.Columns.Count; iCols++)
                    {
                        if (!this.dataGridViewHistory.Columns[iCols].Visible) continue;

                        sw.Write(this.dataGridViewHistory.Columns[iCols].HeaderText);
                        if (iCols < this.dataGridViewHistory.Columns.Count - 1)
                            sw.Write('\t');
                    }

                    sw.WriteLine();

                    // Data
                    for (int iRows = 0; iRows < this.dataGridViewHistory.Rows.Count; iRows++)
                    {
                        for (int iCols = 0; iCols < this.dataGridViewHistory.Columns.Count; iCols++)
						{
                            if (!this.dataGridViewHistory.Columns[iCols].Visible) continue;

                            // EditedFormattedValue writes the text as the grid displays it,
                            // including the replaced distance and event strings.
                            sw.Write(this.dataGridViewHistory.Rows[iRows].Cells[iCols].EditedFormattedValue.ToString());
                            if (iCols < this.dataGridViewHistory.Columns.Count - 1)
                                sw.Write('\t');
                        }

                        sw.WriteLine();
                    }

                }

                ShowInfoDialog(string.Format(Properties.Resources.ExportSuccessfulString, this.saveFileDialogExport.FileName));
            }
            catch (Exception ex)
            {
                ShowErrorDialog(string.Format(Properties.Resources.FailedToExportString, ex.Message));
            }
            finally
            {
                this.buttonExport.Enabled = true;
            }
        }

        private void RdoGetDataByDates_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are enabled only while Range is checked; checking Today unchecks Range
            // and raises this handler too.
            this.dateTimePickerStart.Enabled = this.dateTimePickerEnd.Enabled = ((RadioButton)sender).Checked;
        }

        private async void BtnClear_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the tag untouched.
            if (ShowYesNoDialog(Properties.Resources.SureToDeleteHistoryString) != DialogResult.Yes)
                return;

            ClockTimerStop();
            this._cts?.Dispose();
            _cts = new CancellationTokenSource();
            // The grid is emptied before the clear command, whatever its result.
            this.bindingSourceHistory.DataSource = null;
            try
            {
                await CommandHandler.ClearAllHistoryDataAsync(this.serialPortTag, this._cts.Token);
                ClockTimerStart();
            }
            catch (Exception)
            {
                // A failed clear is treated as a lost connection.
                Disconnect();
                ShowErrorDialog(string.Format(Properties.Resources.UnexpectedDisconnection, Environment.NewLine + Environment.NewLine));
            }
        }

        private void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // Scan and Connect stay disabled while the synchronous detection runs.
            var senderAsButton = (sender as Button);
            senderAsButton.Enabled = false;
            buttonConnect.Enabled = false;

            RefreshDevices();

            senderAsButton.Enabled = true;
            buttonConnect.Enabled = true;
        }

        private void InputControls_OnChange(object sender, EventArgs e)
        {
            // Changes made while locked, such as those caused by loading or resetting the view,
            // never mark the form dirty.
            if(_readonly == false)
			{
                _dirty = true;

                this.buttonEdit.Enabled = true;
				this.buttonCancel.Enabled = true;
			}
		}

        private void ButtonTechMode_Click(object sender, EventArgs e)
        {
            ShowTechMode();
        }

        #region User Dialog
        private void ShowErrorDialog(string message, string caption = "Error notification")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowInfoDialog(string message, string caption = "Info notification")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private DialogResult ShowYesNoDialog(string message, string caption = "Question notification")
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        #endregion

        private void FormTagConfig_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so this key code reaches the form from any control and reveals the
            // technician-mode button; the button itself then calls ShowTechMode.
            if(e.KeyChar == (char)20)
			{
                buttonTechMode.Visible = true;
			}
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            this._formAbout.ShowDialog();
        }
    }
}
