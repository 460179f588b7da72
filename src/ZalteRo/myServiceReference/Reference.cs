namespace ZalteRo.myServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36430")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ProgramType : int {
        
        [System.Xml.Serialization.XmlEnumAttribute("All")]
        All = 0,
        
        [System.Xml.Serialization.XmlEnumAttribute("Buspro")]
        Buspro = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("FW")]
        FW = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="myServiceReference.WebServiceSoftwareSoap")]
    public interface WebServiceSoftwareSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ZalteRo.myServiceReference.UploadFileResponse UploadFile(ZalteRo.myServiceReference.UploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Download", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ZalteRo.myServiceReference.Software[] Download(ZalteRo.myServiceReference.ProgramType type, string Mark, string ModelInfo, string Firmware, string CPU, string Revision);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownloadByOneFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ZalteRo.myServiceReference.Software DownloadByOneFile(string Edition);
    }
}
