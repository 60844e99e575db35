namespace VaultSecurityService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class UpdateACLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal UpdateACLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public ACL Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((ACL)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class GetACLUpdateRestrictionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetACLUpdateRestrictionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public SecRestric[] Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((SecRestric[])(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class GetAllAccessPermissionsAndGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetAllAccessPermissionsAndGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public AccessPermisAndGrp Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((AccessPermisAndGrp)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Web.Services.WebServiceBindingAttribute()]
public partial class SecurityService : SoapHttpClientProtocol {
    
    public SecurityService() {
        this.Url = "http://localhost:8780/SecurityService.asmx";
    }
    
    public event UpdateACLCompletedEventHandler UpdateACLCompleted;
    
    [SoapDocumentMethodAttribute()]
    public ACL UpdateACL(long entityId, ACE[] entries) {
        return ((ACL)(this.Invoke("UpdateACL", new object[] {entityId, entries})[0]));
    }
    
    public void UpdateACLAsync(long entityId, ACE[] entries, object userState) {
        this.InvokeAsync("UpdateACL", new object[] {entityId, entries}, arg => {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            this.UpdateACLCompleted?.Invoke(this, new UpdateACLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }, userState);
    }
    
    public event GetACLUpdateRestrictionsCompletedEventHandler GetACLUpdateRestrictionsCompleted;
    
    [SoapDocumentMethodAttribute()]
    public SecRestric[] GetACLUpdateRestrictions(long entityId) {
        return ((SecRestric[])(this.Invoke("GetACLUpdateRestrictions", new object[] {entityId})[0]));
    }
    
    public void GetACLUpdateRestrictionsAsync(long entityId, object userState) {
        this.InvokeAsync("GetACLUpdateRestrictions", new object[] {entityId}, arg => {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            this.GetACLUpdateRestrictionsCompleted?.Invoke(this, new GetACLUpdateRestrictionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }, userState);
    }
    
    public event GetAllAccessPermissionsAndGroupsCompletedEventHandler GetAllAccessPermissionsAndGroupsCompleted;
    
    [SoapDocumentMethodAttribute()]
    public AccessPermisAndGrp GetAllAccessPermissionsAndGroups() {
        return ((AccessPermisAndGrp)(this.Invoke("GetAllAccessPermissionsAndGroups", new object[] {})[0]));
    }
    
    public void GetAllAccessPermissionsAndGroupsAsync(object userState) {
        this.InvokeAsync("GetAllAccessPermissionsAndGroups", new object[] {}, arg => {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            this.GetAllAccessPermissionsAndGroupsCompleted?.Invoke(this, new GetAllAccessPermissionsAndGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }, userState);
    }
}

public delegate void UpdateACLCompletedEventHandler(object sender, UpdateACLCompletedEventArgs e);

public delegate void GetACLUpdateRestrictionsCompletedEventHandler(object sender, GetACLUpdateRestrictionsCompletedEventArgs e);

public delegate void GetAllAccessPermissionsAndGroupsCompletedEventHandler(object sender, GetAllAccessPermissionsAndGroupsCompletedEventArgs e);

public partial class ACE {
    public string UserGrp;
    public string[] AccessPermisArray;
}

public partial class ACL {
    public long EntityId;
    public ACE[] ACEArray;
}

public partial class SecRestric {
    public long EntityId;
    public string Code;
}

public partial class AccessPermisAndGrp {
    public string[] AccessPermisArray;
    public string[] GrpArray;
}
}
