namespace altadex.TcAdsService {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TcAdsServiceDuplexClient : System.ServiceModel.DuplexClientBase<ITcAdsServiceDuplex>, ITcAdsServiceDuplex {
        
        public TcAdsServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public TcAdsServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public TcAdsServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public TcAdsServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public TcAdsServiceDuplexClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public void SubscribeAdsNotificationEvent(string netId, int port) {
            base.Channel.SubscribeAdsNotificationEvent(netId, port);
        }
        
        public void SubscribeAdsNotificationErrorEvent(string netId, int port) {
            base.Channel.SubscribeAdsNotificationErrorEvent(netId, port);
        }
        
        public void SubscribeAdsStateChangedEvent(string netId, int port) {
            base.Channel.SubscribeAdsStateChangedEvent(netId, port);
        }
        
        public void SubscribeAdsSymbolVersionChangedEvent(string netId, int port) {
            base.Channel.SubscribeAdsSymbolVersionChangedEvent(netId, port);
        }
        
        public void SubscribeAmsRouterNotificationEvent(string netId, int port) {
            base.Channel.SubscribeAmsRouterNotificationEvent(netId, port);
        }
        
        public int AddDeviceNotification1(string netId, int port, string variableName, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, object userData) {
            return base.Channel.AddDeviceNotification1(netId, port, variableName, length, transMode, cycleTime, maxDelay, userData);
        }
        
        public int AddDeviceNotification2(string netId, int port, int indexGroup, int indexOffset, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, object userData) {
            return base.Channel.AddDeviceNotification2(netId, port, indexGroup, indexOffset, length, transMode, cycleTime, maxDelay, userData);
        }
        
        public int AddDeviceNotification3(string netId, int port, long indexGroup, long indexOffset, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, object userData) {
            return base.Channel.AddDeviceNotification3(netId, port, indexGroup, indexOffset, length, transMode, cycleTime, maxDelay, userData);
        }
        
        public int AddBufferedDeviceNotification1(string netId, int port, string variableName, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, int maxValues, object userData) {
            return base.Channel.AddBufferedDeviceNotification1(netId, port, variableName, length, transMode, cycleTime, maxDelay, maxValues, userData);
        }
        
        public int AddBufferedDeviceNotification2(string netId, int port, int indexGroup, int indexOffset, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, int maxValues, object userData) {
            return base.Channel.AddBufferedDeviceNotification2(netId, port, indexGroup, indexOffset, length, transMode, cycleTime, maxDelay, maxValues, userData);
        }
        
        public int AddBufferedDeviceNotification3(string netId, int port, long indexGroup, long indexOffset, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, int maxValues, object userData) {
            return base.Channel.AddBufferedDeviceNotification3(netId, port, indexGroup, indexOffset, length, transMode, cycleTime, maxDelay, maxValues, userData);
        }
        
        public void DeleteDeviceNotification(string netId, int port, int notificationHandle) {
            base.Channel.DeleteDeviceNotification(netId, port, notificationHandle);
        }
        
        public int GetTimeout(string netId, int port) {
            return base.Channel.GetTimeout(netId, port);
        }
        
        public void SetTimeout(string netId, int port, int value) {
            base.Channel.SetTimeout(netId, port, value);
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
