namespace MidaVio.Config
{
    internal static class NativeMethods
    {
        /// <summary>
        /// The message that asks the running window to show itself (WM_APP + 1).
        /// </summary>
        public const int WM_SHOWME = 0x8001;
    }
}
