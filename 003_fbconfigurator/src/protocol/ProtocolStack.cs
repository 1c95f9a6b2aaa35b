namespace fb_configurator.protocol
{
    /// <summary>
    /// Keeps the chain of protocol layers: transmit enters at the top layer, receive at the bottom
    /// layer; the layers link themselves to their neighbours.
    /// </summary>
    public class ProtocolStack
    {
        public enum Placement { TOP, ABOVE, BELOW }

        ProtocolLayer m_topLayer;
        ProtocolLayer m_bottomLayer;

        /// <summary>
        /// TOP puts the layer above the current top (reference is ignored); ABOVE/BELOW put it
        /// directly above or below the reference layer.
        /// </summary>
        public void AddLayer(ProtocolLayer layer, Placement placement, ProtocolLayer reference)
        {
            ProtocolLayer upper = null, lower = null;
            if (Placement.TOP == placement) { lower = m_topLayer; }
            else if (Placement.ABOVE == placement) { lower = reference; upper = reference.GetUpperLayer(); }
            else { upper = reference; lower = reference.GetLowerLayer(); }

            layer.SetUpperLayer(upper);
            layer.SetLowerLayer(lower);
            if (null != upper) upper.SetLowerLayer(layer); else m_topLayer = layer;
            if (null != lower) lower.SetUpperLayer(layer); else m_bottomLayer = layer;
        }

        public void RemoveLayer(ProtocolLayer layer)
        {
            ProtocolLayer upper = layer.GetUpperLayer(), lower = layer.GetLowerLayer();
            if (null != upper) upper.SetLowerLayer(lower); else if (m_topLayer == layer) m_topLayer = lower;
            if (null != lower) lower.SetUpperLayer(upper); else if (m_bottomLayer == layer) m_bottomLayer = upper;
            layer.SetUpperLayer(null);
            layer.SetLowerLayer(null);
        }

        public virtual void HandleTransmit(ProtocolPacket packet)
        {
            if (null != m_topLayer) m_topLayer.Transmit(packet);
        }

        public virtual void HandleReceive(ProtocolPacket packet)
        {
            if (null != m_bottomLayer) m_bottomLayer.HandleReceive(packet);
        }
    }
}
