/*
 * Immutable pair of a tag's id and its serial port; ToString renders them as "TagId: id, PortName:
 * port".
 */
namespace MidaVio.IO.Detector
{
    public class TagInfo
    {
        public string TagId { get; }
        public string PortName { get; }

        public TagInfo(string tagId, string portName)
        {
            this.TagId = tagId;
            this.PortName = portName;
        }

        public override string ToString()
        {
            return "TagId: " + TagId + ", PortName: " + PortName;
        }
    }
}
