namespace RaldeRel.ServiceNews {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceNews.newsSoap")]
    public interface newsSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTopicDigestList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetTopicDigestList(string topCount, string key);
    }
}
