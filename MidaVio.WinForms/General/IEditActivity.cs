/*
 * Edit view contract: validation event, validity flag, write-only form name.
 */
using System;

namespace MidaVio.WinForms.General
{
    public interface IEditActivity
    {
        event EventHandler ValidateActivity;

        bool IsValidData { get; set; }
        string FormName { set; }
    }
}
