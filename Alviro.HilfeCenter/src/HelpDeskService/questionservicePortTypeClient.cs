namespace Alviro.HilfeCenter.HelpDeskService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class questionservicePortTypeClient : System.ServiceModel.ClientBase<questionservicePortType>, questionservicePortType {
        
        private System.ServiceModel.ClientBase<questionservicePortType>.BeginOperationDelegate onBeginAddReplicaDelegate;
        
        private System.ServiceModel.ClientBase<questionservicePortType>.EndOperationDelegate onEndAddReplicaDelegate;
        
        private System.Threading.SendOrPostCallback onAddReplicaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<questionservicePortType>.BeginOperationDelegate onBeginAskQuestionDelegate;

        private System.ServiceModel.ClientBase<questionservicePortType>.EndOperationDelegate onEndAskQuestionDelegate;

        private System.Threading.SendOrPostCallback onAskQuestionCompletedDelegate;

        private System.ServiceModel.ClientBase<questionservicePortType>.BeginOperationDelegate onBeginGetHelpDialogueDelegate;

        private System.ServiceModel.ClientBase<questionservicePortType>.EndOperationDelegate onEndGetHelpDialogueDelegate;

        private System.Threading.SendOrPostCallback onGetHelpDialogueCompletedDelegate;

        private System.ServiceModel.ClientBase<questionservicePortType>.BeginOperationDelegate onBeginGetPreviousQuestionsDelegate;

        private System.ServiceModel.ClientBase<questionservicePortType>.EndOperationDelegate onEndGetPreviousQuestionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetPreviousQuestionsCompletedDelegate;

        /// <remarks/>
        public event System.EventHandler<AddReplicaCompletedEventArgs> AddReplicaCompleted;
        
        /// <remarks/>
        public event System.EventHandler<AskQuestionCompletedEventArgs> AskQuestionCompleted;

        /// <remarks/>
        public event System.EventHandler<GetHelpDialogueCompletedEventArgs> GetHelpDialogueCompleted;

        /// <remarks/>
        public event System.EventHandler<GetPreviousQuestionsCompletedEventArgs> GetPreviousQuestionsCompleted;
        
        /// <remarks/>
        public questionservicePortTypeClient() {
        }
        
        /// <remarks/>
        public questionservicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public questionservicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public questionservicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public questionservicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public int AddReplica(string body, string ticket_id, string userID) {
            return base.Channel.AddReplica(body, ticket_id, userID);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddReplica(string body, string ticket_id, string userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddReplica(body, ticket_id, userID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAddReplica(System.IAsyncResult result) {
            return base.Channel.EndAddReplica(result);
        }
        
        private System.IAsyncResult OnBeginAddReplica(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string body = ((string)(inValues[0]));
            string ticket_id = ((string)(inValues[1]));
            string userID = ((string)(inValues[2]));
            return this.BeginAddReplica(body, ticket_id, userID, callback, asyncState);
        }
        
        private object[] OnEndAddReplica(System.IAsyncResult result) {
            int retVal = this.EndAddReplica(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddReplicaCompleted(object state) {
            if ((this.AddReplicaCompleted != null)) {
                System.ServiceModel.ClientBase<questionservicePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<questionservicePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.AddReplicaCompleted(this, new AddReplicaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddReplicaAsync(string body, string ticket_id, string userID) {
            this.AddReplicaAsync(body, ticket_id, userID, null);
        }
        
        /// <remarks/>
        public void AddReplicaAsync(string body, string ticket_id, string userID, object userState) {
            if ((this.onBeginAddReplicaDelegate == null)) {
                this.onBeginAddReplicaDelegate = new System.ServiceModel.ClientBase<questionservicePortType>.BeginOperationDelegate(this.OnBeginAddReplica);
            }
            if ((this.onEndAddReplicaDelegate == null)) {
                this.onEndAddReplicaDelegate = new System.ServiceModel.ClientBase<questionservicePortType>.EndOperationDelegate(this.OnEndAddReplica);
            }
            if ((this.onAddReplicaCompletedDelegate == null)) {
                this.onAddReplicaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddReplicaCompleted);
            }
            base.InvokeAsync(this.onBeginAddReplicaDelegate, new object[] {
                        body,
                        ticket_id,
                        userID}, this.onEndAddReplicaDelegate, this.onAddReplicaCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public int AskQuestion(string body, string department, string subject, string userID, string version) {
            return base.Channel.AskQuestion(body, department, subject, userID, version);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAskQuestion(string body, string department, string subject, string userID, string version, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAskQuestion(body, department, subject, userID, version, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAskQuestion(System.IAsyncResult result) {
            return base.Channel.EndAskQuestion(result);
        }
        
        private System.IAsyncResult OnBeginAskQuestion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string body = ((string)(inValues[0]));
            string department = ((string)(inValues[1]));
            string subject = ((string)(inValues[2]));
            string userID = ((string)(inValues[3]));
            string version = ((string)(inValues[4]));
            return this.BeginAskQuestion(body, department, subject, userID, version, callback, asyncState);
        }
        
        private object[] OnEndAskQuestion(System.IAsyncResult result) {
            int retVal = this.EndAskQuestion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAskQuestionCompleted(object state) {
            if ((this.AskQuestionCompleted != null)) {
                System.ServiceModel.ClientBase<questionservicePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<questionservicePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.AskQuestionCompleted(this, new AskQuestionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AskQuestionAsync(string body, string department, string subject, string userID, string version) {
            this.AskQuestionAsync(body, department, subject, userID, version, null);
        }
        
        /// <remarks/>
        public void AskQuestionAsync(string body, string department, string subject, string userID, string version, object userState) {
            if ((this.onBeginAskQuestionDelegate == null)) {
                this.onBeginAskQuestionDelegate = new System.ServiceModel.ClientBase<questionservicePortType>.BeginOperationDelegate(this.OnBeginAskQuestion);
            }
            if ((this.onEndAskQuestionDelegate == null)) {
                this.onEndAskQuestionDelegate = new System.ServiceModel.ClientBase<questionservicePortType>.EndOperationDelegate(this.OnEndAskQuestion);
            }
            if ((this.onAskQuestionCompletedDelegate == null)) {
                this.onAskQuestionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAskQuestionCompleted);
            }
            base.InvokeAsync(this.onBeginAskQuestionDelegate, new object[] {
                        body,
                        department,
                        subject,
                        userID,
                        version}, this.onEndAskQuestionDelegate, this.onAskQuestionCompletedDelegate, userState);
        }

        /// <remarks/>
        public HelpChat GetHelpDialogue(int questionID, string userID) {
            return base.Channel.GetHelpDialogue(questionID, userID);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetHelpDialogue(int questionID, string userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHelpDialogue(questionID, userID, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HelpChat EndGetHelpDialogue(System.IAsyncResult result) {
            return base.Channel.EndGetHelpDialogue(result);
        }

        private System.IAsyncResult OnBeginGetHelpDialogue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int questionID = ((int)(inValues[0]));
            string userID = ((string)(inValues[1]));
            return this.BeginGetHelpDialogue(questionID, userID, callback, asyncState);
        }

        private object[] OnEndGetHelpDialogue(System.IAsyncResult result) {
            HelpChat retVal = this.EndGetHelpDialogue(result);
            return new object[] {
                    retVal};
        }

        private void OnGetHelpDialogueCompleted(object state) {
            if ((this.GetHelpDialogueCompleted != null)) {
                System.ServiceModel.ClientBase<questionservicePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<questionservicePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.GetHelpDialogueCompleted(this, new GetHelpDialogueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetHelpDialogueAsync(int questionID, string userID) {
            this.GetHelpDialogueAsync(questionID, userID, null);
        }

        /// <remarks/>
        public void GetHelpDialogueAsync(int questionID, string userID, object userState) {
            if ((this.onBeginGetHelpDialogueDelegate == null)) {
                this.onBeginGetHelpDialogueDelegate = new System.ServiceModel.ClientBase<questionservicePortType>.BeginOperationDelegate(this.OnBeginGetHelpDialogue);
            }
            if ((this.onEndGetHelpDialogueDelegate == null)) {
                this.onEndGetHelpDialogueDelegate = new System.ServiceModel.ClientBase<questionservicePortType>.EndOperationDelegate(this.OnEndGetHelpDialogue);
            }
            if ((this.onGetHelpDialogueCompletedDelegate == null)) {
                this.onGetHelpDialogueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHelpDialogueCompleted);
            }
            base.InvokeAsync(this.onBeginGetHelpDialogueDelegate, new object[] {
                        questionID,
                        userID}, this.onEndGetHelpDialogueDelegate, this.onGetHelpDialogueCompletedDelegate, userState);
        }

        /// <remarks/>
        public question[] GetPreviousQuestions(string userID) {
            return base.Channel.GetPreviousQuestions(userID);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPreviousQuestions(string userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPreviousQuestions(userID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public question[] EndGetPreviousQuestions(System.IAsyncResult result) {
            return base.Channel.EndGetPreviousQuestions(result);
        }
        
        private System.IAsyncResult OnBeginGetPreviousQuestions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userID = ((string)(inValues[0]));
            return this.BeginGetPreviousQuestions(userID, callback, asyncState);
        }
        
        private object[] OnEndGetPreviousQuestions(System.IAsyncResult result) {
            question[] retVal = this.EndGetPreviousQuestions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPreviousQuestionsCompleted(object state) {
            if ((this.GetPreviousQuestionsCompleted != null)) {
                System.ServiceModel.ClientBase<questionservicePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<questionservicePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPreviousQuestionsCompleted(this, new GetPreviousQuestionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetPreviousQuestionsAsync(string userID) {
            this.GetPreviousQuestionsAsync(userID, null);
        }
        
        /// <remarks/>
        public void GetPreviousQuestionsAsync(string userID, object userState) {
            if ((this.onBeginGetPreviousQuestionsDelegate == null)) {
                this.onBeginGetPreviousQuestionsDelegate = new System.ServiceModel.ClientBase<questionservicePortType>.BeginOperationDelegate(this.OnBeginGetPreviousQuestions);
            }
            if ((this.onEndGetPreviousQuestionsDelegate == null)) {
                this.onEndGetPreviousQuestionsDelegate = new System.ServiceModel.ClientBase<questionservicePortType>.EndOperationDelegate(this.OnEndGetPreviousQuestions);
            }
            if ((this.onGetPreviousQuestionsCompletedDelegate == null)) {
                this.onGetPreviousQuestionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPreviousQuestionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetPreviousQuestionsDelegate, new object[] {
                        userID}, this.onEndGetPreviousQuestionsDelegate, this.onGetPreviousQuestionsCompletedDelegate, userState);
        }
    }
}
