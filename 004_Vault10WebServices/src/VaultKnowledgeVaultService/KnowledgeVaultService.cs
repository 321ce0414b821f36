#pragma warning disable 1591

namespace Vault10WebServices.VaultKnowledgeVaultService {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="KnowledgeVaultServiceSoap", Namespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/")]
    public class KnowledgeVaultService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateKnowledgeVaultMasterOperationCompleted;

        private System.Threading.SendOrPostCallback DoesKnowledgeVaultMasterExistOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateDatabaseLoginsOperationCompleted;

        private SecurityHeader securityHeaderValueField;

        private System.Threading.SendOrPostCallback AddKnowledgeVaultOperationCompleted;

        private System.Threading.SendOrPostCallback GetVaultOptionOperationCompleted;

        private System.Threading.SendOrPostCallback SetVaultOptionOperationCompleted;

        private System.Threading.SendOrPostCallback GetSystemOptionOperationCompleted;

        private System.Threading.SendOrPostCallback SetSystemOptionOperationCompleted;

        private System.Threading.SendOrPostCallback GetSiteCompatibilityWithKnowledgeMasterOperationCompleted;

        private System.Threading.SendOrPostCallback GetSiteCompatibilityWithKnowledgeVaultOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllKnowledgeVaultsOperationCompleted;

        private System.Threading.SendOrPostCallback GetKnowledgeVaultByIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetKnowledgeVaultsByIdsOperationCompleted;

        private System.Threading.SendOrPostCallback GetKnowledgeVaultByNameOperationCompleted;

        private System.Threading.SendOrPostCallback GetKnowledgeVaultsByNamesOperationCompleted;

        private System.Threading.SendOrPostCallback GetMaximumFileSizeOperationCompleted;

        private System.Threading.SendOrPostCallback GetExecutionTimeoutOperationCompleted;

