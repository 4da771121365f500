// Stand-in for Microsoft.SqlServer.Management.Controls.SortableBindingList<T> of the SQL Server Management
// Studio controls assembly, which no registry serves: a BindingList that sorts when a grid column header is clicked.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Microsoft.SqlServer.Management.Controls
{
    /// <summary>
    /// A BindingList that sorts in place by the chosen property's values and raises a Reset so a
    /// bound grid redraws.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        public SortableBindingList()
        {
        }

        public SortableBindingList(IList<T> list) : base(list.ToList())
        {
        }

        protected override bool SupportsSortingCore => true;

        protected override bool IsSortedCore => _isSorted;

        protected override PropertyDescriptor SortPropertyCore => _sortProperty;

        protected override ListSortDirection SortDirectionCore => _sortDirection;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(i => prop.GetValue(i)).ToList()
                : Items.OrderByDescending(i => prop.GetValue(i)).ToList();
            Items.Clear();
            sorted.ForEach(Items.Add);
            _sortProperty = prop;
            _sortDirection = direction;
            _isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _isSorted = false;
            _sortProperty = null;
        }
    }
}
