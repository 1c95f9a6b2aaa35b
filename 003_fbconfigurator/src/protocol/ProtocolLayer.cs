/*
 * Abstract link in a stack of protocol layers: each layer holds its lower and upper neighbour,
 * sends packets down through Transmit and passes them up through HandleReceive.
 */
namespace fb_configurator.protocol
{
    public abstract class ProtocolLayer
    {
        /// <summary>
        /// Both links start null and are set by the caller; the layers shown check for null before
        /// forwarding.
        /// </summary>
        ProtocolLayer m_Lower_Layer;
        ProtocolLayer m_Upper_Layer;

        public abstract void Transmit(ProtocolPacket packet);

        public abstract void HandleReceive(ProtocolPacket packet);

        public ProtocolLayer()
        {
            m_Lower_Layer = null;
            m_Upper_Layer = null;
        }

        public void SetUpperLayer(ProtocolLayer layer)
        {
            m_Upper_Layer = layer;
        }

        public void SetLowerLayer(ProtocolLayer layer)
        {
            m_Lower_Layer = layer;
        }

        public ProtocolLayer GetUpperLayer()
        {
            return m_Upper_Layer;
        }

        public ProtocolLayer GetLowerLayer()
        {
            return m_Lower_Layer;
        }
    }
}
