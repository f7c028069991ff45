namespace Alviro.HilfeCenter.RegService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class regservicePortTypeClient : System.ServiceModel.ClientBase<Alviro.HilfeCenter.RegService.regservicePortType>, Alviro.HilfeCenter.RegService.regservicePortType {

        /// <remarks/>
        public regservicePortTypeClient() {
        }
        
        /// <remarks/>
        public regservicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public regservicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public regservicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public regservicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        private System.ServiceModel.ClientBase<regservicePortType>.BeginOperationDelegate onBeginRegistrateNewDelegate;
        
        private System.ServiceModel.ClientBase<regservicePortType>.EndOperationDelegate onEndRegistrateNewDelegate;
        
        private System.Threading.SendOrPostCallback onRegistrateNewCompletedDelegate;
        
        private System.ServiceModel.ClientBase<regservicePortType>.BeginOperationDelegate onBeginRestoreDelegate;
        
        private System.ServiceModel.ClientBase<regservicePortType>.EndOperationDelegate onEndRestoreDelegate;
        
        private System.Threading.SendOrPostCallback onRestoreCompletedDelegate;
        
        /// <remarks/>
        public event System.EventHandler<Alviro.HilfeCenter.RegService.RegistrateNewCompletedEventArgs> RegistrateNewCompleted;
        
        /// <remarks/>
        public event System.EventHandler<Alviro.HilfeCenter.RegService.RestoreCompletedEventArgs> RestoreCompleted;
        
        /// <remarks/>
        public string RegistrateNew(string email, string firstname, string secondname) {
            return base.Channel.RegistrateNew(email, firstname, secondname);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegistrateNew(string email, string firstname, string secondname, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegistrateNew(email, firstname, secondname, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndRegistrateNew(System.IAsyncResult result) {
            return base.Channel.EndRegistrateNew(result);
        }
        
        private System.IAsyncResult OnBeginRegistrateNew(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string email = ((string)(inValues[0]));
            string firstname = ((string)(inValues[1]));
            string secondname = ((string)(inValues[2]));
            return this.BeginRegistrateNew(email, firstname, secondname, callback, asyncState);
        }
        
        private object[] OnEndRegistrateNew(System.IAsyncResult result) {
            string retVal = this.EndRegistrateNew(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegistrateNewCompleted(object state) {
            if ((this.RegistrateNewCompleted != null)) {
                System.ServiceModel.ClientBase<regservicePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<regservicePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.RegistrateNewCompleted(this, new Alviro.HilfeCenter.RegService.RegistrateNewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RegistrateNewAsync(string email, string firstname, string secondname) {
            this.RegistrateNewAsync(email, firstname, secondname, null);
        }
        
        /// <remarks/>
        public void RegistrateNewAsync(string email, string firstname, string secondname, object userState) {
            if ((this.onBeginRegistrateNewDelegate == null)) {
                this.onBeginRegistrateNewDelegate = new System.ServiceModel.ClientBase<regservicePortType>.BeginOperationDelegate(this.OnBeginRegistrateNew);
            }
            if ((this.onEndRegistrateNewDelegate == null)) {
                this.onEndRegistrateNewDelegate = new System.ServiceModel.ClientBase<regservicePortType>.EndOperationDelegate(this.OnEndRegistrateNew);
            }
            if ((this.onRegistrateNewCompletedDelegate == null)) {
                this.onRegistrateNewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegistrateNewCompleted);
            }
            base.InvokeAsync(this.onBeginRegistrateNewDelegate, new object[] {
                        email,
                        firstname,
                        secondname}, this.onEndRegistrateNewDelegate, this.onRegistrateNewCompletedDelegate, userState);
        }

        /// <remarks/>
        public string Restore(string email) {
            return base.Channel.Restore(email);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRestore(string email, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestore(email, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndRestore(System.IAsyncResult result) {
            return base.Channel.EndRestore(result);
        }
        
        private System.IAsyncResult OnBeginRestore(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string email = ((string)(inValues[0]));
            return this.BeginRestore(email, callback, asyncState);
        }
        
        private object[] OnEndRestore(System.IAsyncResult result) {
            string retVal = this.EndRestore(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRestoreCompleted(object state) {
            if ((this.RestoreCompleted != null)) {
                System.ServiceModel.ClientBase<regservicePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<regservicePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.RestoreCompleted(this, new Alviro.HilfeCenter.RegService.RestoreCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RestoreAsync(string email) {
            this.RestoreAsync(email, null);
        }
        
        /// <remarks/>
        public void RestoreAsync(string email, object userState) {
            if ((this.onBeginRestoreDelegate == null)) {
                this.onBeginRestoreDelegate = new System.ServiceModel.ClientBase<regservicePortType>.BeginOperationDelegate(this.OnBeginRestore);
            }
            if ((this.onEndRestoreDelegate == null)) {
                this.onEndRestoreDelegate = new System.ServiceModel.ClientBase<regservicePortType>.EndOperationDelegate(this.OnEndRestore);
            }
            if ((this.onRestoreCompletedDelegate == null)) {
                this.onRestoreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreCompleted);
            }
            base.InvokeAsync(this.onBeginRestoreDelegate, new object[] {
                        email}, this.onEndRestoreDelegate, this.onRestoreCompletedDelegate, userState);
        }
    }
}
