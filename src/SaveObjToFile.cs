/*
 * Serializes any object of type T to an XML file and reads one back. Each call builds a new
 * XmlSerializer for T, and the stream is closed when its using block ends.
 */
using System.IO;
using System.Xml.Serialization;

namespace Absolut
{
    /// <summary>
    /// Writes an object to an XML file and reads it back with XmlSerializer.
    /// </summary>
    public static class SaveObjToFile
    {
        public static void WriteToXmlFile<T>(string filePath, T objectToWrite, bool append)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // With append true the new XML goes after any existing content in the file; with false
            // the file is overwritten.
            using (TextWriter writer = new StreamWriter(filePath, append))
            {
                serializer.Serialize(writer, objectToWrite);
            }
        }

        public static T ReadFromXmlFile<T>(string filePath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (TextReader reader = new StreamReader(filePath))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
