namespace Alviro.HilfeCenter.HelpDeskService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://schema.example.com", ConfigurationName="HelpDeskService.questionservicePortType")]
    public interface questionservicePortType {
        [OperationContract(Action="http://hilfe.example/service.php?class=questionservice&method=AddReplica", ReplyAction="*")]
        [XmlSerializerFormat(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: MessageParameter(Name="AddReplicaReturn")]
        int AddReplica(string body, string ticket_id, string userID);
        
        [OperationContract(AsyncPattern=true, Action="http://hilfe.example/service.php?class=questionservice&method=AddReplica", ReplyAction="*")]
        System.IAsyncResult BeginAddReplica(string body, string ticket_id, string userID, System.AsyncCallback callback, object asyncState);
        
        [return: MessageParameter(Name="AddReplicaReturn")]
        int EndAddReplica(System.IAsyncResult result);
        
        [OperationContract(Action="http://hilfe.example/service.php?class=questionservice&method=AskQuestion", ReplyAction="*")]
        [XmlSerializerFormat(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: MessageParameter(Name="AskQuestionReturn")]
        int AskQuestion(string body, string department, string subject, string userID, string version);
        
        [OperationContract(AsyncPattern=true, Action="http://hilfe.example/service.php?class=questionservice&method=AskQuestion", ReplyAction="*")]
        System.IAsyncResult BeginAskQuestion(string body, string department, string subject, string userID, string version, System.AsyncCallback callback, object asyncState);
        
        [return: MessageParameter(Name="AskQuestionReturn")]
        int EndAskQuestion(System.IAsyncResult result);
        
        [OperationContract(Action="http://hilfe.example/service.php?class=questionservice&method=GetHelpDialogue", ReplyAction="*")]
        [XmlSerializerFormat(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(Alviro.HilfeCenter.HelpDeskService.ChatReplica))]
        [ServiceKnownType(typeof(Alviro.HilfeCenter.HelpDeskService.question))]
        [return: MessageParameter(Name="GetHelpDialogueReturn")]
        Alviro.HilfeCenter.HelpDeskService.HelpChat GetHelpDialogue(int questionID, string userID);
        
        [OperationContract(AsyncPattern=true, Action="http://hilfe.example/service.php?class=questionservice&method=GetHelpDialogue", ReplyAction="*")]
        System.IAsyncResult BeginGetHelpDialogue(int questionID, string userID, System.AsyncCallback callback, object asyncState);
        
        [return: MessageParameter(Name="GetHelpDialogueReturn")]
        Alviro.HilfeCenter.HelpDeskService.HelpChat EndGetHelpDialogue(System.IAsyncResult result);
        
        [OperationContract(Action="http://hilfe.example/service.php?class=questionservice&method=GetPreviousQuestions", ReplyAction="*")]
        [XmlSerializerFormat(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(Alviro.HilfeCenter.HelpDeskService.question))]
        [ServiceKnownType(typeof(Alviro.HilfeCenter.HelpDeskService.ChatReplica))]
        [return: MessageParameter(Name="GetPreviousQuestionsReturn")]
        Alviro.HilfeCenter.HelpDeskService.question[] GetPreviousQuestions(string userID);
        
        [OperationContract(AsyncPattern=true, Action="http://hilfe.example/service.php?class=questionservice&method=GetPreviousQuestions", ReplyAction="*")]
        System.IAsyncResult BeginGetPreviousQuestions(string userID, System.AsyncCallback callback, object asyncState);
        
        [return: MessageParameter(Name="GetPreviousQuestionsReturn")]
        Alviro.HilfeCenter.HelpDeskService.question[] EndGetPreviousQuestions(System.IAsyncResult result);
    }
}
