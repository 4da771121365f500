/*
 * Carries one text notification for TestHandler's ProgressEventHandler event.
 */
using System;

namespace MidaVio.IO.Test
{
    public sealed class ProgressEventArgs : EventArgs
    {
        public string Notification { get; }

        public ProgressEventArgs(string notification)
        {
            Notification = notification;
        }
    }
}
