namespace Alviro.HilfeCenter.RegService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://schema.example.com", ConfigurationName="RegService.regservicePortType")]
    public interface regservicePortType {
        [OperationContract(Action="http://hilfe.example/service.php?class=regservice&method=RegistrateNew", ReplyAction="*")]
        [XmlSerializerFormat(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: MessageParameter(Name="RegistrateNewReturn")]
        string RegistrateNew(string email, string firstname, string secondname);
        
        [OperationContract(AsyncPattern=true, Action="http://hilfe.example/service.php?class=regservice&method=RegistrateNew", ReplyAction="*")]
        System.IAsyncResult BeginRegistrateNew(string email, string firstname, string secondname, System.AsyncCallback callback, object asyncState);
        
        [return: MessageParameter(Name="RegistrateNewReturn")]
        string EndRegistrateNew(System.IAsyncResult result);
        
        [OperationContract(Action="http://hilfe.example/service.php?class=regservice&method=Restore", ReplyAction="*")]
        [XmlSerializerFormat(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: MessageParameter(Name="RestoreReturn")]
        string Restore(string email);
        
        [OperationContract(AsyncPattern=true, Action="http://hilfe.example/service.php?class=regservice&method=Restore", ReplyAction="*")]
        System.IAsyncResult BeginRestore(string email, System.AsyncCallback callback, object asyncState);
        
        [return: MessageParameter(Name="RestoreReturn")]
        string EndRestore(System.IAsyncResult result);
    }
}
