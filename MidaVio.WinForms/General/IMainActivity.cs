/*
 * Main list view contract: edit, add and search events, the selected item, list data, filter type,
 * value and column names, plus calls to update details by unique code, initialise, and focus
 * search.
 */
using System;
using System.Collections.Generic;

namespace MidaVio.WinForms.General
{
    public interface IMainActivity
    {
        event EventHandler EditItem;
        event EventHandler AddItem;
        event EventHandler SubmitSearchEvent;

        object SelectedEntity { get; }
        object ListData { get; set; }

        string SelectedFilterType { get; set; }
        string SelectedFilterValue { get; set; }

        List<string> SelectedFilterTypeConvertedToColumnNames { get; set; }

        void UpdateCurrentEntityDetails(string uniqueCode);
        void InitMainActivity();

        void FocusSearchCriteria();
    }
}
