namespace ZenvoRix.InstallKey.ClientSide.InstallKeyValidator {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ValidatorSoap", Namespace="http://www.zenvorix.com/InstallKey")]
    public partial class Validator : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetUtcDateTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateSuretyOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Validator() {
            this.Url = global::ZenvoRix.InstallKey.ClientSide.Properties.Settings.Default.ZenvoRix_InstallKey_ClientSide_InstallKeyValidator_Validator;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event ValidateSuretyCompletedEventHandler ValidateSuretyCompleted;
        
        /// <remarks/>
        public event GetUtcDateTimeCompletedEventHandler GetUtcDateTimeCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.zenvorix.com/InstallKey/ValidateSurety", RequestNamespace="http://www.zenvorix.com/InstallKey", ResponseNamespace="http://www.zenvorix.com/InstallKey", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ValidateSurety(string suretyXml) {
            object[] results = this.Invoke("ValidateSurety", new object[] {
                        suretyXml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ValidateSuretyAsync(string suretyXml) {
            this.ValidateSuretyAsync(suretyXml, null);
        }
        
        /// <remarks/>
        public void ValidateSuretyAsync(string suretyXml, object userState) {
            if ((this.ValidateSuretyOperationCompleted == null)) {
                this.ValidateSuretyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateSuretyOperationCompleted);
            }
            this.InvokeAsync("ValidateSurety", new object[] {
                        suretyXml}, this.ValidateSuretyOperationCompleted, userState);
        }
        
        private void OnValidateSuretyOperationCompleted(object arg) {
            if ((this.ValidateSuretyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateSuretyCompleted(this, new ValidateSuretyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.zenvorix.com/InstallKey/GetUtcDateTime", RequestNamespace="http://www.zenvorix.com/InstallKey", ResponseNamespace="http://www.zenvorix.com/InstallKey", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUtcDateTime(string keysetName) {
            object[] results = this.Invoke("GetUtcDateTime", new object[] {
                        keysetName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUtcDateTimeAsync(string keysetName) {
            this.GetUtcDateTimeAsync(keysetName, null);
        }
        
        /// <remarks/>
        public void GetUtcDateTimeAsync(string keysetName, object userState) {
            if ((this.GetUtcDateTimeOperationCompleted == null)) {
                this.GetUtcDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUtcDateTimeOperationCompleted);
            }
            this.InvokeAsync("GetUtcDateTime", new object[] {
                        keysetName}, this.GetUtcDateTimeOperationCompleted, userState);
        }
        
        private void OnGetUtcDateTimeOperationCompleted(object arg) {
            if ((this.GetUtcDateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUtcDateTimeCompleted(this, new GetUtcDateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
