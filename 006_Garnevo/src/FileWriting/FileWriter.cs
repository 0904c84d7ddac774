/*
 * Two static methods that each take a target path and an explicit Encoding, one with plain
 * contents and one with a template and model.
 */
using System.Text;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace FileWriting
{
    internal static class FileWriter
    {
        public static void WriteAllText(string path, string contents, System.Text.Encoding encoding)
        {
        }

        public static void WriteTemplate(string path, string template, object model, System.Text.Encoding encoding)
        {
        }
    }
}
