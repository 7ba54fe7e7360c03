namespace Final {
using System;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Diagnostics;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="LicenseAPISoap", Namespace="http://Licensing.org/Services/")]
public partial class AuthenticationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    private System.Threading.SendOrPostCallback ActivateMachineOperationCompleted;

    private System.Threading.SendOrPostCallback CheckLicenseV2OperationCompleted;

    private System.Threading.SendOrPostCallback CheckLicenseOperationCompleted;

    private System.Threading.SendOrPostCallback RegisterSaleOperationCompleted;

    private bool useDefaultCredentialsSetExplicitly;
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static AuthenticationService() {
        EmbeddedResources.EmbeddedAssemblyResolver.EnsureInitialized();
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public AuthenticationService() {
        ComponentStartup.Hooks.eb();
        ApplyServiceDefaults(this);
    }
    
    public new string Url {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return base.Url;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return base.UseDefaultCredentials;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
            base.UseDefaultCredentials = value;
            this.useDefaultCredentialsSetExplicitly = true;
        }
    }
    
    public event ActivateMachineCompletedEventHandler ActivateMachineCompleted;

    public event CheckLicenseV2CompletedEventHandler CheckLicenseV2Completed;
    
    public event CheckLicenseCompletedEventHandler CheckLicenseCompleted;
    
    public event RegisterSaleCompletedEventHandler RegisterSaleCompleted;
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Licensing.org/Services/ActivateMachine", RequestNamespace="http://Licensing.org/Services/", ResponseNamespace="http://Licensing.org/Services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string ActivateMachine(string vendorCode, string moduleName, string machineID, string licenseKey) {
        object[] results = this.Invoke("ActivateMachine", new object[] {
                    vendorCode,
                    moduleName,
                    machineID,
                    licenseKey});
        return ((string)(results[0]));
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ActivateMachineAsync(string vendorCode, string moduleName, string machineID, string licenseKey) {
        this.ActivateMachineAsync(vendorCode, moduleName, machineID, licenseKey, null);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ActivateMachineAsync(string vendorCode, string moduleName, string machineID, string licenseKey, object userState) {
        if ((this.ActivateMachineOperationCompleted == null)) {
            this.ActivateMachineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateMachineOperationCompleted);
        }
        this.InvokeAsync("ActivateMachine", new object[] {
                    vendorCode,
                    moduleName,
                    machineID,
                    licenseKey}, this.ActivateMachineOperationCompleted, userState);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnActivateMachineOperationCompleted(object arg) {
        if ((this.ActivateMachineCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ActivateMachineCompleted(this, new ActivateMachineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Licensing.org/Services/CheckLicenseV2", RequestNamespace="http://Licensing.org/Services/", ResponseNamespace="http://Licensing.org/Services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
    public byte[] CheckLicenseV2(string sessionKey, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] encryptedArgs) {
        object[] results = this.Invoke("CheckLicenseV2", new object[] {
                    sessionKey,
                    encryptedArgs});
        return ((byte[])(results[0]));
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CheckLicenseV2Async(string sessionKey, byte[] encryptedArgs) {
        this.CheckLicenseV2Async(sessionKey, encryptedArgs, null);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CheckLicenseV2Async(string sessionKey, byte[] encryptedArgs, object userState) {
        if ((this.CheckLicenseV2OperationCompleted == null)) {
            this.CheckLicenseV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckLicenseV2OperationCompleted);
        }
        this.InvokeAsync("CheckLicenseV2", new object[] {
                    sessionKey,
                    encryptedArgs}, this.CheckLicenseV2OperationCompleted, userState);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnCheckLicenseV2OperationCompleted(object arg) {
        if ((this.CheckLicenseV2Completed != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CheckLicenseV2Completed(this, new CheckLicenseV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Licensing.org/Services/CheckLicense", RequestNamespace="http://Licensing.org/Services/", ResponseNamespace="http://Licensing.org/Services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string CheckLicense(string vendorCode, string moduleName, string machineID) {
        object[] results = this.Invoke("CheckLicense", new object[] {
                    vendorCode,
                    moduleName,
                    machineID});
        return ((string)(results[0]));
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CheckLicenseAsync(string vendorCode, string moduleName, string machineID) {
        this.CheckLicenseAsync(vendorCode, moduleName, machineID, null);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CheckLicenseAsync(string vendorCode, string moduleName, string machineID, object userState) {
        if ((this.CheckLicenseOperationCompleted == null)) {
            this.CheckLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckLicenseOperationCompleted);
        }
        this.InvokeAsync("CheckLicense", new object[] {
                    vendorCode,
                    moduleName,
                    machineID}, this.CheckLicenseOperationCompleted, userState);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnCheckLicenseOperationCompleted(object arg) {
        if ((this.CheckLicenseCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CheckLicenseCompleted(this, new CheckLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Licensing.org/Services/RegisterSale", RequestNamespace="http://Licensing.org/Services/", ResponseNamespace="http://Licensing.org/Services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string RegisterSale(string vendorCode, string moduleName, string customerEmail, string customerName, string customerEmail2, string customerAddress, System.DateTime saleDate, decimal price, decimal commision, decimal commision2, string reference, string comments, string saleChannel, int expiryDays) {
        object[] results = this.Invoke("RegisterSale", new object[] {
                    vendorCode,
                    moduleName,
                    customerEmail,
                    customerName,
                    customerEmail2,
                    customerAddress,
                    saleDate,
                    price,
                    commision,
                    commision2,
                    reference,
                    comments,
                    saleChannel,
                    expiryDays});
        return ((string)(results[0]));
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void RegisterSaleAsync(string vendorCode, string moduleName, string customerEmail, string customerName, string customerEmail2, string customerAddress, System.DateTime saleDate, decimal price, decimal commision, decimal commision2, string reference, string comments, string saleChannel, int expiryDays) {
        this.RegisterSaleAsync(vendorCode, moduleName, customerEmail, customerName, customerEmail2, customerAddress, saleDate, price, commision, commision2, reference, comments, saleChannel, expiryDays, null);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void RegisterSaleAsync(string vendorCode, string moduleName, string customerEmail, string customerName, string customerEmail2, string customerAddress, System.DateTime saleDate, decimal price, decimal commision, decimal commision2, string reference, string comments, string saleChannel, int expiryDays, object userState) {
        if ((this.RegisterSaleOperationCompleted == null)) {
            this.RegisterSaleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterSaleOperationCompleted);
        }
        this.InvokeAsync("RegisterSale", new object[] {
                    vendorCode,
                    moduleName,
                    customerEmail,
                    customerName,
                    customerEmail2,
                    customerAddress,
                    saleDate,
                    price,
                    commision,
                    commision2,
                    reference,
                    comments,
                    saleChannel,
                    expiryDays}, this.RegisterSaleOperationCompleted, userState);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnRegisterSaleOperationCompleted(object arg) {
        if ((this.RegisterSaleCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RegisterSaleCompleted(this, new RegisterSaleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private bool IsLocalFileSystemWebService(string url) {
        if (((url == null) 
                    || (url == string.Empty))) {
            return false;
        }
        System.Uri wsUri = new System.Uri(url);
        if (((wsUri.Port >= 1024) 
                    && (string.Compare(wsUri.Host, ResourceText.Messages.FEQ3rZNWi(9360), System.StringComparison.OrdinalIgnoreCase) == 0))) {
            return true;
        }
        return false;
    }
    
    // The service address is a setting, so a run points it at a server of its choice: the environment variable
    // FINAL_LICENSE_SERVICE_URL, else the appSettings key of the same name. With neither, a call fails and the licence refuses.
    private static void ApplyServiceDefaults(AuthenticationService service) {
        service.Url = System.Environment.GetEnvironmentVariable("FINAL_LICENSE_SERVICE_URL") ?? System.Configuration.ConfigurationManager.AppSettings["FINAL_LICENSE_SERVICE_URL"];
    }
}
}
