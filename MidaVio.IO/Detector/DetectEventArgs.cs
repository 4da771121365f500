/*
 * Event data that pairs a detection type, connected or disconnected, with the TagInfo of the tag
 * concerned.
 */
using System;

namespace MidaVio.IO.Detector
{
    public class DetectEventArgs : EventArgs
    {
        public EnumDetectType DetectType { get; }
        public TagInfo TagInfo { get; }

        public DetectEventArgs(EnumDetectType detectType, TagInfo tagInfo)
        {
            DetectType = detectType;
            TagInfo = tagInfo;
        }
    }
}
