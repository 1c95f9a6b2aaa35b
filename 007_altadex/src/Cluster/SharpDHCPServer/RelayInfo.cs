using System.Linq;

namespace Cluster.SharpDHCPServer
{
    /// <summary>
    /// https://tools.ietf.org/html/rfc3046 (Relay Agent Information Option)
    /// 
    /// As from the RFC: "...the circuit ID is a sequence of bytes of indefinite length, and is
    ///  guaranteed to be unique. The cable operator or explorer installer
    ///  programs it into the MCNS. With the ARRIS C1-38 CMTS1, the circuit ID
    ///  is a fixed length of eight bytes, and contains board-slot-port, so
    ///  that the DHCP server can locate the pool more quickly."
    /// </summary>
    public struct RelayInfo
    {
        /// <summary>
        /// Both fields are arrays, so copying this struct copies only the references and the copies
        /// share their bytes. Either may be null when the option was not sent. The circuit ID has
        /// no fixed length.
        /// </summary>
        public byte[] AgentCircuitID;
        public byte[] AgentRemoteID;
    }
}
