/*
 * Copies any object by writing it as XML into a memory stream and reading a fresh instance back
 * out.
 */
using System.Xml.Serialization;
using System.IO;
namespace LightbarSetting.Common
{
    public static class ObjectExtensions
    {
        public static T DeepClone<T>(this T obj)
        {
            using (var ms = new MemoryStream())
            {
                var xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(ms, obj);
                // Rewinds the stream, because reading from its end would find no XML to
                // deserialize.
                ms.Position = 0;
                return (T)xmlSerializer.Deserialize(ms);
            }
        }
    }
}
