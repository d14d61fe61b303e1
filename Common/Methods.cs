using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Common
{
    /// <summary>
    /// Helpers shared by every part of the program: running work on the UI thread, XML, data
    /// contract and binary (de)serialization, GZip decompression and phone number display.
    /// </summary>
    public static class Methods
    {
        #region Threading

        /// <summary>
        /// Runs the method on the thread that owns the control and waits for it to finish. With no
        /// control, or when the caller is already on that thread, the method runs directly.
        /// </summary>
        public static void InvokeMethod(MethodInvoker method, Control control)
        {
            if (control != null && !control.IsDisposed && control.IsHandleCreated && control.InvokeRequired)
            {
                control.Invoke(method);
            }
            else
            {
                method();
            }
        }

        #endregion

        #region XML

        public static string SerializeObjectToXML(object objectToSerialize)
        {
            XmlSerializer serializer = new XmlSerializer(objectToSerialize.GetType());

            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, objectToSerialize);
                return writer.ToString();
            }
        }

        public static T DeserializeXMLToObject<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

            using (StringReader reader = new StringReader(xml))
            using (XmlReader xmlReader = XmlReader.Create(reader, settings))
            {
                return (T)serializer.Deserialize(xmlReader);
            }
        }

        #endregion

        #region Byte Arrays

        /// <summary>
        /// Reads an object written with the binary formatter, such as the saved parameter lists of
        /// reports. Null or empty data gives null.
        /// </summary>
        public static object DeserializeByteArrayToObject(byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;

            using (MemoryStream stream = new MemoryStream(data))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes the object as data contract XML (UTF-8), the form DeserializeDataContractByteArrayToObject reads.
        /// </summary>
        public static byte[] SerializeDataContractObjectToByteArray(object objectToSerialize)
        {
            DataContractSerializer serializer = new DataContractSerializer(objectToSerialize.GetType());

            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, objectToSerialize);
                return stream.ToArray();
            }
        }

        public static object DeserializeDataContractByteArrayToObject(Type type, byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;

            DataContractSerializer serializer = new DataContractSerializer(type);

            using (MemoryStream stream = new MemoryStream(data))
            {
                return serializer.ReadObject(stream);
            }
        }

        /// <summary>
        /// Unpacks GZip data, as stored with report actions. Null gives null.
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            if (data == null)
                return null;

            using (MemoryStream input = new MemoryStream(data))
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                zip.CopyTo(output);
                return output.ToArray();
            }
        }

        #endregion

        #region Formatting

        /// <summary>
        /// Shows the number part of a phone number or SMS address in the (555) 123-4567 form. A
        /// leading country code 1 is dropped. Text that does not hold ten digits comes back as it
        /// was.
        /// </summary>
        public static string MaskPhoneNumber(string phoneNumber)
        {
            if (string.IsNullOrEmpty(phoneNumber))
                return phoneNumber;

            string number = phoneNumber.Split('@')[0];
            string digits = new string(number.Where(char.IsDigit).ToArray());

            if (digits.Length == 11 && digits[0] == '1')
                digits = digits.Substring(1);

            if (digits.Length != 10)
                return phoneNumber;

            return string.Format("({0}) {1}-{2}", digits.Substring(0, 3), digits.Substring(3, 3), digits.Substring(6));
        }

        #endregion
    }
}
