/*
 * Static helpers that give buttons a flat style with a CommonConsts.HSLSecondary border, either
 * for a given list or for every button in a control tree.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MidaVio.WinForms.General
{
    public class ControlHelper
    {
        public ControlHelper()
        {
        }

        /// <summary>
        /// Styles only the listed buttons, not any controls inside them.
        /// </summary>
        public static void UpdateButtonsAppearance(List<Button> buttons)
        {
            buttons.ForEach(b =>
            {
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderColor = CommonConsts.HSLSecondary;

            });
        }

        public static void SetFlatStyle(Control parent)
        {
            Button b = parent as Button;

            // A button ends the walk, so controls nested inside one are never visited.
            if (b != null)
            {
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderColor = CommonConsts.HSLSecondary;
                return;
            }


            if (parent.HasChildren)
            {
                parent.Controls.Cast<Control>().ToList().ForEach(c =>
                {
                    SetFlatStyle(c);
                });
            }
        }
    }
}
