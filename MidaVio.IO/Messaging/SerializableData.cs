/*
 * Empty abstract base type; its protected constructor allows construction only through subclasses.
 */
namespace MidaVio.IO.Messaging
{
    public abstract class SerializableData
    {
        protected SerializableData()
        {
        }
    }
}