        private System.Threading.SendOrPostCallback GetSearchPagesizeOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public KnowledgeVaultService() {
            this.Url = global::Vault10WebServices.Properties.Settings.Default.Vault10WebServices_VaultKnowledgeVaultService_KnowledgeVaultService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public SecurityHeader SecurityHeaderValue {
            get {
                return this.securityHeaderValueField;
            }
            set {
                this.securityHeaderValueField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        public event CreateKnowledgeVaultMasterCompletedEventHandler CreateKnowledgeVaultMasterCompleted;
        
        /// <remarks/>
        public event DoesKnowledgeVaultMasterExistCompletedEventHandler DoesKnowledgeVaultMasterExistCompleted;
        
        /// <remarks/>
        public event UpdateDatabaseLoginsCompletedEventHandler UpdateDatabaseLoginsCompleted;
        
        /// <remarks/>
        public event AddKnowledgeVaultCompletedEventHandler AddKnowledgeVaultCompleted;
        
        /// <remarks/>
        public event GetVaultOptionCompletedEventHandler GetVaultOptionCompleted;
        
        /// <remarks/>
        public event SetVaultOptionCompletedEventHandler SetVaultOptionCompleted;
        
        /// <remarks/>
        public event GetSystemOptionCompletedEventHandler GetSystemOptionCompleted;
        
        /// <remarks/>
        public event SetSystemOptionCompletedEventHandler SetSystemOptionCompleted;
        
        /// <remarks/>
        public event GetSiteCompatibilityWithKnowledgeMasterCompletedEventHandler GetSiteCompatibilityWithKnowledgeMasterCompleted;
        
        /// <remarks/>
        public event GetSiteCompatibilityWithKnowledgeVaultCompletedEventHandler GetSiteCompatibilityWithKnowledgeVaultCompleted;
        
        /// <remarks/>
        public event GetAllKnowledgeVaultsCompletedEventHandler GetAllKnowledgeVaultsCompleted;
        
        /// <remarks/>
        public event GetKnowledgeVaultByIdCompletedEventHandler GetKnowledgeVaultByIdCompleted;
        
        /// <remarks/>
        public event GetKnowledgeVaultsByIdsCompletedEventHandler GetKnowledgeVaultsByIdsCompleted;
        
        /// <remarks/>
        public event GetKnowledgeVaultByNameCompletedEventHandler GetKnowledgeVaultByNameCompleted;
        
        /// <remarks/>
        public event GetKnowledgeVaultsByNamesCompletedEventHandler GetKnowledgeVaultsByNamesCompleted;
        
        /// <remarks/>
        public event GetMaximumFileSizeCompletedEventHandler GetMaximumFileSizeCompleted;
        
        /// <remarks/>
        public event GetExecutionTimeoutCompletedEventHandler GetExecutionTimeoutCompleted;
        
        /// <remarks/>
        public event GetSearchPagesizeCompletedEventHandler GetSearchPagesizeCompleted;
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/CreateKnowledgeVaultMaster", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void CreateKnowledgeVaultMaster(string dbUser, string dbPassword) {
            object[] results = this.Invoke("CreateKnowledgeVaultMaster", new object[] {
                        dbUser,
                        dbPassword});
        }
        
        /// <remarks/>
        public void CreateKnowledgeVaultMasterAsync(string dbUser, string dbPassword) {
            this.CreateKnowledgeVaultMasterAsync(dbUser, dbPassword, null);
        }
        
        /// <remarks/>
        public void CreateKnowledgeVaultMasterAsync(string dbUser, string dbPassword, object userState) {
            if ((this.CreateKnowledgeVaultMasterOperationCompleted == null)) {
                this.CreateKnowledgeVaultMasterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateKnowledgeVaultMasterOperationCompleted);
            }
            this.InvokeAsync("CreateKnowledgeVaultMaster", new object[] {
                        dbUser,
                        dbPassword}, this.CreateKnowledgeVaultMasterOperationCompleted, userState);
        }
        
        private void OnCreateKnowledgeVaultMasterOperationCompleted(object arg) {
            if ((this.CreateKnowledgeVaultMasterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateKnowledgeVaultMasterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/DoesKnowledgeVaultMasterExist", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool DoesKnowledgeVaultMasterExist(string dbUser, string dbPassword) {
            object[] results = this.Invoke("DoesKnowledgeVaultMasterExist", new object[] {
                        dbUser,
                        dbPassword});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DoesKnowledgeVaultMasterExistAsync(string dbUser, string dbPassword) {
            this.DoesKnowledgeVaultMasterExistAsync(dbUser, dbPassword, null);
        }
        
        /// <remarks/>
        public void DoesKnowledgeVaultMasterExistAsync(string dbUser, string dbPassword, object userState) {
            if ((this.DoesKnowledgeVaultMasterExistOperationCompleted == null)) {
                this.DoesKnowledgeVaultMasterExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoesKnowledgeVaultMasterExistOperationCompleted);
            }
            this.InvokeAsync("DoesKnowledgeVaultMasterExist", new object[] {
                        dbUser,
                        dbPassword}, this.DoesKnowledgeVaultMasterExistOperationCompleted, userState);
        }
        
        private void OnDoesKnowledgeVaultMasterExistOperationCompleted(object arg) {
            if ((this.DoesKnowledgeVaultMasterExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoesKnowledgeVaultMasterExistCompleted(this, new DoesKnowledgeVaultMasterExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/UpdateDatabaseLogins", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateDatabaseLogins(string dbUser, string dbPassword) {
            object[] results = this.Invoke("UpdateDatabaseLogins", new object[] {
                        dbUser,
                        dbPassword});
        }
        
        /// <remarks/>
        public void UpdateDatabaseLoginsAsync(string dbUser, string dbPassword) {
            this.UpdateDatabaseLoginsAsync(dbUser, dbPassword, null);
        }
        
        /// <remarks/>
        public void UpdateDatabaseLoginsAsync(string dbUser, string dbPassword, object userState) {
            if ((this.UpdateDatabaseLoginsOperationCompleted == null)) {
                this.UpdateDatabaseLoginsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDatabaseLoginsOperationCompleted);
            }
            this.InvokeAsync("UpdateDatabaseLogins", new object[] {
                        dbUser,
                        dbPassword}, this.UpdateDatabaseLoginsOperationCompleted, userState);
        }
        
        private void OnUpdateDatabaseLoginsOperationCompleted(object arg) {
            if ((this.UpdateDatabaseLoginsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDatabaseLoginsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/AddKnowledgeVault", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public KnowledgeVault AddKnowledgeVault(string vaultName) {
            object[] results = this.Invoke("AddKnowledgeVault", new object[] {
                        vaultName});
            return ((KnowledgeVault)(results[0]));
        }
        
        /// <remarks/>
        public void AddKnowledgeVaultAsync(string vaultName) {
            this.AddKnowledgeVaultAsync(vaultName, null);
        }
        
        /// <remarks/>
        public void AddKnowledgeVaultAsync(string vaultName, object userState) {
            if ((this.AddKnowledgeVaultOperationCompleted == null)) {
                this.AddKnowledgeVaultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddKnowledgeVaultOperationCompleted);
            }
            this.InvokeAsync("AddKnowledgeVault", new object[] {
                        vaultName}, this.AddKnowledgeVaultOperationCompleted, userState);
        }
        
        private void OnAddKnowledgeVaultOperationCompleted(object arg) {
            if ((this.AddKnowledgeVaultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddKnowledgeVaultCompleted(this, new AddKnowledgeVaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetVaultOption", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetVaultOption(string optionName) {
            object[] results = this.Invoke("GetVaultOption", new object[] {
                        optionName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetVaultOptionAsync(string optionName) {
            this.GetVaultOptionAsync(optionName, null);
        }
        
        /// <remarks/>
        public void GetVaultOptionAsync(string optionName, object userState) {
            if ((this.GetVaultOptionOperationCompleted == null)) {
                this.GetVaultOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVaultOptionOperationCompleted);
            }
            this.InvokeAsync("GetVaultOption", new object[] {
                        optionName}, this.GetVaultOptionOperationCompleted, userState);
        }
        
        private void OnGetVaultOptionOperationCompleted(object arg) {
            if ((this.GetVaultOptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVaultOptionCompleted(this, new GetVaultOptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/SetVaultOption", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SetVaultOption(string optionName, string optionValue) {
            object[] results = this.Invoke("SetVaultOption", new object[] {
                        optionName,
                        optionValue});
        }
        
        /// <remarks/>
        public void SetVaultOptionAsync(string optionName, string optionValue) {
            this.SetVaultOptionAsync(optionName, optionValue, null);
        }
        
        /// <remarks/>
        public void SetVaultOptionAsync(string optionName, string optionValue, object userState) {
            if ((this.SetVaultOptionOperationCompleted == null)) {
                this.SetVaultOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetVaultOptionOperationCompleted);
            }
            this.InvokeAsync("SetVaultOption", new object[] {
                        optionName,
                        optionValue}, this.SetVaultOptionOperationCompleted, userState);
        }
        
        private void OnSetVaultOptionOperationCompleted(object arg) {
            if ((this.SetVaultOptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetVaultOptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetSystemOption", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetSystemOption(string optionName) {
            object[] results = this.Invoke("GetSystemOption", new object[] {
                        optionName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSystemOptionAsync(string optionName) {
            this.GetSystemOptionAsync(optionName, null);
        }
        
        /// <remarks/>
        public void GetSystemOptionAsync(string optionName, object userState) {
            if ((this.GetSystemOptionOperationCompleted == null)) {
                this.GetSystemOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSystemOptionOperationCompleted);
            }
            this.InvokeAsync("GetSystemOption", new object[] {
                        optionName}, this.GetSystemOptionOperationCompleted, userState);
        }
        
        private void OnGetSystemOptionOperationCompleted(object arg) {
            if ((this.GetSystemOptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSystemOptionCompleted(this, new GetSystemOptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/SetSystemOption", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SetSystemOption(string optionName, string optionValue) {
            object[] results = this.Invoke("SetSystemOption", new object[] {
                        optionName,
                        optionValue});
        }
        
        /// <remarks/>
        public void SetSystemOptionAsync(string optionName, string optionValue) {
            this.SetSystemOptionAsync(optionName, optionValue, null);
        }
        
        /// <remarks/>
        public void SetSystemOptionAsync(string optionName, string optionValue, object userState) {
            if ((this.SetSystemOptionOperationCompleted == null)) {
                this.SetSystemOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSystemOptionOperationCompleted);
            }
            this.InvokeAsync("SetSystemOption", new object[] {
                        optionName,
                        optionValue}, this.SetSystemOptionOperationCompleted, userState);
        }
        
        private void OnSetSystemOptionOperationCompleted(object arg) {
            if ((this.SetSystemOptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetSystemOptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetSiteCompatibilityWithKnowledgeMaster", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SiteCompat GetSiteCompatibilityWithKnowledgeMaster() {
            object[] results = this.Invoke("GetSiteCompatibilityWithKnowledgeMaster", new object[0]);
            return ((SiteCompat)(results[0]));
        }
        
        /// <remarks/>
        public void GetSiteCompatibilityWithKnowledgeMasterAsync() {
            this.GetSiteCompatibilityWithKnowledgeMasterAsync(null);
        }
        
        /// <remarks/>
        public void GetSiteCompatibilityWithKnowledgeMasterAsync(object userState) {
            if ((this.GetSiteCompatibilityWithKnowledgeMasterOperationCompleted == null)) {
                this.GetSiteCompatibilityWithKnowledgeMasterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSiteCompatibilityWithKnowledgeMasterOperationCompleted);
            }
            this.InvokeAsync("GetSiteCompatibilityWithKnowledgeMaster", new object[0], this.GetSiteCompatibilityWithKnowledgeMasterOperationCompleted, userState);
        }
        
        private void OnGetSiteCompatibilityWithKnowledgeMasterOperationCompleted(object arg) {
            if ((this.GetSiteCompatibilityWithKnowledgeMasterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSiteCompatibilityWithKnowledgeMasterCompleted(this, new GetSiteCompatibilityWithKnowledgeMasterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetSiteCompatibilityWithKnowledgeVault", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SiteCompat GetSiteCompatibilityWithKnowledgeVault(string vaultName) {
            object[] results = this.Invoke("GetSiteCompatibilityWithKnowledgeVault", new object[] {
                        vaultName});
            return ((SiteCompat)(results[0]));
        }
        
        /// <remarks/>
        public void GetSiteCompatibilityWithKnowledgeVaultAsync(string vaultName) {
            this.GetSiteCompatibilityWithKnowledgeVaultAsync(vaultName, null);
        }
        
        /// <remarks/>
        public void GetSiteCompatibilityWithKnowledgeVaultAsync(string vaultName, object userState) {
            if ((this.GetSiteCompatibilityWithKnowledgeVaultOperationCompleted == null)) {
                this.GetSiteCompatibilityWithKnowledgeVaultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSiteCompatibilityWithKnowledgeVaultOperationCompleted);
            }
            this.InvokeAsync("GetSiteCompatibilityWithKnowledgeVault", new object[] {
                        vaultName}, this.GetSiteCompatibilityWithKnowledgeVaultOperationCompleted, userState);
        }
        
        private void OnGetSiteCompatibilityWithKnowledgeVaultOperationCompleted(object arg) {
            if ((this.GetSiteCompatibilityWithKnowledgeVaultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSiteCompatibilityWithKnowledgeVaultCompleted(this, new GetSiteCompatibilityWithKnowledgeVaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetAllKnowledgeVaults", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public KnowledgeVault[] GetAllKnowledgeVaults() {
            object[] results = this.Invoke("GetAllKnowledgeVaults", new object[0]);
            return ((KnowledgeVault[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllKnowledgeVaultsAsync() {
            this.GetAllKnowledgeVaultsAsync(null);
        }
        
        /// <remarks/>
        public void GetAllKnowledgeVaultsAsync(object userState) {
            if ((this.GetAllKnowledgeVaultsOperationCompleted == null)) {
                this.GetAllKnowledgeVaultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllKnowledgeVaultsOperationCompleted);
            }
            this.InvokeAsync("GetAllKnowledgeVaults", new object[0], this.GetAllKnowledgeVaultsOperationCompleted, userState);
        }
        
        private void OnGetAllKnowledgeVaultsOperationCompleted(object arg) {
            if ((this.GetAllKnowledgeVaultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllKnowledgeVaultsCompleted(this, new GetAllKnowledgeVaultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetKnowledgeVaultById", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public KnowledgeVault GetKnowledgeVaultById(long id) {
            object[] results = this.Invoke("GetKnowledgeVaultById", new object[] {
                        id});
            return ((KnowledgeVault)(results[0]));
        }
        
        /// <remarks/>
        public void GetKnowledgeVaultByIdAsync(long id) {
            this.GetKnowledgeVaultByIdAsync(id, null);
        }
        
        /// <remarks/>
        public void GetKnowledgeVaultByIdAsync(long id, object userState) {
            if ((this.GetKnowledgeVaultByIdOperationCompleted == null)) {
                this.GetKnowledgeVaultByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKnowledgeVaultByIdOperationCompleted);
            }
            this.InvokeAsync("GetKnowledgeVaultById", new object[] {
                        id}, this.GetKnowledgeVaultByIdOperationCompleted, userState);
        }
        
        private void OnGetKnowledgeVaultByIdOperationCompleted(object arg) {
            if ((this.GetKnowledgeVaultByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKnowledgeVaultByIdCompleted(this, new GetKnowledgeVaultByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetKnowledgeVaultsByIds", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public KnowledgeVault[] GetKnowledgeVaultsByIds(long[] ids) {
            object[] results = this.Invoke("GetKnowledgeVaultsByIds", new object[] {
                        ids});
            return ((KnowledgeVault[])(results[0]));
        }
        
        /// <remarks/>
        public void GetKnowledgeVaultsByIdsAsync(long[] ids) {
            this.GetKnowledgeVaultsByIdsAsync(ids, null);
        }
        
        /// <remarks/>
        public void GetKnowledgeVaultsByIdsAsync(long[] ids, object userState) {
            if ((this.GetKnowledgeVaultsByIdsOperationCompleted == null)) {
                this.GetKnowledgeVaultsByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKnowledgeVaultsByIdsOperationCompleted);
            }
            this.InvokeAsync("GetKnowledgeVaultsByIds", new object[] {
                        ids}, this.GetKnowledgeVaultsByIdsOperationCompleted, userState);
        }
        
        private void OnGetKnowledgeVaultsByIdsOperationCompleted(object arg) {
            if ((this.GetKnowledgeVaultsByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKnowledgeVaultsByIdsCompleted(this, new GetKnowledgeVaultsByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetKnowledgeVaultByName", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public KnowledgeVault GetKnowledgeVaultByName(string name) {
            object[] results = this.Invoke("GetKnowledgeVaultByName", new object[] {
                        name});
            return ((KnowledgeVault)(results[0]));
        }
        
        /// <remarks/>
        public void GetKnowledgeVaultByNameAsync(string name) {
            this.GetKnowledgeVaultByNameAsync(name, null);
        }
        
        /// <remarks/>
        public void GetKnowledgeVaultByNameAsync(string name, object userState) {
            if ((this.GetKnowledgeVaultByNameOperationCompleted == null)) {
                this.GetKnowledgeVaultByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKnowledgeVaultByNameOperationCompleted);
            }
            this.InvokeAsync("GetKnowledgeVaultByName", new object[] {
                        name}, this.GetKnowledgeVaultByNameOperationCompleted, userState);
        }
        
        private void OnGetKnowledgeVaultByNameOperationCompleted(object arg) {
            if ((this.GetKnowledgeVaultByNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKnowledgeVaultByNameCompleted(this, new GetKnowledgeVaultByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetKnowledgeVaultsByNames", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public KnowledgeVault[] GetKnowledgeVaultsByNames(string[] names) {
            object[] results = this.Invoke("GetKnowledgeVaultsByNames", new object[] {
                        names});
            return ((KnowledgeVault[])(results[0]));
        }
        
        /// <remarks/>
        public void GetKnowledgeVaultsByNamesAsync(string[] names) {
            this.GetKnowledgeVaultsByNamesAsync(names, null);
        }
        
        /// <remarks/>
        public void GetKnowledgeVaultsByNamesAsync(string[] names, object userState) {
            if ((this.GetKnowledgeVaultsByNamesOperationCompleted == null)) {
                this.GetKnowledgeVaultsByNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKnowledgeVaultsByNamesOperationCompleted);
            }
            this.InvokeAsync("GetKnowledgeVaultsByNames", new object[] {
                        names}, this.GetKnowledgeVaultsByNamesOperationCompleted, userState);
        }
        
        private void OnGetKnowledgeVaultsByNamesOperationCompleted(object arg) {
            if ((this.GetKnowledgeVaultsByNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKnowledgeVaultsByNamesCompleted(this, new GetKnowledgeVaultsByNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetMaximumFileSize", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long GetMaximumFileSize() {
            object[] results = this.Invoke("GetMaximumFileSize", new object[0]);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void GetMaximumFileSizeAsync() {
            this.GetMaximumFileSizeAsync(null);
        }
        
        /// <remarks/>
        public void GetMaximumFileSizeAsync(object userState) {
            if ((this.GetMaximumFileSizeOperationCompleted == null)) {
                this.GetMaximumFileSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaximumFileSizeOperationCompleted);
            }
            this.InvokeAsync("GetMaximumFileSize", new object[0], this.GetMaximumFileSizeOperationCompleted, userState);
        }
        
        private void OnGetMaximumFileSizeOperationCompleted(object arg) {
            if ((this.GetMaximumFileSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaximumFileSizeCompleted(this, new GetMaximumFileSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetExecutionTimeout", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long GetExecutionTimeout() {
            object[] results = this.Invoke("GetExecutionTimeout", new object[0]);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void GetExecutionTimeoutAsync() {
            this.GetExecutionTimeoutAsync(null);
        }
        
        /// <remarks/>
        public void GetExecutionTimeoutAsync(object userState) {
            if ((this.GetExecutionTimeoutOperationCompleted == null)) {
                this.GetExecutionTimeoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExecutionTimeoutOperationCompleted);
            }
            this.InvokeAsync("GetExecutionTimeout", new object[0], this.GetExecutionTimeoutOperationCompleted, userState);
        }
        
        private void OnGetExecutionTimeoutOperationCompleted(object arg) {
            if ((this.GetExecutionTimeoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExecutionTimeoutCompleted(this, new GetExecutionTimeoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapHeaderAttribute("SecurityHeaderValue")]
        [SoapDocumentMethodAttribute("http://AutodeskDM/Services/KnowledgeVault/1/20/2011/GetSearchPagesize", RequestNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/KnowledgeVault/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int GetSearchPagesize() {
            object[] results = this.Invoke("GetSearchPagesize", new object[0]);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetSearchPagesizeAsync() {
            this.GetSearchPagesizeAsync(null);
        }
        
        /// <remarks/>
        public void GetSearchPagesizeAsync(object userState) {
            if ((this.GetSearchPagesizeOperationCompleted == null)) {
                this.GetSearchPagesizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchPagesizeOperationCompleted);
            }
            this.InvokeAsync("GetSearchPagesize", new object[0], this.GetSearchPagesizeOperationCompleted, userState);
        }
        
        private void OnGetSearchPagesizeOperationCompleted(object arg) {
            if ((this.GetSearchPagesizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchPagesizeCompleted(this, new GetSearchPagesizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

#pragma warning restore 1591
