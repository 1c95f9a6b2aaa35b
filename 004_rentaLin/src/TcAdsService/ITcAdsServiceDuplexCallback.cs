#pragma warning disable 1591

namespace rentaLin.TcAdsService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ITcAdsServiceDuplexCallback {

        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/A" +
            "dsNotification")]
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
        void AdsNotification(string netId, int port, byte[] buffer, int length, int notificationHandle, int offset, long timeStamp, object userData);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/A" +
            "dsNotificationError")]
        void AdsNotificationError(string netId, int port, System.Exception error);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/A" +
            "dsStateChanged")]
        void AdsStateChanged(string netId, int port, altadex.TcAdsService.StateInfo state);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/A" +
            "dsSymbolVersionChanged")]
        void AdsSymbolVersionChanged(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/A" +
            "msRouterNotification")]
        void AmsRouterNotification(string netId, int port, altadex.TcAdsService.AmsRouterState state);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceDuplex/ITcAdsServiceDuplex/H" +
            "eartBeat")]
        void HeartBeat();
    }
}

#pragma warning restore 1591
