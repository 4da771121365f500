/*
 * Tag list screen: a filter type, a filter value and a read-only grid bound to bindingSource. The
 * control runs no queries itself. Search (button or Enter), Show All, Add and Edit become events
 * for a listener, which reads the filter properties and assigns ListData. Choosing a filter type
 * looks up its column names in _filterTypes. Every move of the binding source's current row is
 * passed on as SelectedRowChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MidaVio.EF;
using MidaVio.WinForms.General;

namespace MidaVio.WinForms.TagManagement
{
    public partial class CtrlTagManagement : UserControl, IMainActivity
    {
        /// <summary>
        /// The filter types offered, with the columns each one searches.
        /// </summary>
        private static readonly Dictionary<string, List<string>> _filterTypes = new Dictionary<string, List<string>>
        {
            { "All", new List<string> { "Serial", "TagState", "HolderName", "Created" } },
            { "Serial", new List<string> { "Serial" } },
            { "State", new List<string> { "TagState" } },
            { "Holder", new List<string> { "HolderName" } },
            { "Holder Last Name", new List<string> { "LastName" } },
            { "Created", new List<string> { "Created" } },
        };

        public CtrlTagManagement()
        {
            InitializeComponent();
            ControlHelper.SetFlatStyle(this);
            Text = "Tags";
            // The items are the dictionary keys themselves, so the lookup in
            // cmbFilterType_SelectedIndexChanged always finds the selected text.
            cmbFilterType.Items.AddRange(_filterTypes.Keys.ToArray());
            // Setting the index raises SelectedIndexChanged, so
            // SelectedFilterTypeConvertedToColumnNames already holds the first key's column list
            // before any search.
            cmbFilterType.SelectedIndex = 0;
            // Replaces the binding source as sender with this control, so listeners can read
            // SelectedEntity from it.
            bindingSource.CurrentChanged += (s, e) => SelectedRowChangedEvent?.Invoke(this, e);
        }

        #region IMainActivity
        public event EventHandler EditItem;
        public event EventHandler AddItem;
        public event EventHandler SubmitSearchEvent;
        public event EventHandler SubmitShowAllEvent;
        public event EventHandler SelectedRowChangedEvent;

        /// <summary>
        /// Current row of the list, or null when the list is empty.
        /// </summary>
        public object SelectedEntity
        {
            get { return bindingSource.Current; }
        }

        public object ListData
        {
            get { return bindingSource.DataSource; }
            set { bindingSource.DataSource = value; }
        }

        public string SelectedFilterType
        {
            get { return cmbFilterType.Text; }
            // Selecting a key here also raises SelectedIndexChanged, which refreshes the column
            // list.
            set { cmbFilterType.SelectedItem = value; }
        }

        public string SelectedFilterValue
        {
            get { return txtFilterValue.Text; }
            set { txtFilterValue.Text = value; }
        }

        /// <summary>
        /// Can name a property with no grid column; for example, "Holder Last Name" gives LastName.
        /// </summary>
        public List<string> SelectedFilterTypeConvertedToColumnNames { get; set; }

        public bool EditButtonEnabled
        {
            get { return btnEdit.Enabled; }
            set { btnEdit.Enabled = value; }
        }

        /// <summary>
        /// Shows the changed list and moves to the tag with the given serial, if any.
        /// </summary>
        public void UpdateCurrentEntityDetails(string uniqueCode)
        {
            // Rereads every item so edited values show; false keeps the existing column layout.
            bindingSource.ResetBindings(false);
            // Every list item must be a Tag, or Cast throws. If the serial sits at index 3,
            // Position becomes 3. If it is absent, for instance filtered out of the list, the
            // current row stays where it was.
            var _index = bindingSource.List.Cast<Tag>().ToList().FindIndex(t => t.Serial == uniqueCode);
            if (_index >= 0)
            {
                bindingSource.Position = _index;
            }
        }

        public void InitMainActivity()
        {
            // Binds the grid again to the same source the designer code already set.
            gridTagManagement.DataSource = bindingSource;
        }

        public void FocusSearchCriteria()
        {
            txtFilterValue.Focus();
        }
        #endregion IMainActivity

        public void SubmitSearch(object sender, EventArgs e)
        {
            SubmitSearchEvent?.Invoke(this, e);
        }

        #region Event Handlers
        private void cmbFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedFilterTypeConvertedToColumnNames = _filterTypes[cmbFilterType.Text];
        }

        private void txtFilterValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SubmitSearch(sender, e);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SubmitSearch(sender, e);
        }

        private void btnShowAll_Click(object sender, EventArgs e)
        {
            SubmitShowAllEvent?.Invoke(this, e);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddItem?.Invoke(this, e);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Guards an empty list, where Current is null, so Edit never raises EditItem without a
            // row.
            if (SelectedEntity != null)
            {
                EditItem?.Invoke(this, e);
            }
        }
        #endregion
    }
}
