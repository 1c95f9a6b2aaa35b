/*
 * Converts any object to and from a byte array with DataContractSerializer, which writes the
 * object as XML into an in-memory stream. The pair are extension methods, and Deserialize only
 * reads back bytes made by Serialize for the same type T.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace ProfinetSlave {
    public static class ByteArraySerializer {
        public static Byte[] Serialize<T>(this T m) {
            using (var memoryStream = new MemoryStream()) {
                var formatter = new DataContractSerializer(typeof(T));
                formatter.WriteObject(memoryStream, m);
                return memoryStream.ToArray();
            }
        }

        public static T Deserialize<T>(this Byte[] byteArray) {
            using (var memoryStream = new MemoryStream(byteArray)) {
                var formatter = new DataContractSerializer(typeof(T));
                // ReadObject is given typeof(T), so the bytes must hold an object of that data
                // contract type.
                return (T)formatter.ReadObject(memoryStream);
            }
        }
    }
}
