namespace Alviro.HilfeCenter.UpdateService {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schema.example.com", ConfigurationName="UpdateService.updateservicePortType")]
    public interface updateservicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hilfe.example/service.php?class=updateservice&method=GetLastVersionForModul" +
            "e", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Alviro.HilfeCenter.UpdateService.release))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="GetLastVersionForModuleReturn")]
        Alviro.HilfeCenter.UpdateService.release[] GetLastVersionForModule(string[] modules);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://hilfe.example/service.php?class=updateservice&method=GetLastVersionForModul" +
            "e", ReplyAction="*")]
        System.IAsyncResult BeginGetLastVersionForModule(string[] modules, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameter(Name="GetLastVersionForModuleReturn")]
        Alviro.HilfeCenter.UpdateService.release[] EndGetLastVersionForModule(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hilfe.example/service.php?class=updateservice&method=GetUpdateForModul" +
            "e", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Alviro.HilfeCenter.UpdateService.release))]
        [return: System.ServiceModel.MessageParameter(Name="GetUpdateForModuleReturn")]
        string GetUpdateForModule(string moduleID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://hilfe.example/service.php?class=updateservice&method=GetUpdateForModul" +
            "e", ReplyAction="*")]
        System.IAsyncResult BeginGetUpdateForModule(string moduleID, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameter(Name="GetUpdateForModuleReturn")]
        string EndGetUpdateForModule(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class updateservicePortTypeClient : System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>, Alviro.HilfeCenter.UpdateService.updateservicePortType {
        private System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.BeginOperationDelegate onBeginGetLastVersionForModuleDelegate;

        private System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.EndOperationDelegate onEndGetLastVersionForModuleDelegate;

        private System.Threading.SendOrPostCallback onGetLastVersionForModuleCompletedDelegate;

        private System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.BeginOperationDelegate onBeginGetUpdateForModuleDelegate;

        private System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.EndOperationDelegate onEndGetUpdateForModuleDelegate;

        private System.Threading.SendOrPostCallback onGetUpdateForModuleCompletedDelegate;

        public event System.EventHandler<GetLastVersionForModuleCompletedEventArgs> GetLastVersionForModuleCompleted;
        
        public event System.EventHandler<GetUpdateForModuleCompletedEventArgs> GetUpdateForModuleCompleted;
        
        public updateservicePortTypeClient() {
        }
        
        public updateservicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public updateservicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public updateservicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public updateservicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Alviro.HilfeCenter.UpdateService.release[] GetLastVersionForModule(string[] modules) {
            return base.Channel.GetLastVersionForModule(modules);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLastVersionForModule(string[] modules, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLastVersionForModule(modules, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alviro.HilfeCenter.UpdateService.release[] EndGetLastVersionForModule(System.IAsyncResult result) {
            return base.Channel.EndGetLastVersionForModule(result);
        }
        
        private System.IAsyncResult OnBeginGetLastVersionForModule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] modules = ((string[])(inValues[0]));
            return this.BeginGetLastVersionForModule(modules, callback, asyncState);
        }
        
        private object[] OnEndGetLastVersionForModule(System.IAsyncResult result) {
            Alviro.HilfeCenter.UpdateService.release[] retVal = this.EndGetLastVersionForModule(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLastVersionForModuleCompleted(object state) {
            if ((this.GetLastVersionForModuleCompleted != null)) {
                System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLastVersionForModuleCompleted(this, new GetLastVersionForModuleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLastVersionForModuleAsync(string[] modules) {
            this.GetLastVersionForModuleAsync(modules, null);
        }
        
        public void GetLastVersionForModuleAsync(string[] modules, object userState) {
            if ((this.onBeginGetLastVersionForModuleDelegate == null)) {
                this.onBeginGetLastVersionForModuleDelegate = new System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.BeginOperationDelegate(this.OnBeginGetLastVersionForModule);
            }
            if ((this.onEndGetLastVersionForModuleDelegate == null)) {
                this.onEndGetLastVersionForModuleDelegate = new System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.EndOperationDelegate(this.OnEndGetLastVersionForModule);
            }
            if ((this.onGetLastVersionForModuleCompletedDelegate == null)) {
                this.onGetLastVersionForModuleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLastVersionForModuleCompleted);
            }
            base.InvokeAsync(this.onBeginGetLastVersionForModuleDelegate, new object[] {
                        modules}, this.onEndGetLastVersionForModuleDelegate, this.onGetLastVersionForModuleCompletedDelegate, userState);
        }
        
        public string GetUpdateForModule(string moduleID) {
            return base.Channel.GetUpdateForModule(moduleID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUpdateForModule(string moduleID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUpdateForModule(moduleID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetUpdateForModule(System.IAsyncResult result) {
            return base.Channel.EndGetUpdateForModule(result);
        }
        
        private System.IAsyncResult OnBeginGetUpdateForModule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string moduleID = ((string)(inValues[0]));
            return this.BeginGetUpdateForModule(moduleID, callback, asyncState);
        }
        
        private object[] OnEndGetUpdateForModule(System.IAsyncResult result) {
            string retVal = this.EndGetUpdateForModule(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUpdateForModuleCompleted(object state) {
            if ((this.GetUpdateForModuleCompleted != null)) {
                System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUpdateForModuleCompleted(this, new GetUpdateForModuleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUpdateForModuleAsync(string moduleID) {
            this.GetUpdateForModuleAsync(moduleID, null);
        }
        
        public void GetUpdateForModuleAsync(string moduleID, object userState) {
            if ((this.onBeginGetUpdateForModuleDelegate == null)) {
                this.onBeginGetUpdateForModuleDelegate = new System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.BeginOperationDelegate(this.OnBeginGetUpdateForModule);
            }
            if ((this.onEndGetUpdateForModuleDelegate == null)) {
                this.onEndGetUpdateForModuleDelegate = new System.ServiceModel.ClientBase<Alviro.HilfeCenter.UpdateService.updateservicePortType>.EndOperationDelegate(this.OnEndGetUpdateForModule);
            }
            if ((this.onGetUpdateForModuleCompletedDelegate == null)) {
                this.onGetUpdateForModuleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUpdateForModuleCompleted);
            }
            base.InvokeAsync(this.onBeginGetUpdateForModuleDelegate, new object[] {
                        moduleID}, this.onEndGetUpdateForModuleDelegate, this.onGetUpdateForModuleCompletedDelegate, userState);
        }
    }
}
