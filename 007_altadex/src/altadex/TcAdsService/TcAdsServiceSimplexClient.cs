namespace altadex.TcAdsService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TcAdsServiceSimplexClient : System.ServiceModel.ClientBase<ITcAdsServiceSimplex>, ITcAdsServiceSimplex {
        
        public TcAdsServiceSimplexClient() {
        }
        
        public TcAdsServiceSimplexClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TcAdsServiceSimplexClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TcAdsServiceSimplexClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TcAdsServiceSimplexClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] Read1(string netId, int port, string variableName, int length) {
            return base.Channel.Read1(netId, port, variableName, length);
        }
        
        public byte[] Read2(string netId, int port, int indexGroup, int indexOffset, int length) {
            return base.Channel.Read2(netId, port, indexGroup, indexOffset, length);
        }
        
        public byte[] Read3(string netId, int port, long indexGroup, long indexOffset, int length) {
            return base.Channel.Read3(netId, port, indexGroup, indexOffset, length);
        }
        
        public altadex.TcAdsService.DeviceInfo ReadDeviceInfo(string netId, int port) {
            return base.Channel.ReadDeviceInfo(netId, port);
        }
        
        public altadex.TcAdsService.StateInfo ReadState(string netId, int port) {
            return base.Channel.ReadState(netId, port);
        }
        
        public byte[] ReadWrite1(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer) {
            return base.Channel.ReadWrite1(netId, port, indexGroup, indexOffset, rdLength, wrbuffer);
        }
        
        public byte[] ReadWrite2(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer) {
            return base.Channel.ReadWrite2(netId, port, indexGroup, indexOffset, rdLength, wrbuffer);
        }
        
        public byte[] ReadWrite3(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength) {
            return base.Channel.ReadWrite3(netId, port, indexGroup, indexOffset, rdLength, wrbuffer, wrOffset, wrLength);
        }
        
        public byte[] ReadWrite4(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength) {
            return base.Channel.ReadWrite4(netId, port, indexGroup, indexOffset, rdLength, wrbuffer, wrOffset, wrLength);
        }
        
        public void Write1(string netId, int port, string variableName, byte[] buffer) {
            base.Channel.Write1(netId, port, variableName, buffer);
        }
        
        public void Write2(string netId, int port, int indexGroup, int indexOffset, byte[] buffer) {
            base.Channel.Write2(netId, port, indexGroup, indexOffset, buffer);
        }
        
        public void Write3(string netId, int port, long indexGroup, long indexOffset, byte[] buffer) {
            base.Channel.Write3(netId, port, indexGroup, indexOffset, buffer);
        }
        
        public void Write4(string netId, int port, string variableName, byte[] buffer, int offset, int length) {
            base.Channel.Write4(netId, port, variableName, buffer, offset, length);
        }
        
        public void Write5(string netId, int port, int indexGroup, int indexOffset, byte[] buffer, int offset, int length) {
            base.Channel.Write5(netId, port, indexGroup, indexOffset, buffer, offset, length);
        }
        
        public void Write6(string netId, int port, long indexGroup, long indexOffset, byte[] buffer, int offset, int length) {
            base.Channel.Write6(netId, port, indexGroup, indexOffset, buffer, offset, length);
        }
        
        public void Write7(string netId, int port, int indexGroup, int indexOffset) {
            base.Channel.Write7(netId, port, indexGroup, indexOffset);
        }
        
        public void Write8(string netId, int port, long indexGroup, long indexOffset) {
            base.Channel.Write8(netId, port, indexGroup, indexOffset);
        }
        
        public void WriteControl1(string netId, int port, altadex.TcAdsService.StateInfo stateInfo) {
            base.Channel.WriteControl1(netId, port, stateInfo);
        }
        
        public void WriteControl2(string netId, int port, altadex.TcAdsService.StateInfo stateInfo, byte[] buffer, int offset, int length) {
            base.Channel.WriteControl2(netId, port, stateInfo, buffer, offset, length);
        }
    }
}
