using System.Drawing;

namespace MidaVio.WinForms.General
{
    public static class CommonConsts
    {
        /// <summary>
        /// The border colour of the flat buttons.
        /// </summary>
        public static readonly Color HSLSecondary = Color.FromArgb(0, 120, 140);
    }
}
