using System.Windows.Forms;

namespace MidaVio.Config
{
    internal static class ControlExtensions
    {
        /// <summary>
        /// Runs the code on the control's own thread, waiting for it when called from another.
        /// </summary>
        public static void UIThread(this Control control, MethodInvoker code)
        {
            if (control.InvokeRequired)
                control.Invoke(code);
            else
                code();
        }
    }
}
