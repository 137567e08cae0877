/*
 * Builds a Container holding one Message from the three command-line arguments, serializes it to
 * indented XML with DataContractSerializer and prints it. It then parses that same text back into
 * a Container and prints the body text, so the printed XML is exactly what gets read. Last, it
 * prints a serialized LogInfo; Write<T> does the serializing in both cases.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Zalsadex.Platform.Framework.CloudApi;

namespace Zalsadex.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With fewer than three arguments, the usage line goes to standard error and the exit
            // code is 1.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example <from> <to> <body text>");
                return 1;
            }

            var container = new Container
            {
                Message = new Message { From = args[0], To = args[1], BodyText = args[2], DateSent = DateTime.Now }
            };
            string xml = Write(container);
            Console.WriteLine(xml);

            var serializer = new DataContractSerializer(typeof(Container));
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                // ReadObject returns object, so the result is cast back to Container.
                var read = (Container)serializer.ReadObject(reader);
                Console.WriteLine(read.Message.BodyText);
            }

            Console.WriteLine(Write(new LogInfo("example", 0.25)));
            return 0;
        }

        private static string Write<T>(T value)
        {
            var text = new StringWriter();
            // Disposing the XmlWriter at the end of this block flushes it into the StringWriter,
            // which is why the text is read only afterwards.
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
            {
                new DataContractSerializer(typeof(T)).WriteObject(writer, value);
            }
            return text.ToString();
        }
    }
}
