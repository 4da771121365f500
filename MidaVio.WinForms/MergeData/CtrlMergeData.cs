/*
 * Lets the user pick a file, then hands the work to listeners. Each button opens its own file
 * dialog. Only when the user confirms does it store the chosen path in FileName and raise
 * ExportEvent or ImportEvent, with this control as sender. A handler therefore reads the path from
 * FileName.
 */
using System;
using System.Windows.Forms;
using MidaVio.WinForms.General;

namespace MidaVio.WinForms.MergeData
{
    public partial class CtrlMergeData : UserControl
    {
        public CtrlMergeData()
        {
            InitializeComponent();
            ControlHelper.SetFlatStyle(this);
            Text = "Merge Data";
        }

        /// <summary>
        /// The file chosen for the last import or export.
        /// </summary>
        public string FileName { get; set; }

        public event EventHandler SubmitSearchEvent;
        public event EventHandler ImportEvent;
        public event EventHandler ExportEvent;

        private void btnExport_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The path is stored before the event is raised because handlers read it from
                    // this property. If the dialog is cancelled, neither FileName nor any event
                    // changes.
                    FileName = dialog.FileName;
                    ExportEvent?.Invoke(this, e);
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileName = dialog.FileName;
                    ImportEvent?.Invoke(this, e);
                }
            }
        }
    }
}
