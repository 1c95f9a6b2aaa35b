using System.IO;

namespace Profinet {
    /// <summary>
    /// Mirrors IProfinetSerialize; both return the Record Data Length value.
    /// </summary>
    public interface IProfinetDeserialize {
        /// <summary>
        /// Deserialize stream into object
        /// </summary>
        /// <param name="buffer">Source stream</param>
        /// <returns>Size of Record Data Length propety value</returns>
        int Deserialize(Stream buffer);
    }
}
