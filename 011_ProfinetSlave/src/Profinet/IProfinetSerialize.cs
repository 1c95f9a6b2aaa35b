using System.IO;

namespace Profinet {
    /// <summary>
    /// Mirrors IProfinetDeserialize; both return the Record Data Length value.
    /// </summary>
    public interface IProfinetSerialize {
        /// <summary>
        /// Serialize object to stream
        /// </summary>
        /// <param name="buffer">Output stream</param>
        /// <returns>Size of Record Data Length propety value</returns>
        int Serialize(Stream buffer);
    }
}
