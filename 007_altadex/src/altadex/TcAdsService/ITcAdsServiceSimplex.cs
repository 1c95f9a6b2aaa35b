namespace altadex.TcAdsService {
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex", ConfigurationName="TcAdsService.ITcAdsServiceSimplex", SessionMode=System.ServiceModel.SessionMode.NotAllowed)]
    public interface ITcAdsServiceSimplex {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read1Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read1Arg" +
            "umentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read1Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read1Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read1AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read1(string netId, int port, string variableName, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read2Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read2Arg" +
            "umentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read2Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read2AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read2Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read2(string netId, int port, int indexGroup, int indexOffset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read3Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read3Arg" +
            "umentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read3Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read3AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Read3Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] Read3(string netId, int port, long indexGroup, long indexOffset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadDevi" +
            "ceInfo", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadDevi" +
            "ceInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadDevi" +
            "ceInfoAdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadDevi" +
            "ceInfoUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadDevi" +
            "ceInfoAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        altadex.TcAdsService.DeviceInfo ReadDeviceInfo(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadStat" +
            "e", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadStat" +
            "eResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadStat" +
            "eAdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadStat" +
            "eAdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadStat" +
            "eUnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        altadex.TcAdsService.StateInfo ReadState(string netId, int port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e1ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite1(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite2(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e3AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e3ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e3UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e3AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite3(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e4", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e4Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e4ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e4UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e4AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/ReadWrit" +
            "e4AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        byte[] ReadWrite4(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write1Arg" +
            "umentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write1(string netId, int port, string variableName, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write2Arg" +
            "umentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write2(string netId, int port, int indexGroup, int indexOffset, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3Arg" +
            "umentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write3Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write3(string netId, int port, long indexGroup, long indexOffset, byte[] buffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4Arg" +
            "umentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write4Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write4(string netId, int port, string variableName, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5Arg" +
            "umentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write5AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write5(string netId, int port, int indexGroup, int indexOffset, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write6Arg" +
            "umentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write6(string netId, int port, long indexGroup, long indexOffset, byte[] buffer, int offset, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write7Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write7(string netId, int port, int indexGroup, int indexOffset);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8Respon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8Ads" +
            "ErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8AdsError" +
            "FaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/Write8Une" +
            "xpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void Write8(string netId, int port, long indexGroup, long indexOffset);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol1", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol1UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol1AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol1AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void WriteControl1(string netId, int port, altadex.TcAdsService.StateInfo stateInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol2", ReplyAction="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.ArgumentErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol2ArgumentErrorFaultFault", Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.UnexpectedErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol2UnexpectedErrorFaultFault", Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol2AdsErrorFaultFault", Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        [System.ServiceModel.FaultContractAttribute(typeof(altadex.TcAdsService.AdsErrorErrorFault), Action="http://beckhoff.com/TwinCAT/Ads/Wcf/TcAdsServiceSimplex/ITcAdsServiceSimplex/WriteCo" +
            "ntrol2AdsErrorErrorFaultFault", Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
        void WriteControl2(string netId, int port, altadex.TcAdsService.StateInfo stateInfo, byte[] buffer, int offset, int length);
    }
}
