namespace rentaLin.TcAdsService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex", ConfigurationName="TcAdsService.ITcAdsServiceDuplex", CallbackContract=typeof(ITcAdsServiceDuplexCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ITcAdsServiceDuplex {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsNotificationEvent", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsNotificationEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsNotificationEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAdsNotificationEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsNotificationErrorEvent", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsNotificationErrorEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsNotificationErrorEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAdsNotificationErrorEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsStateChangedEvent", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsStateChangedEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsStateChangedEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAdsStateChangedEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsSymbolVersionChangedEvent", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsSymbolVersionChangedEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAdsSymbolVersionChangedEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAdsSymbolVersionChangedEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAmsRouterNotificationEvent", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAmsRouterNotificationEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Subscr" +
            "ibeAmsRouterNotificationEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAmsRouterNotificationEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification1ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddDeviceNotification1(string netId, int port, string variableName, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddDeviceNotification2(string netId, int port, int indexGroup, int indexOffset, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification3UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification3AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification3AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDev" +
            "iceNotification3ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddDeviceNotification3(string netId, int port, long indexGroup, long indexOffset, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification1ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddBufferedDeviceNotification1(string netId, int port, string variableName, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, int maxValues, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddBufferedDeviceNotification2(string netId, int port, int indexGroup, int indexOffset, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, int maxValues, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification3AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification3AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification3ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBuf" +
            "feredDeviceNotification3UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(altadex.TcAdsService.AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddBufferedDeviceNotification3(string netId, int port, long indexGroup, long indexOffset, int length, altadex.TcAdsService.AdsTransMode transMode, int cycleTime, int maxDelay, int maxValues, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Delete" +
            "DeviceNotification", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Delete" +
            "DeviceNotificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Delete" +
            "DeviceNotificationAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Delete" +
            "DeviceNotificationAdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Delete" +
            "DeviceNotificationUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void DeleteDeviceNotification(string netId, int port, int notificationHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTime" +
            "out", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTime" +
            "outResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsNotificationClientNotFoundErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTime" +
            "outAdsNotificationClientNotFoundErrorFaultFault", Name="AdsNotificationClientNotFoundErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTime" +
            "outAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTime" +
            "outAdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTime" +
            "outUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        int GetTimeout(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTime" +
            "out", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTime" +
            "outResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsNotificationClientNotFoundErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTime" +
            "outAdsNotificationClientNotFoundErrorFaultFault", Name="AdsNotificationClientNotFoundErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTime" +
            "outUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTime" +
            "outAdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTime" +
            "outAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SetTimeout(string netId, int port, int value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1" +
            "ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read1(string netId, int port, string variableName, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2" +
            "ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read2(string netId, int port, int indexGroup, int indexOffset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3" +
            "ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read3(string netId, int port, long indexGroup, long indexOffset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDev" +
            "iceInfo", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDev" +
            "iceInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDev" +
            "iceInfoAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDev" +
            "iceInfoAdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDev" +
            "iceInfoUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        altadex.TcAdsService.DeviceInfo ReadDeviceInfo(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadSta" +
            "te", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadSta" +
            "teResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadSta" +
            "teAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadSta" +
            "teUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadSta" +
            "teAdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        altadex.TcAdsService.StateInfo ReadState(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te1ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite1(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite2(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te3ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te3UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te3AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te3AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite3(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te4", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te4Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te4ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te4AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te4UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWri" +
            "te4AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite4(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1" +
            "ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write1(string netId, int port, string variableName, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2" +
            "ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write2(string netId, int port, int indexGroup, int indexOffset, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3" +
            "ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write3(string netId, int port, long indexGroup, long indexOffset, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4" +
            "ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write4(string netId, int port, string variableName, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5" +
            "ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write5(string netId, int port, int indexGroup, int indexOffset, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6" +
            "ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write6(string netId, int port, long indexGroup, long indexOffset, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write7(string netId, int port, int indexGroup, int indexOffset);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8" +
            "UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8" +
            "AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write8(string netId, int port, long indexGroup, long indexOffset);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void WriteControl1(string netId, int port, altadex.TcAdsService.StateInfo stateInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write" +
            "Control2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void WriteControl2(string netId, int port, altadex.TcAdsService.StateInfo stateInfo, byte[] buffer, int offset, int length);
    }
}
