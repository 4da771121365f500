/*
 * Wizard view contract exposing only a back event.
 */
using System;

namespace MidaVio.WinForms.ProvisionManagement
{
    public interface IProvisionTagWizardActivity
    {
        event EventHandler BackEvent;
    }
}
