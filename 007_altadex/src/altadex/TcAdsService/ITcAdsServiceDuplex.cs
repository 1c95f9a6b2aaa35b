namespace altadex.TcAdsService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex", ConfigurationName="TcAdsService.ITcAdsServiceDuplex", CallbackContract=typeof(ITcAdsServiceDuplexCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ITcAdsServiceDuplex {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6Response" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6UnexpectedErrorFaul" +
            "tFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6AdsErrorFaultFault" +
            "", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6ArgumentErrorFau" +
            "ltFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write6AdsErrorErrorFaultF" +
            "ault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write6(string netId, int port, long indexGroup, long indexOffset, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7Response" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7AdsErrorErrorFaultF" +
            "ault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7AdsErrorFaultFault" +
            "", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write7UnexpectedErrorFaul" +
            "tFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write7(string netId, int port, int indexGroup, int indexOffset);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8Response" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8AdsErrorFaultFault" +
            "", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8UnexpectedErrorFaul" +
            "tFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write8AdsErrorErrorFaultF" +
            "ault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write8(string netId, int port, long indexGroup, long indexOffset);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl1Re" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl1Unexpecte" +
            "dErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl1AdsErrorFault" +
            "Fault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl1AdsErrorE" +
            "rrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void WriteControl1(string netId, int port, StateInfo stateInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl2Re" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl2AdsErrorFault" +
            "Fault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl2AdsErrorE" +
            "rrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl2Argume" +
            "ntErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/WriteControl2Unexpect" +
            "edErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void WriteControl2(string netId, int port, StateInfo stateInfo, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsNotificationEve" +
            "nt", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsNotificationEve" +
            "ntResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsNotif" +
            "icationEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAdsNotificationEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsNotificationError" +
            "Event", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsNotificationError" +
            "EventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsNotif" +
            "icationErrorEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAdsNotificationErrorEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsStateChangedEven" +
            "t", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsStateChangedEven" +
            "tResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsStateCh" +
            "angedEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAdsStateChangedEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsSymbolVersionChange" +
            "dEvent", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsSymbolVersionChange" +
            "dEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAdsSymbol" +
            "VersionChangedEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAdsSymbolVersionChangedEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAmsRouterNotificati" +
            "onEvent", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAmsRouterNotificati" +
            "onEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SubscribeAmsRout" +
            "erNotificationEventUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SubscribeAmsRouterNotificationEvent(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotification1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotif" +
            "ication1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotificati" +
            "on1ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotificati" +
            "on1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotification1AdsE" +
            "rrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotification1AdsE" +
            "rrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddDeviceNotification1(string netId, int port, string variableName, int length, AdsTransMode transMode, int cycleTime, int maxDelay, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotification2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotif" +
            "ication2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotificati" +
            "on2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotificati" +
            "on2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotification2AdsE" +
            "rrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotification2AdsE" +
            "rrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddDeviceNotification2(string netId, int port, int indexGroup, int indexOffset, int length, AdsTransMode transMode, int cycleTime, int maxDelay, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotification3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotif" +
            "ication3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotificati" +
            "on3UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotification3AdsE" +
            "rrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotification3AdsE" +
            "rrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddDeviceNotificati" +
            "on3ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddDeviceNotification3(string netId, int port, long indexGroup, long indexOffset, int length, AdsTransMode transMode, int cycleTime, int maxDelay, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceNotific" +
            "ation1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceNotific" +
            "ation1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification1ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddBufferedDeviceNotification1(string netId, int port, string variableName, int length, AdsTransMode transMode, int cycleTime, int maxDelay, int maxValues, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceNotific" +
            "ation2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceNotific" +
            "ation2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddBufferedDeviceNotification2(string netId, int port, int indexGroup, int indexOffset, int length, AdsTransMode transMode, int cycleTime, int maxDelay, int maxValues, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceNotific" +
            "ation3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceNotific" +
            "ation3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification3AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification3AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification3ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/AddBufferedDeviceN" +
            "otification3UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsTransMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AmsRouterState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ArgumentErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UnexpectedErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsNotificationClientNotFoundErrorFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsReservedIndexGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DeviceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdsVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Exception))]
        int AddBufferedDeviceNotification3(string netId, int port, long indexGroup, long indexOffset, int length, AdsTransMode transMode, int cycleTime, int maxDelay, int maxValues, object userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/DeleteDeviceNotification", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/DeleteDeviceNotif" +
            "icationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/DeleteDeviceNotifica" +
            "tionAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/DeleteDeviceNotification" +
            "AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/DeleteDeviceNotifica" +
            "tionUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void DeleteDeviceNotification(string netId, int port, int notificationHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTimeout", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTimeoutResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsNotificationClientNotFoundErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTimeoutAdsNotificati" +
            "onClientNotFoundErrorFaultFault", Name="AdsNotificationClientNotFoundErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTimeoutAdsErrorErr" +
            "orFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTimeoutAdsErrorFaul" +
            "tFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/GetTimeoutUnexpec" +
            "tedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        int GetTimeout(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTimeout", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTimeoutResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsNotificationClientNotFoundErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTimeoutAdsNotifi" +
            "cationClientNotFoundErrorFaultFault", Name="AdsNotificationClientNotFoundErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTimeoutUnexpecte" +
            "dErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTimeoutAdsErrorFaultFau" +
            "lt", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/SetTimeoutAdsErrorErrorF" +
            "aultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void SetTimeout(string netId, int port, int value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1UnexpectedError" +
            "FaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1ArgumentErrorFaul" +
            "tFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1AdsErrorErrorFault" +
            "Fault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read1(string netId, int port, string variableName, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2AdsErrorErrorFault" +
            "Fault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2ArgumentErrorFaul" +
            "tFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read2UnexpectedError" +
            "FaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read2(string netId, int port, int indexGroup, int indexOffset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3AdsErrorErrorFault" +
            "Fault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3ArgumentErrorFaul" +
            "tFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Read3UnexpectedError" +
            "FaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read3(string netId, int port, long indexGroup, long indexOffset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDeviceInfo", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDeviceInfoResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDeviceInfoAdsErrorE" +
            "rrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDeviceInfoAdsErrorF" +
            "aultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadDeviceInfoUnex" +
            "pectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        DeviceInfo ReadDeviceInfo(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadState", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadStateResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadStateAdsErrorError" +
            "FaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadStateUnexpec" +
            "tedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadStateAdsErrorFaultF" +
            "ault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        StateInfo ReadState(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite1Respons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite1AdsErrorError" +
            "FaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite1Unexpect" +
            "edErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite1Argument" +
            "ErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite1AdsErrorFaultF" +
            "ault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite1(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite2Respons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite2AdsErrorFaultF" +
            "ault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite2Argument" +
            "ErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite2Unexpect" +
            "edErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite2AdsErrorError" +
            "FaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite2(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite3Respons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite3Argument" +
            "ErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite3Unexpect" +
            "edErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite3AdsErrorError" +
            "FaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite3AdsErrorFaultF" +
            "ault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite3(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite4", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite4Respons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite4Argument" +
            "ErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite4AdsErrorFaultF" +
            "ault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite4Unexpect" +
            "edErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/ReadWrite4AdsErrorError" +
            "FaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite4(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1Response" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1ArgumentErrorFaul" +
            "tFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1Unexpected" +
            "ErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1AdsErrorError" +
            "FaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write1AdsErrorFault" +
            "Fault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write1(string netId, int port, string variableName, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2Response" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2Unexpected" +
            "ErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2ArgumentErrorF" +
            "aultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2AdsErrorErrorF" +
            "aultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write2AdsErrorFaultFaul" +
            "t", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write2(string netId, int port, int indexGroup, int indexOffset, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3Response" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3AdsErrorErrorF" +
            "aultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3ArgumentErrorF" +
            "aultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3Unexpected" +
            "ErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write3AdsErrorFaultFaul" +
            "t", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write3(string netId, int port, long indexGroup, long indexOffset, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4Response" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4AdsErrorFaultFaul" +
            "t", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4ArgumentErrorF" +
            "aultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4Unexpected" +
            "ErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write4AdsErrorErrorF" +
            "aultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write4(string netId, int port, string variableName, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5Response" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5Unexpected" +
            "ErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5AdsErrorFaultFaul" +
            "t", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5ArgumentErrorF" +
            "aultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/Write5AdsErrorErrorF" +
            "aultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write5(string netId, int port, int indexGroup, int indexOffset, byte[] buffer, int offset, int length);
    }
}
