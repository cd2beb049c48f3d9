/*
 * Deep-copies an object graph by serializing it to memory and reading it back.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace MathEngine
{
    public static class ObjectExtensions
    {
        public static object DeepClone(this object o)
        {
            BinaryFormatter formatter = new BinaryFormatter();

            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, o);
                // Rewinds the stream so Deserialize reads the bytes just written.
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }
    }
}
