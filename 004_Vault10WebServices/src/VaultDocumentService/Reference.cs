#pragma warning disable 1591

// The generated code the DocumentService pieces use and lack: the events their handlers raise, the members the head
// calls, the sync halves of the two operations that have only their Async halves, and the data types, delegates and
// event args of the service.
namespace Vault10WebServices.VaultDocumentService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class DocumentService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public event SetBreakDesignVisualizationLinkCommandListCompletedEventHandler SetBreakDesignVisualizationLinkCommandListCompleted;
        
        public event GetBlockExplorerDesignFileCheckinCompletedEventHandler GetBlockExplorerDesignFileCheckinCompleted;
        
        public event SetBlockExplorerDesignFileCheckinCompletedEventHandler SetBlockExplorerDesignFileCheckinCompleted;
        
        public event GetFileAssociationsByIdsCompletedEventHandler GetFileAssociationsByIdsCompleted;
        
        public event GetLatestFileAssociationsByMasterIdsCompletedEventHandler GetLatestFileAssociationsByMasterIdsCompleted;
        
        public event GetRevisionFileAssociationsByIdsCompletedEventHandler GetRevisionFileAssociationsByIdsCompleted;
        
        public event GetRevisionFileAssociationsByIds2CompletedEventHandler GetRevisionFileAssociationsByIds2Completed;
        
        public event GetAssociatedFilePathsByIdsCompletedEventHandler GetAssociatedFilePathsByIdsCompleted;
        
        public event GetRevisionAssociatedFilePathsByIdsCompletedEventHandler GetRevisionAssociatedFilePathsByIdsCompleted;
        
        public event GetLatestAssociatedFilePathsByMasterIdsCompletedEventHandler GetLatestAssociatedFilePathsByMasterIdsCompleted;
        
        public event ValidateBOMByFileIdCompletedEventHandler ValidateBOMByFileIdCompleted;
        
        public event GetComponentPropertiesCompletedEventHandler GetComponentPropertiesCompleted;
        
        public event AddFileNamingSchemeCompletedEventHandler AddFileNamingSchemeCompleted;
        
        public event UpdateFileNamingSchemeCompletedEventHandler UpdateFileNamingSchemeCompleted;
        
        public event DeleteFileNamingSchemeCompletedEventHandler DeleteFileNamingSchemeCompleted;
        
        public event SetDefaultFileNamingSchemeCompletedEventHandler SetDefaultFileNamingSchemeCompleted;
        
        public event GetAllFileNamingSchemesCompletedEventHandler GetAllFileNamingSchemesCompleted;
        
        public event ReserveFileNamingDescriptionsCompletedEventHandler ReserveFileNamingDescriptionsCompleted;
        
        public event RollbackFileNamingDescriptionsCompletedEventHandler RollbackFileNamingDescriptionsCompleted;
        
        public event GetAllBasicSearchPropertyDefinitionIdsCompletedEventHandler GetAllBasicSearchPropertyDefinitionIdsCompleted;
        
        public event AddDesignVisualizationFileAttachmentCompletedEventHandler AddDesignVisualizationFileAttachmentCompleted;
        
        public event SetDesignVisualizationAttachmentStatusByIdCompletedEventHandler SetDesignVisualizationAttachmentStatusByIdCompleted;
        
        public event GetDesignVisualizationAttachmentsByFileMasterIdsCompletedEventHandler GetDesignVisualizationAttachmentsByFileMasterIdsCompleted;
        
        public event GenerateFileNumberCompletedEventHandler GenerateFileNumberCompleted;
        
        public event GenerateFileNumbersCompletedEventHandler GenerateFileNumbersCompleted;
        
        public event AddNumberingSchemeCompletedEventHandler AddNumberingSchemeCompleted;
        
        public event UpdateNumberingSchemeCompletedEventHandler UpdateNumberingSchemeCompleted;
        
        public event DeleteNumberingSchemeCompletedEventHandler DeleteNumberingSchemeCompleted;
        
        public event GetFolderDeleteRestrictionsByIdCompletedEventHandler GetFolderDeleteRestrictionsByIdCompleted;
        
        public event GetFolderDeleteRestrictionsByIdsCompletedEventHandler GetFolderDeleteRestrictionsByIdsCompleted;
        
        public event UpdateFolderUNCPathCompletedEventHandler UpdateFolderUNCPathCompleted;
        
        public event UpdateFolderNameCompletedEventHandler UpdateFolderNameCompleted;
        
        public event GetFileByIdCompletedEventHandler GetFileByIdCompleted;
        
        public event GetFilesByIdsCompletedEventHandler GetFilesByIdsCompleted;
        
        public event GetEditedPropertiesByMasterIdsCompletedEventHandler GetEditedPropertiesByMasterIdsCompleted;
        
        public event FindLatestFilesByPathsCompletedEventHandler FindLatestFilesByPathsCompleted;
        
        public event FindFilesByPathsAndChecksumsCompletedEventHandler FindFilesByPathsAndChecksumsCompleted;
        
        public event FindLatestFilesByMasterIdsCompletedEventHandler FindLatestFilesByMasterIdsCompleted;
        
        public event FindFilesByFoldersNamesAndChecksumsCompletedEventHandler FindFilesByFoldersNamesAndChecksumsCompleted;
        
        public event FindFilePathsByNameAndChecksumCompletedEventHandler FindFilePathsByNameAndChecksumCompleted;
        
        public event FindFilesByDatesPathsAndChecksumsCompletedEventHandler FindFilesByDatesPathsAndChecksumsCompleted;
        
        public event FindFilesByFoldersDatesNamesAndChecksumsCompletedEventHandler FindFilesByFoldersDatesNamesAndChecksumsCompleted;
        
        public event FindFilePathsByDateNameAndChecksumCompletedEventHandler FindFilePathsByDateNameAndChecksumCompleted;
        
        public event DownloadFilePartCompletedEventHandler DownloadFilePartCompleted;
        
        public event UploadFilePartCompletedEventHandler UploadFilePartCompleted;
        
        public event AddFileCompletedEventHandler AddFileCompleted;
        
        public event AddUploadedFileCompletedEventHandler AddUploadedFileCompleted;
        
        public event CheckinFileCompletedEventHandler CheckinFileCompleted;
        
        public event CheckinUploadedFileCompletedEventHandler CheckinUploadedFileCompleted;
        
        public event CheckoutFileCompletedEventHandler CheckoutFileCompleted;
        
        public event UndoCheckoutFileCompletedEventHandler UndoCheckoutFileCompleted;
        
        public event UpdateFileAssociationReferencesCompletedEventHandler UpdateFileAssociationReferencesCompleted;
        
        public event DeleteFileFromFolderCompletedEventHandler DeleteFileFromFolderCompleted;
        
        public event DeleteFilesFromFolderCompletedEventHandler DeleteFilesFromFolderCompleted;
        
        public event DeleteFileFromFolderUnconditionalCompletedEventHandler DeleteFileFromFolderUnconditionalCompleted;
        
        public event DeleteFilesFromFolderUnconditionalCompletedEventHandler DeleteFilesFromFolderUnconditionalCompleted;
        
        public event GetFileDeleteRestrictionsByMasterIdCompletedEventHandler GetFileDeleteRestrictionsByMasterIdCompleted;
        
        // With no action or namespaces named, both default to the binding's, as the other operations spell them out.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetBreakDesignVisualizationLinkCommandList(BreakDesignVisualizationLinkCommandList commandList) {
            this.Invoke("SetBreakDesignVisualizationLinkCommandList", new object[] {
                        commandList});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FileNmngSchm AddFileNamingScheme(FileNmngSchm scheme) {
            object[] results = this.Invoke("AddFileNamingScheme", new object[] {
                        scheme});
            return ((FileNmngSchm)(results[0]));
        }
        
        private void OnGetComponentPropertiesOperationCompleted(object arg) {
            if ((this.GetComponentPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetComponentPropertiesCompleted(this, new GetComponentPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
    
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public partial class SecurityHeader : System.Web.Services.Protocols.SoapHeader {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class File {
        public long Id { get; set; }
        public long MasterId { get; set; }
        public string Name { get; set; }
        public long FolderId { get; set; }
        public int VerNum { get; set; }
        public string Comment { get; set; }
        public bool CheckedOut { get; set; }
        public string CkOutMach { get; set; }
        public string CkOutSpec { get; set; }
        public int Cksum { get; set; }
        public long FileSize { get; set; }
        public System.DateTime CreateDate { get; set; }
        public System.DateTime ModDate { get; set; }
        public FileClassification FileClass { get; set; }
        public bool Hidden { get; set; }
        public DesignVisualizationAttachmentStatus DesignVisAttmtStatus { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class Folder {
        public long Id { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FileAssocParam {
        public long CldFileId { get; set; }
        public FileAssociationTypeEnum Typ { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FileAssocParamArray {
        public FileAssocParam[] FileAssocParams { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FileAssoc {
        public File ParFile { get; set; }
        public File CldFile { get; set; }
        public FileAssociationTypeEnum Typ { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FileAssocArray {
        public long FileId { get; set; }
        public FileAssoc[] FileAssocs { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FilePath {
        public string Path { get; set; }
        public File File { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FilePathArray {
        public long FileId { get; set; }
        public FilePath[] FilePaths { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class BOM {
        public BOMComp[] CompArray { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class BOMComp {
        public string UniqueId { get; set; }
        public CompProp[] Props { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class CompProp {
        public string Name { get; set; }
        public string Val { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FileNmngSchm {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Prefix { get; set; }
        public bool IsDflt { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FileNmngDescr {
        public long SchmId { get; set; }
        public string Name { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class NumSchm {
        public long Id { get; set; }
        public string Name { get; set; }
        public NumSchmField[] FieldArray { get; set; }
        public bool ToUpper { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class NumSchmField {
        public string Name { get; set; }
        public NumSchmFieldType FieldTyp { get; set; }
        public string Val { get; set; }
        public int Len { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class StringArray {
        public string[] Items { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FolderDelRestric {
        public string Code { get; set; }
        public string Name { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FolderDelRestricArray {
        public long FolderId { get; set; }
        public FolderDelRestric[] FolderDelRestrics { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class FileDelRestric {
        public string Code { get; set; }
        public string Name { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class PropInst {
        public long EntityId { get; set; }
        public long PropDefId { get; set; }
        public string Val { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class BreakDesignVisualizationLinkCommandList {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum FileAssociationTypeEnum {
        None,
        Dependency,
        Attachment,
        All,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum FileClassification {
        None,
        DesignDocument,
        DesignVisualization,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum CheckoutFileOptions {
        Master,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum DesignVisualizationAttachmentStatus {
        None,
        UpToDate,
        OutOfDate,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum NumSchmFieldType {
        FixedText,
        FreeText,
        Autogenerated,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SetBreakDesignVisualizationLinkCommandListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetBlockExplorerDesignFileCheckinCompletedEventHandler(object sender, GetBlockExplorerDesignFileCheckinCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetBlockExplorerDesignFileCheckinCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBlockExplorerDesignFileCheckinCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SetBlockExplorerDesignFileCheckinCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetFileAssociationsByIdsCompletedEventHandler(object sender, GetFileAssociationsByIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetFileAssociationsByIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFileAssociationsByIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FileAssocArray[] Result { get { this.RaiseExceptionIfNecessary(); return ((FileAssocArray[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetLatestFileAssociationsByMasterIdsCompletedEventHandler(object sender, GetLatestFileAssociationsByMasterIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetLatestFileAssociationsByMasterIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetLatestFileAssociationsByMasterIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FileAssocArray[] Result { get { this.RaiseExceptionIfNecessary(); return ((FileAssocArray[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetRevisionFileAssociationsByIdsCompletedEventHandler(object sender, GetRevisionFileAssociationsByIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetRevisionFileAssociationsByIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRevisionFileAssociationsByIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FileAssocArray[] Result { get { this.RaiseExceptionIfNecessary(); return ((FileAssocArray[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetRevisionFileAssociationsByIds2CompletedEventHandler(object sender, GetRevisionFileAssociationsByIds2CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetRevisionFileAssociationsByIds2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRevisionFileAssociationsByIds2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FileAssocArray[] Result { get { this.RaiseExceptionIfNecessary(); return ((FileAssocArray[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetAssociatedFilePathsByIdsCompletedEventHandler(object sender, GetAssociatedFilePathsByIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetAssociatedFilePathsByIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAssociatedFilePathsByIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FilePathArray[] Result { get { this.RaiseExceptionIfNecessary(); return ((FilePathArray[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetRevisionAssociatedFilePathsByIdsCompletedEventHandler(object sender, GetRevisionAssociatedFilePathsByIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetRevisionAssociatedFilePathsByIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRevisionAssociatedFilePathsByIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FilePathArray[] Result { get { this.RaiseExceptionIfNecessary(); return ((FilePathArray[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetLatestAssociatedFilePathsByMasterIdsCompletedEventHandler(object sender, GetLatestAssociatedFilePathsByMasterIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetLatestAssociatedFilePathsByMasterIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetLatestAssociatedFilePathsByMasterIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FilePathArray[] Result { get { this.RaiseExceptionIfNecessary(); return ((FilePathArray[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void ValidateBOMByFileIdCompletedEventHandler(object sender, ValidateBOMByFileIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class ValidateBOMByFileIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ValidateBOMByFileIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetComponentPropertiesCompletedEventHandler(object sender, GetComponentPropertiesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetComponentPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetComponentPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public CompProp[] Result { get { this.RaiseExceptionIfNecessary(); return ((CompProp[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void AddFileNamingSchemeCompletedEventHandler(object sender, AddFileNamingSchemeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class AddFileNamingSchemeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddFileNamingSchemeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FileNmngSchm Result { get { this.RaiseExceptionIfNecessary(); return ((FileNmngSchm)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void UpdateFileNamingSchemeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void DeleteFileNamingSchemeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SetDefaultFileNamingSchemeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetAllFileNamingSchemesCompletedEventHandler(object sender, GetAllFileNamingSchemesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetAllFileNamingSchemesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAllFileNamingSchemesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FileNmngSchm[] Result { get { this.RaiseExceptionIfNecessary(); return ((FileNmngSchm[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void ReserveFileNamingDescriptionsCompletedEventHandler(object sender, ReserveFileNamingDescriptionsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class ReserveFileNamingDescriptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ReserveFileNamingDescriptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FileNmngDescr[] Result { get { this.RaiseExceptionIfNecessary(); return ((FileNmngDescr[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void RollbackFileNamingDescriptionsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetAllBasicSearchPropertyDefinitionIdsCompletedEventHandler(object sender, GetAllBasicSearchPropertyDefinitionIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetAllBasicSearchPropertyDefinitionIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAllBasicSearchPropertyDefinitionIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public long[] Result { get { this.RaiseExceptionIfNecessary(); return ((long[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void AddDesignVisualizationFileAttachmentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SetDesignVisualizationAttachmentStatusByIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetDesignVisualizationAttachmentsByFileMasterIdsCompletedEventHandler(object sender, GetDesignVisualizationAttachmentsByFileMasterIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetDesignVisualizationAttachmentsByFileMasterIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDesignVisualizationAttachmentsByFileMasterIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FileAssocArray[] Result { get { this.RaiseExceptionIfNecessary(); return ((FileAssocArray[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GenerateFileNumberCompletedEventHandler(object sender, GenerateFileNumberCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GenerateFileNumberCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GenerateFileNumberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GenerateFileNumbersCompletedEventHandler(object sender, GenerateFileNumbersCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GenerateFileNumbersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GenerateFileNumbersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string[] Result { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void AddNumberingSchemeCompletedEventHandler(object sender, AddNumberingSchemeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class AddNumberingSchemeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddNumberingSchemeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public NumSchm Result { get { this.RaiseExceptionIfNecessary(); return ((NumSchm)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void UpdateNumberingSchemeCompletedEventHandler(object sender, UpdateNumberingSchemeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class UpdateNumberingSchemeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateNumberingSchemeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public NumSchm Result { get { this.RaiseExceptionIfNecessary(); return ((NumSchm)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void DeleteNumberingSchemeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetFolderDeleteRestrictionsByIdCompletedEventHandler(object sender, GetFolderDeleteRestrictionsByIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetFolderDeleteRestrictionsByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFolderDeleteRestrictionsByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FolderDelRestric[] Result { get { this.RaiseExceptionIfNecessary(); return ((FolderDelRestric[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetFolderDeleteRestrictionsByIdsCompletedEventHandler(object sender, GetFolderDeleteRestrictionsByIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetFolderDeleteRestrictionsByIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFolderDeleteRestrictionsByIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FolderDelRestricArray[] Result { get { this.RaiseExceptionIfNecessary(); return ((FolderDelRestricArray[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void UpdateFolderUNCPathCompletedEventHandler(object sender, UpdateFolderUNCPathCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class UpdateFolderUNCPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateFolderUNCPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Folder Result { get { this.RaiseExceptionIfNecessary(); return ((Folder)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void UpdateFolderNameCompletedEventHandler(object sender, UpdateFolderNameCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class UpdateFolderNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateFolderNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Folder Result { get { this.RaiseExceptionIfNecessary(); return ((Folder)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetFileByIdCompletedEventHandler(object sender, GetFileByIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetFileByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFileByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File Result { get { this.RaiseExceptionIfNecessary(); return ((File)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetFilesByIdsCompletedEventHandler(object sender, GetFilesByIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetFilesByIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFilesByIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File[] Result { get { this.RaiseExceptionIfNecessary(); return ((File[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetEditedPropertiesByMasterIdsCompletedEventHandler(object sender, GetEditedPropertiesByMasterIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetEditedPropertiesByMasterIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetEditedPropertiesByMasterIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PropInst[] Result { get { this.RaiseExceptionIfNecessary(); return ((PropInst[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void FindLatestFilesByPathsCompletedEventHandler(object sender, FindLatestFilesByPathsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class FindLatestFilesByPathsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindLatestFilesByPathsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File[] Result { get { this.RaiseExceptionIfNecessary(); return ((File[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void FindFilesByPathsAndChecksumsCompletedEventHandler(object sender, FindFilesByPathsAndChecksumsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class FindFilesByPathsAndChecksumsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindFilesByPathsAndChecksumsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File[] Result { get { this.RaiseExceptionIfNecessary(); return ((File[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void FindLatestFilesByMasterIdsCompletedEventHandler(object sender, FindLatestFilesByMasterIdsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class FindLatestFilesByMasterIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindLatestFilesByMasterIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File[] Result { get { this.RaiseExceptionIfNecessary(); return ((File[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void FindFilesByFoldersNamesAndChecksumsCompletedEventHandler(object sender, FindFilesByFoldersNamesAndChecksumsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class FindFilesByFoldersNamesAndChecksumsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindFilesByFoldersNamesAndChecksumsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File[] Result { get { this.RaiseExceptionIfNecessary(); return ((File[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void FindFilePathsByNameAndChecksumCompletedEventHandler(object sender, FindFilePathsByNameAndChecksumCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class FindFilePathsByNameAndChecksumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindFilePathsByNameAndChecksumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FilePath[] Result { get { this.RaiseExceptionIfNecessary(); return ((FilePath[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void FindFilesByDatesPathsAndChecksumsCompletedEventHandler(object sender, FindFilesByDatesPathsAndChecksumsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class FindFilesByDatesPathsAndChecksumsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindFilesByDatesPathsAndChecksumsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File[] Result { get { this.RaiseExceptionIfNecessary(); return ((File[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void FindFilesByFoldersDatesNamesAndChecksumsCompletedEventHandler(object sender, FindFilesByFoldersDatesNamesAndChecksumsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class FindFilesByFoldersDatesNamesAndChecksumsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindFilesByFoldersDatesNamesAndChecksumsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File[] Result { get { this.RaiseExceptionIfNecessary(); return ((File[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void FindFilePathsByDateNameAndChecksumCompletedEventHandler(object sender, FindFilePathsByDateNameAndChecksumCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class FindFilePathsByDateNameAndChecksumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindFilePathsByDateNameAndChecksumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FilePath[] Result { get { this.RaiseExceptionIfNecessary(); return ((FilePath[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void DownloadFilePartCompletedEventHandler(object sender, DownloadFilePartCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class DownloadFilePartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DownloadFilePartCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public byte[] Result { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void UploadFilePartCompletedEventHandler(object sender, UploadFilePartCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class UploadFilePartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadFilePartCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Guid Result { get { this.RaiseExceptionIfNecessary(); return ((System.Guid)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void AddFileCompletedEventHandler(object sender, AddFileCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class AddFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File Result { get { this.RaiseExceptionIfNecessary(); return ((File)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void AddUploadedFileCompletedEventHandler(object sender, AddUploadedFileCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class AddUploadedFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddUploadedFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File Result { get { this.RaiseExceptionIfNecessary(); return ((File)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void CheckinFileCompletedEventHandler(object sender, CheckinFileCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class CheckinFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckinFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File Result { get { this.RaiseExceptionIfNecessary(); return ((File)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void CheckinUploadedFileCompletedEventHandler(object sender, CheckinUploadedFileCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class CheckinUploadedFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckinUploadedFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File Result { get { this.RaiseExceptionIfNecessary(); return ((File)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void CheckoutFileCompletedEventHandler(object sender, CheckoutFileCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class CheckoutFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckoutFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File Result { get { this.RaiseExceptionIfNecessary(); return ((File)(this.results[0])); } }
        public byte[] fileContents { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void UndoCheckoutFileCompletedEventHandler(object sender, UndoCheckoutFileCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class UndoCheckoutFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UndoCheckoutFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public File Result { get { this.RaiseExceptionIfNecessary(); return ((File)(this.results[0])); } }
        public byte[] fileContents { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void UpdateFileAssociationReferencesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void DeleteFileFromFolderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void DeleteFilesFromFolderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void DeleteFileFromFolderUnconditionalCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void DeleteFilesFromFolderUnconditionalCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetFileDeleteRestrictionsByMasterIdCompletedEventHandler(object sender, GetFileDeleteRestrictionsByMasterIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetFileDeleteRestrictionsByMasterIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFileDeleteRestrictionsByMasterIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FileDelRestric[] Result { get { this.RaiseExceptionIfNecessary(); return ((FileDelRestric[])(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void FindLinksBySearchConditionsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void UpdateLabelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetFileFoldersByLabelIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void MoveFolderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetFolderMoveRestrictionsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

}

#pragma warning restore 1591
