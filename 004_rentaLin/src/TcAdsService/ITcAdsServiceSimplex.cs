namespace rentaLin.TcAdsService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex", ConfigurationName="TcAdsService.ITcAdsServiceSimplex", SessionMode=System.ServiceModel.SessionMode.NotAllowed)]
    public interface ITcAdsServiceSimplex {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "1ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read1(string netId, int port, string variableName, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read2(string netId, int port, int indexGroup, int indexOffset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "3ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "3AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "3AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "3UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read3(string netId, int port, long indexGroup, long indexOffset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "DeviceInfo", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "DeviceInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "DeviceInfoAdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "DeviceInfoUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "DeviceInfoAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        altadex.TcAdsService.DeviceInfo ReadDeviceInfo(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "State", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "StateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "StateAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "StateAdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "StateUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        altadex.TcAdsService.StateInfo ReadState(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write1ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite1(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite2(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write3AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write3ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write3UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write3AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite3(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write4", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write4Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write4ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write4UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write4AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read" +
            "Write4AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite4(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write1(string netId, int port, string variableName, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write2(string netId, int port, int indexGroup, int indexOffset, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write3(string netId, int port, long indexGroup, long indexOffset, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write4(string netId, int port, string variableName, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write5(string netId, int port, int indexGroup, int indexOffset, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write6(string netId, int port, long indexGroup, long indexOffset, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write7(string netId, int port, int indexGroup, int indexOffset);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write8(string netId, int port, long indexGroup, long indexOffset);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void WriteControl1(string netId, int port, altadex.TcAdsService.StateInfo stateInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteC" +
            "ontrol2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void WriteControl2(string netId, int port, altadex.TcAdsService.StateInfo stateInfo, byte[] buffer, int offset, int length);
    }
}
