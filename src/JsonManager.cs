/*
 * Converts a DeviceInfo to and from a JSON file with DataContractJsonSerializer, passing through
 * an in-memory stream and UTF-8 text, so a file written by Save can be read back by ReadJsonFile.
 */
using System.IO;
using System.Text;
using System.Runtime.Serialization.Json;


namespace WiFiModuleProtocolTester
{
    public class JsonManager
    {
        public static void Save(DeviceInfo info, string filePath)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DeviceInfo));
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, info);
                // File.WriteAllText with no encoding argument writes UTF-8 without a byte-order
                // mark.
                File.WriteAllText(filePath, Encoding.UTF8.GetString(ms.ToArray()));
            }
        }

        public static DeviceInfo ReadJsonFile(string filePath)
        {
            // File.ReadAllText strips any byte-order mark, so the serializer gets only the JSON
            // bytes.
            byte[] bytes = Encoding.UTF8.GetBytes(File.ReadAllText(filePath));

            // json序列化。            
            DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(DeviceInfo));
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return (DeviceInfo)js.ReadObject(ms);
            }
        }
    }
}
