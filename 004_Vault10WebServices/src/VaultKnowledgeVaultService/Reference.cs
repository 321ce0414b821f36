#pragma warning disable 1591

// The data types, delegates and event args that KnowledgeVaultService uses and lacks.
namespace Vault10WebServices.VaultKnowledgeVaultService {
    
    
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public partial class SecurityHeader : System.Web.Services.Protocols.SoapHeader {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class KnowledgeVault {
        public long Id { get; set; }
        public string Name { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class SiteCompat {
        public string Version { get; set; }
        public bool IsCompat { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void CreateKnowledgeVaultMasterCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void DoesKnowledgeVaultMasterExistCompletedEventHandler(object sender, DoesKnowledgeVaultMasterExistCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class DoesKnowledgeVaultMasterExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DoesKnowledgeVaultMasterExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void UpdateDatabaseLoginsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void AddKnowledgeVaultCompletedEventHandler(object sender, AddKnowledgeVaultCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class AddKnowledgeVaultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddKnowledgeVaultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public KnowledgeVault Result { get { this.RaiseExceptionIfNecessary(); return ((KnowledgeVault)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetVaultOptionCompletedEventHandler(object sender, GetVaultOptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetVaultOptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVaultOptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SetVaultOptionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetSystemOptionCompletedEventHandler(object sender, GetSystemOptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetSystemOptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSystemOptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SetSystemOptionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetSiteCompatibilityWithKnowledgeMasterCompletedEventHandler(object sender, GetSiteCompatibilityWithKnowledgeMasterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetSiteCompatibilityWithKnowledgeMasterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSiteCompatibilityWithKnowledgeMasterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SiteCompat Result { get { this.RaiseExceptionIfNecessary(); return ((SiteCompat)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetSiteCompatibilityWithKnowledgeVaultCompletedEventHandler(object sender, GetSiteCompatibilityWithKnowledgeVaultCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetSiteCompatibilityWithKnowledgeVaultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSiteCompatibilityWithKnowledgeVaultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SiteCompat Result { get { this.RaiseExceptionIfNecessary(); return ((SiteCompat)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetAllKnowledgeVaultsCompletedEventHandler(object sender, GetAllKnowledgeVaultsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetAllKnowledgeVaultsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAllKnowledgeVaultsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public KnowledgeVault[] Result { get { this.RaiseExceptionIfNecessary(); return ((KnowledgeVault[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetKnowledgeVaultByIdCompletedEventHandler(object sender, GetKnowledgeVaultByIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetKnowledgeVaultByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetKnowledgeVaultByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public KnowledgeVault Result { get { this.RaiseExceptionIfNecessary(); return ((KnowledgeVault)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetKnowledgeVaultsByIdsCompletedEventHandler(object sender, GetKnowledgeVaultsByIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetKnowledgeVaultsByIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetKnowledgeVaultsByIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public KnowledgeVault[] Result { get { this.RaiseExceptionIfNecessary(); return ((KnowledgeVault[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetKnowledgeVaultByNameCompletedEventHandler(object sender, GetKnowledgeVaultByNameCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetKnowledgeVaultByNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetKnowledgeVaultByNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public KnowledgeVault Result { get { this.RaiseExceptionIfNecessary(); return ((KnowledgeVault)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetKnowledgeVaultsByNamesCompletedEventHandler(object sender, GetKnowledgeVaultsByNamesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetKnowledgeVaultsByNamesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetKnowledgeVaultsByNamesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public KnowledgeVault[] Result { get { this.RaiseExceptionIfNecessary(); return ((KnowledgeVault[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetMaximumFileSizeCompletedEventHandler(object sender, GetMaximumFileSizeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetMaximumFileSizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMaximumFileSizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public long Result { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetExecutionTimeoutCompletedEventHandler(object sender, GetExecutionTimeoutCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetExecutionTimeoutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetExecutionTimeoutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public long Result { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetSearchPagesizeCompletedEventHandler(object sender, GetSearchPagesizeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetSearchPagesizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSearchPagesizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

}

#pragma warning restore 1591
