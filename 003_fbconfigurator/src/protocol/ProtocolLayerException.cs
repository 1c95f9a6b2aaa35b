/*
 * Defines a serializable exception for protocol-layer failures; its constructors pass everything
 * to System.Exception, and one of them appends a layer name to the message.
 */
using System;
using System.Linq;

namespace fb_configurator.protocol
{
    [Serializable()]
    public class ProtocolLayerException : System.Exception
    {
        public ProtocolLayerException() : base() { }
        public ProtocolLayerException(string message) : base(message) { }
        /// <summary>
        /// The layer name is only appended to the message text and not stored separately, so
        /// message "timeout" and layer "link" give "timeout in link".
        /// </summary>
        public ProtocolLayerException(string message, string layer) : base(message + " in " + layer) { }
        public ProtocolLayerException(string message, System.Exception inner) : base(message, inner) { }

        // Constructor needed for serialization when exception propagates from a remoting server to the client.
        protected ProtocolLayerException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
