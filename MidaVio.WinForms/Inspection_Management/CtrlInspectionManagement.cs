/*
 * Lets the user pick a detected tag and a date range, then read that tag's contact history over a
 * serial port. Inputs and grid data are exposed through IMainActivity properties and events, so
 * another object can handle search, row selection and export. Detect fills the tag combo from
 * TagDetector, whose PortName becomes the combo value that both history searches open on the
 * shared serialPort. Search, selection change and export only raise events, and the grids show
 * whatever is assigned to ListData and ListDataContactInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MidaVio.IO;
using MidaVio.IO.Detector;
using MidaVio.IO.Command;
using MidaVio.IO.Messaging;
using MidaVio.WinForms.DataEntities;
using MidaVio.WinForms.General;

namespace MidaVio.WinForms.Inspection_Management
{
    public partial class CtrlInspectionManagement : UserControl, IMainActivity
    {
        /// <summary>
        /// Holds the tags found by the last detection; DetectTags binds its Tags list to the combo.
        /// </summary>
        public readonly TagDetector _detector = new TagDetector();
        public CtrlInspectionManagement()
        {
            InitializeComponent();
            ControlHelper.UpdateButtonsAppearance(new List<Button>
                {buttonDetect, buttonSearch,btnExport});
            Text = "Audit";

        }
        private void CtrlInspectionManagement_Load(object sender, EventArgs e)
        {
            cmbSerial.Focus();
        }

        #region IMainActivity
        /// <summary>
        /// Assigning a new list replaces the holder binding source's DataSource, so the holder grid
        /// redraws from it.
        /// </summary>
        public object ListData
        {
            get
            {
                return bindingSourceInspectedTagHolders.DataSource;
            }
            set
            {
                bindingSourceInspectedTagHolders.DataSource = value;
            }
        }

        public object ListDataContactInfo
        {
            get
            {
                return bindingSourceContactDetails.DataSource;
            }
            set
            {
                bindingSourceContactDetails.DataSource = value;
            }
        }

        public string SelectedFilterType { get; set; }
        public string SelectedFilterValue { get; set; }

        /// <summary>
        /// Returns the displayed TagId text (the DisplayMember), not the port name that the
        /// searches use through SelectedValue.
        /// </summary>
        public string Serial
        {
            get
            {
                return cmbSerial.Text;
            }
        }

        public DateTime StartDate
        {
            get { return dateFrom.Value; }
            set { dateFrom.Value = value; }
        }

        public DateTime EndDate
        {
            get { return dateTo.Value; }
            set { dateTo.Value = value; }
        }

        public List<string> SelectedFilterTypeConvertedToColumnNames { get; set; }

        public string FileName { get; set; }

        public event EventHandler EditItem;
        public event EventHandler AddItem;
        public event EventHandler SubmitSearchEvent;
        public event EventHandler HolderInfoSelectedRowChangedEvent;

        public event EventHandler ExportEvent;

        /// <summary>
        /// The row current in the holder binding source; BindingSource.Current is null when the
        /// list is empty.
        /// </summary>
        public object SelectedEntity
        {
            get
            {
                return bindingSourceInspectedTagHolders.Current;
            }
        }

        /// <summary>
        /// Reads or sets the error text that the ErrorProvider shows beside the tag combo.
        /// </summary>
        public string ErrorSerial
        {
            get
            {
                return errorProviderInspectionManagement.GetError(cmbSerial);
            }
            set
            {
                errorProviderInspectionManagement.SetError(cmbSerial, value);
            }
        }

        /// <summary>
        /// Defaults the range to the 14 days ending now. The colons in the format are escaped
        /// because ContactDuration is formatted as a TimeSpan. First throws if no column is bound
        /// to ContactDuration.
        /// </summary>
        public void InitMainActivity()
        {
            gridHolderInfo.DataSource = bindingSourceInspectedTagHolders;
            gridContactInfo.DataSource = bindingSourceContactDetails;
            dateFrom.Value = DateTime.Now.AddDays(-14);
            dateTo.Value = DateTime.Now;
            gridContactInfo.Columns.Cast<DataGridViewColumn>()
                .Where(col => col.DataPropertyName == "ContactDuration")
                .First().DefaultCellStyle.Format = "h\\:mm\\:ss";
        }

        public void UpdateCurrentEntityDetails(string uniqueCode)
        {
        }

        public void FocusSearchCriteria() { }
        #endregion IMainActivity
        public async Task<HistoryReport[]> SearchContactHistoryAsync(DateTime fromDate, DateTime toDate)
        {
            // SelectedValue is the chosen tag's PortName because ValueMember is PortName; with no
            // tag selected it is null and ToString throws.
            var _port = cmbSerial.SelectedValue.ToString();
            // The using block disposes serialPort on exit, including when the read throws, which
            // also closes the port.
            using (serialPort)
            {
                serialPort.PortName = _port;
                serialPort.Open();
                var data = await CommandHandler.GetHistoryByDatesAsync(serialPort, fromDate, toDate, true, System.Threading.CancellationToken.None);
                serialPort.Close();
                // Keeps only reports whose IsEvent is false, so event records are dropped from the
                // result.
                return Array.FindAll(data, i => !i.IsEvent);
            }
        }

        /// <summary>
        /// Same flow as the dated overload, but reads today's history instead of a from/to range.
        /// </summary>
        public async Task<HistoryReport[]> SearchContactHistoryAsync()
        {
            var _port = cmbSerial.SelectedValue.ToString();
            using (serialPort)
            {
                serialPort.PortName = _port;
                serialPort.Open();
                var data = await CommandHandler.GetHistoryTodayAsync(serialPort, true, System.Threading.CancellationToken.None);
                serialPort.Close();
                return Array.FindAll(data, i => !i.IsEvent);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SubmitSearchEvent?.Invoke(this, e);
        }

        private void gridHolderInfo_SelectionChanged(object sender, EventArgs e)
        {
            HolderInfoSelectedRowChangedEvent?.Invoke(this, e);
        }

        public void DetectTags()
        {
            _detector.DetectTags();
            bindingSourceTags.DataSource = _detector.Tags;
        }

        /// <summary>
        /// The button stays disabled while DetectTags runs synchronously on the UI thread.
        /// </summary>
        private void buttonDetect_Click(object sender, EventArgs e)
        {
            (sender as Control).Enabled = false;
            DetectTags();
            (sender as Control).Enabled = true;
        }

        /// <summary>
        /// FileName is stored before ExportEvent fires, so the handler can read the chosen path;
        /// cancelling the dialog raises nothing.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Txt files (*.txt)|*.txt";
            var result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK) {
                FileName = saveFileDialog.FileName;
                ExportEvent?.Invoke(this, e);
            }
        }
    }
}
