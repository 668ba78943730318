/*
 * Converts objects to and from DataContract XML, either as indented text or as compact binary XML,
 * using files, streams, strings or byte arrays. The file overloads open or create a FileStream and
 * pass it to the matching stream overload. The byte-array overloads wrap the buffer in a reader or
 * MemoryStream. Each read returns an untyped object for the caller to cast, and returns null for a
 * missing file or a null buffer. The text and binary formats cannot be mixed: bytes from WriteBIN
 * must be read back with ReadBIN.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Threading.Tasks;

namespace SyneLin.Common
{
    public static class DataSerializer
    {
        public static object ReadXML(string fileName, Type t)
        {
            // A missing file gives null instead of an exception. FileShare.Read still lets other
            // readers open the file while this one is open.
            if (!File.Exists(fileName))
                return null;

            using FileStream fs = new(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            object result = ReadXML(fs, t);
            fs.Close();
            return result;
        }

        public static object ReadXML(Stream stream, Type t)
        {
            object result = null;
            try
            {
                // XmlDictionaryReaderQuotas.Max lifts the reader's size and depth limits, so large
                // payloads are not rejected.
                using var reader = XmlDictionaryReader.CreateTextReader(stream, XmlDictionaryReaderQuotas.Max);
                DataContractSerializer deserializer = new(t);
                // With verifyObjectName set to true, the root element must match the data contract
                // of t; a mismatch throws a SerializationException.
                result = deserializer.ReadObject(reader, true);
                reader.Close();
            }
            catch (Exception) { throw; }
            return result;
        }

        public static object ReadXML(byte[] buffer, Type t)
        {
            if (buffer == null)
                return null;
            object result = null;
            try
            {
                using var reader = XmlDictionaryReader.CreateTextReader(buffer, XmlDictionaryReaderQuotas.Max);
                DataContractSerializer deserializer = new(t);
                result = deserializer.ReadObject(reader, true);
                reader.Close();
            }
            catch (Exception) { throw; }
            return result;
        }

        public static void WriteXML(string fileName, object data, Type t)
        {
            using FileStream writer = new(fileName, FileMode.Create);
            WriteXML(writer, data, t);
            writer.Close();
        }

        public static async Task WriteXMLAsync(string fileName, object data, Type t)
        {
            using (FileStream writer = new(fileName, FileMode.Create))
            {
                await WriteXMLAsync(writer, data, t);
                writer.Close();
            }
        }

        public static void WriteXML(Stream stream, object data, Type t)
        {
            // Tab indentation and no XML declaration, so the output is a bare, readable element
            // tree.
            XmlWriterSettings ws = new()
            {
                Indent = true,
                IndentChars = "\t",
                OmitXmlDeclaration = true
            };

            using XmlWriter xr = XmlWriter.Create(stream, ws);
            // Disposing the XmlWriter at the end of the method flushes it. CloseOutput defaults to
            // false, so the stream stays open, which WriteToXmlString depends on.
            DataContractSerializer serializer = new(t);
            serializer.WriteObject(xr, data);
        }

        public static async Task WriteXMLAsync(Stream stream, object data, Type t)
        {
            // Async = true is required for FlushAsync. WriteObject still fills the writer
            // synchronously, and only the final flush is awaited.
            XmlWriterSettings ws = new()
            {
                Indent = true,
                IndentChars = "\t",
                OmitXmlDeclaration = true,
                Async = true
            };

            using XmlWriter xr = XmlWriter.Create(stream, ws);
            DataContractSerializer serializer = new(t);
            serializer.WriteObject(xr, data);
            await xr.FlushAsync();
        }

        public static object ReadXMLString(string xmlString, Type t)
        {
            object result = null;
            try
            {
                using XmlReader xr = XmlReader.Create(new StringReader(xmlString));
                DataContractSerializer serializer = new(t);
                result = serializer.ReadObject(xr, true);
                xr.Close();
            }
            catch (Exception) { throw; }
            return result;
        }


        public static string WriteToXmlString(object data)
        {
            using MemoryStream ms = new();
            // Serializes with the runtime type of data, so data must be non-null.
            WriteXML(ms, data, data.GetType());
            // Rewinds the stream to the start, because after writing the position sits at the end
            // and ReadToEnd would return nothing.
            ms.Position = 0;
            StreamReader reader = new(ms);
            return reader.ReadToEnd();
        }


        public static object ReadBIN(string fileName, Type t)
        {
            if (!File.Exists(fileName))
                return null;

            using FileStream fileStream = new(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            object result = ReadBIN(fileStream, t);
            fileStream.Close();

            return result;
        }

        public static object ReadBIN(Stream stream, Type t)
        {
            object result = null;
            try
            {
                using XmlDictionaryReader xr = XmlDictionaryReader.CreateBinaryReader(stream,
                                                     XmlDictionaryReaderQuotas.Max);
                DataContractSerializer deserializer = new(t);
                result = deserializer.ReadObject(xr, true);
                xr.Close();
            }
            catch (Exception) { throw; }

            return result;
        }

        public static void WriteBIN(string fileName, object data, Type t)
        {
            using FileStream fs = new(fileName, FileMode.Create);
            WriteBIN(fs, data, t);
            fs.Close();
        }

        public static void WriteBIN(Stream stream, object data, Type t)
        {
            try
            {
                XmlDictionaryWriter binWriter = XmlDictionaryWriter.CreateBinaryWriter(stream);
                DataContractSerializer serializer = new(t);
                serializer.WriteObject(binWriter, data);
                // The binary writer buffers nodes, so Flush is needed to push them into the
                // stream. The writer is not disposed, which leaves the stream open for the caller.
                binWriter.Flush();
            }
            catch (Exception) { throw; }
        }

        public static byte[] WriteBIN(object data, Type t)
        {
            using MemoryStream mem = new();
            WriteBIN(mem, data, t);
            // Shrinks the capacity to the written length so GetBuffer returns exactly the written
            // bytes. For example, 37 bytes written into a 256-byte buffer would otherwise come
            // back as 256 bytes with trailing zeros.
            mem.Capacity = (int)mem.Length;
            return mem.GetBuffer();
        }

        public static object ReadBIN(byte[] data, Type t)
        {
            if (data == null)
                return null;

            using MemoryStream mem = new(data);
            return ReadBIN(mem, t);
        }
    }
}
