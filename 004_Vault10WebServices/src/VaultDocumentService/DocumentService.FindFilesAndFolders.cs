namespace Vault10WebServices.VaultDocumentService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class DocumentService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Every method in this class follows the same pattern. The SOAPAction string here must
        /// exactly match the operation the server publishes. With the literal, wrapped style, the
        /// request is one element named after the method. Each parameter becomes a child element
        /// named after that parameter, so renaming a C# parameter changes the XML sent and the
        /// server will no longer bind it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetFolderDeleteRestrictionsById", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FolderDelRestric[] GetFolderDeleteRestrictionsById(long folderId) {
            // The first argument to Invoke must be the name of this method as declared with the
            // SOAP attribute, because Invoke looks up the method metadata by that name. The object
            // array must list the arguments in declaration order.
            object[] results = this.Invoke("GetFolderDeleteRestrictionsById", new object[] {
                        folderId});
            // In a wrapped response, index 0 holds the return value. It comes back as object, so a
            // response whose element type does not match FolderDelRestric[] fails here with an
            // invalid cast rather than inside Invoke. An empty or absent result element gives
            // null, not an empty array.
            return ((FolderDelRestric[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFolderDeleteRestrictionsByIdAsync(long folderId) {
            // This overload passes a null userState. When several of these calls run at once, the
            // handler cannot tell their results apart, so use the userState overload.
            this.GetFolderDeleteRestrictionsByIdAsync(folderId, null);
        }
        
        /// <remarks/>
        public void GetFolderDeleteRestrictionsByIdAsync(long folderId, object userState) {
            // The completion delegate is created on the first background call and then reused.
            // Each later call on this instance shares it, so the per-call identity travels only in
            // userState.
            if ((this.GetFolderDeleteRestrictionsByIdOperationCompleted == null)) {
                this.GetFolderDeleteRestrictionsByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFolderDeleteRestrictionsByIdOperationCompleted);
            }
            // InvokeAsync returns immediately. The completion callback is posted to the
            // synchronization context captured when this call starts, so on a UI thread the event
            // is raised on that thread. Server faults and transport errors are not thrown here.
            // They arrive in the event arguments' Error property.
            this.InvokeAsync("GetFolderDeleteRestrictionsById", new object[] {
                        folderId}, this.GetFolderDeleteRestrictionsByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished background call, whether it succeeded, failed or was cancelled.
        /// The argument is always the InvokeCompletedEventArgs that the base class builds.
        /// </summary>
        private void OnGetFolderDeleteRestrictionsByIdOperationCompleted(object arg) {
            // When no handler is attached at completion time, the result is dropped. That includes
            // any error, so a failed call goes unnoticed. A handler attached after the call starts
            // still receives the result, because this check happens only when the call completes.
            if ((this.GetFolderDeleteRestrictionsByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. Reading
                // the result from the typed arguments throws if Error is set or Cancelled is true.
                this.GetFolderDeleteRestrictionsByIdCompleted(this, new GetFolderDeleteRestrictionsByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetFolderDeleteRestrictionsByIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FolderDelRestricArray[] GetFolderDeleteRestrictionsByIds(long[] folderIds) {
            // The whole id array goes out in one request. The reply is one FolderDelRestricArray
            // per entry, and whether that follows the order of folderIds is decided by the server.
            object[] results = this.Invoke("GetFolderDeleteRestrictionsByIds", new object[] {
                        folderIds});
            // The reply is an array of arrays, so a folder may carry several delete restrictions.
            // Each entry needs its own null check, as does the outer array.
            return ((FolderDelRestricArray[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFolderDeleteRestrictionsByIdsAsync(long[] folderIds) {
            // The null userState means concurrent calls cannot be distinguished in the completion
            // handler.
            this.GetFolderDeleteRestrictionsByIdsAsync(folderIds, null);
        }
        
        /// <remarks/>
        public void GetFolderDeleteRestrictionsByIdsAsync(long[] folderIds, object userState) {
            if ((this.GetFolderDeleteRestrictionsByIdsOperationCompleted == null)) {
                this.GetFolderDeleteRestrictionsByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFolderDeleteRestrictionsByIdsOperationCompleted);
            }
            // The folderIds array goes into the request as it stands. Changes the caller makes to
            // it before the request is serialized may be sent.
            this.InvokeAsync("GetFolderDeleteRestrictionsByIds", new object[] {
                        folderIds}, this.GetFolderDeleteRestrictionsByIdsOperationCompleted, userState);
        }
        
        private void OnGetFolderDeleteRestrictionsByIdsOperationCompleted(object arg) {
            if ((this.GetFolderDeleteRestrictionsByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFolderDeleteRestrictionsByIdsCompleted(this, new GetFolderDeleteRestrictionsByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/UpdateFolderUNCPath", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Folder UpdateFolderUNCPath(long folderId, string uncPath) {
            // This call changes server state. A retry after a timeout may apply the update twice,
            // or it may fail if the first attempt already succeeded.
            object[] results = this.Invoke("UpdateFolderUNCPath", new object[] {
                        folderId,
                        uncPath});
            // Returns the Folder as the server reports it after the update, which may differ from
            // the values sent.
            return ((Folder)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateFolderUNCPathAsync(long folderId, string uncPath) {
            this.UpdateFolderUNCPathAsync(folderId, uncPath, null);
        }
        
        /// <remarks/>
        public void UpdateFolderUNCPathAsync(long folderId, string uncPath, object userState) {
            if ((this.UpdateFolderUNCPathOperationCompleted == null)) {
                this.UpdateFolderUNCPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFolderUNCPathOperationCompleted);
            }
            // Background form of a state-changing call. Read the Error property in the completion
            // handler to know whether the update was applied.
            this.InvokeAsync("UpdateFolderUNCPath", new object[] {
                        folderId,
                        uncPath}, this.UpdateFolderUNCPathOperationCompleted, userState);
        }
        
        private void OnUpdateFolderUNCPathOperationCompleted(object arg) {
            if ((this.UpdateFolderUNCPathCompleted != null)) {
                // The cast holds because the base class always passes InvokeCompletedEventArgs to
                // this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFolderUNCPathCompleted(this, new UpdateFolderUNCPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/UpdateFolderName", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public Folder UpdateFolderName(long folderId, string folderName) {
            // Sends a rename. The returned Folder is the server's copy, so callers should replace
            // any cached Folder with it rather than patch the old object.
            object[] results = this.Invoke("UpdateFolderName", new object[] {
                        folderId,
                        folderName});
            return ((Folder)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateFolderNameAsync(long folderId, string folderName) {
            this.UpdateFolderNameAsync(folderId, folderName, null);
        }
        
        /// <remarks/>
        public void UpdateFolderNameAsync(long folderId, string folderName, object userState) {
            if ((this.UpdateFolderNameOperationCompleted == null)) {
                this.UpdateFolderNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFolderNameOperationCompleted);
            }
            // Background form of the rename. Completion arrives on the captured context, not on
            // the calling thread.
            this.InvokeAsync("UpdateFolderName", new object[] {
                        folderId,
                        folderName}, this.UpdateFolderNameOperationCompleted, userState);
        }
        
        private void OnUpdateFolderNameOperationCompleted(object arg) {
            if ((this.UpdateFolderNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFolderNameCompleted(this, new UpdateFolderNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetFileById", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public File GetFileById(long fileId) {
            // A single id yields one File. Whether a missing id gives null or a SOAP fault depends
            // on the server. A fault surfaces here as a SoapException.
            object[] results = this.Invoke("GetFileById", new object[] {
                        fileId});
            // The value may be null when the response has no return element.
            return ((File)(results[0]));
        }
        
        /// <remarks/>
        public void GetFileByIdAsync(long fileId) {
            this.GetFileByIdAsync(fileId, null);
        }
        
        /// <remarks/>
        public void GetFileByIdAsync(long fileId, object userState) {
            if ((this.GetFileByIdOperationCompleted == null)) {
                this.GetFileByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileByIdOperationCompleted);
            }
            this.InvokeAsync("GetFileById", new object[] {
                        fileId}, this.GetFileByIdOperationCompleted, userState);
        }
        
        private void OnGetFileByIdOperationCompleted(object arg) {
            if ((this.GetFileByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFileByIdCompleted(this, new GetFileByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetFilesByIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public File[] GetFilesByIds(long[] fileIds) {
            // An empty fileIds array is still sent as a request. The client has no shortcut that
            // returns early.
            object[] results = this.Invoke("GetFilesByIds", new object[] {
                        fileIds});
            return ((File[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFilesByIdsAsync(long[] fileIds) {
            this.GetFilesByIdsAsync(fileIds, null);
        }
        
        /// <remarks/>
        public void GetFilesByIdsAsync(long[] fileIds, object userState) {
            if ((this.GetFilesByIdsOperationCompleted == null)) {
                this.GetFilesByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilesByIdsOperationCompleted);
            }
            // The array reference is stored for the background request. Do not change fileIds
            // until the completion event fires.
            this.InvokeAsync("GetFilesByIds", new object[] {
                        fileIds}, this.GetFilesByIdsOperationCompleted, userState);
        }
        
        private void OnGetFilesByIdsOperationCompleted(object arg) {
            if ((this.GetFilesByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFilesByIdsCompleted(this, new GetFilesByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetEditedPropertiesByMasterIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public PropInst[] GetEditedPropertiesByMasterIds(long[] fileMasterIds) {
            // Takes master ids, not file version ids. Passing a value from GetFileById's id
            // parameter here targets a different key.
            object[] results = this.Invoke("GetEditedPropertiesByMasterIds", new object[] {
                        fileMasterIds});
            return ((PropInst[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEditedPropertiesByMasterIdsAsync(long[] fileMasterIds) {
            this.GetEditedPropertiesByMasterIdsAsync(fileMasterIds, null);
        }
        
        /// <remarks/>
        public void GetEditedPropertiesByMasterIdsAsync(long[] fileMasterIds, object userState) {
            if ((this.GetEditedPropertiesByMasterIdsOperationCompleted == null)) {
                this.GetEditedPropertiesByMasterIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEditedPropertiesByMasterIdsOperationCompleted);
            }
            this.InvokeAsync("GetEditedPropertiesByMasterIds", new object[] {
                        fileMasterIds}, this.GetEditedPropertiesByMasterIdsOperationCompleted, userState);
        }
        
        private void OnGetEditedPropertiesByMasterIdsOperationCompleted(object arg) {
            if ((this.GetEditedPropertiesByMasterIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEditedPropertiesByMasterIdsCompleted(this, new GetEditedPropertiesByMasterIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/FindLatestFilesByPaths", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public File[] FindLatestFilesByPaths(string[] filePaths) {
            // The lookup is by the paths given. Path format and matching rules, such as case and
            // separators, are applied by the server.
            object[] results = this.Invoke("FindLatestFilesByPaths", new object[] {
                        filePaths});
            return ((File[])(results[0]));
        }
        
        /// <remarks/>
        public void FindLatestFilesByPathsAsync(string[] filePaths) {
            this.FindLatestFilesByPathsAsync(filePaths, null);
        }
        
        /// <remarks/>
        public void FindLatestFilesByPathsAsync(string[] filePaths, object userState) {
            if ((this.FindLatestFilesByPathsOperationCompleted == null)) {
                this.FindLatestFilesByPathsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindLatestFilesByPathsOperationCompleted);
            }
            this.InvokeAsync("FindLatestFilesByPaths", new object[] {
                        filePaths}, this.FindLatestFilesByPathsOperationCompleted, userState);
        }
        
        private void OnFindLatestFilesByPathsOperationCompleted(object arg) {
            if ((this.FindLatestFilesByPathsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindLatestFilesByPathsCompleted(this, new FindLatestFilesByPathsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/FindFilesByPathsAndChecksums", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public File[] FindFilesByPathsAndChecksums(string[] filePaths, int[] checksums) {
            // The paths and checksums go out as two separate arrays. Nothing on this side checks
            // that their lengths agree, so a length mismatch is left for the server to handle.
            object[] results = this.Invoke("FindFilesByPathsAndChecksums", new object[] {
                        filePaths,
                        checksums});
            return ((File[])(results[0]));
        }
        
        /// <remarks/>
        public void FindFilesByPathsAndChecksumsAsync(string[] filePaths, int[] checksums) {
            this.FindFilesByPathsAndChecksumsAsync(filePaths, checksums, null);
        }
        
        /// <remarks/>
        public void FindFilesByPathsAndChecksumsAsync(string[] filePaths, int[] checksums, object userState) {
            if ((this.FindFilesByPathsAndChecksumsOperationCompleted == null)) {
                this.FindFilesByPathsAndChecksumsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindFilesByPathsAndChecksumsOperationCompleted);
            }
            // The paths and checksums are queued together as one background request.
            this.InvokeAsync("FindFilesByPathsAndChecksums", new object[] {
                        filePaths,
                        checksums}, this.FindFilesByPathsAndChecksumsOperationCompleted, userState);
        }
        
        private void OnFindFilesByPathsAndChecksumsOperationCompleted(object arg) {
            if ((this.FindFilesByPathsAndChecksumsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindFilesByPathsAndChecksumsCompleted(this, new FindFilesByPathsAndChecksumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/FindLatestFilesByMasterIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public File[] FindLatestFilesByMasterIds(long[] masterids) {
            // The key is masterids, as the parameter is spelled. The wire element takes that exact
            // lowercase name.
            object[] results = this.Invoke("FindLatestFilesByMasterIds", new object[] {
                        masterids});
            return ((File[])(results[0]));
        }
        
        /// <remarks/>
        public void FindLatestFilesByMasterIdsAsync(long[] masterids) {
            this.FindLatestFilesByMasterIdsAsync(masterids, null);
        }
        
        /// <remarks/>
        public void FindLatestFilesByMasterIdsAsync(long[] masterids, object userState) {
            if ((this.FindLatestFilesByMasterIdsOperationCompleted == null)) {
                this.FindLatestFilesByMasterIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindLatestFilesByMasterIdsOperationCompleted);
            }
            this.InvokeAsync("FindLatestFilesByMasterIds", new object[] {
                        masterids}, this.FindLatestFilesByMasterIdsOperationCompleted, userState);
        }
        
        private void OnFindLatestFilesByMasterIdsOperationCompleted(object arg) {
            if ((this.FindLatestFilesByMasterIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindLatestFilesByMasterIdsCompleted(this, new FindLatestFilesByMasterIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/FindFilesByFoldersNamesAndChecksums", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public File[] FindFilesByFoldersNamesAndChecksums(long[] folderIds, string[] filenames, int[] checksums) {
            // Ids, names and checksums are sent as three independent arrays. How the server pairs
            // them, and what happens when their lengths differ, is not checked here.
            object[] results = this.Invoke("FindFilesByFoldersNamesAndChecksums", new object[] {
                        folderIds,
                        filenames,
                        checksums});
            return ((File[])(results[0]));
        }
        
        /// <remarks/>
        public void FindFilesByFoldersNamesAndChecksumsAsync(long[] folderIds, string[] filenames, int[] checksums) {
            this.FindFilesByFoldersNamesAndChecksumsAsync(folderIds, filenames, checksums, null);
        }
        
        /// <remarks/>
        public void FindFilesByFoldersNamesAndChecksumsAsync(long[] folderIds, string[] filenames, int[] checksums, object userState) {
            if ((this.FindFilesByFoldersNamesAndChecksumsOperationCompleted == null)) {
                this.FindFilesByFoldersNamesAndChecksumsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindFilesByFoldersNamesAndChecksumsOperationCompleted);
            }
            // Three arrays are queued for one background request. The pairing of their entries is
            // left to the server.
            this.InvokeAsync("FindFilesByFoldersNamesAndChecksums", new object[] {
                        folderIds,
                        filenames,
                        checksums}, this.FindFilesByFoldersNamesAndChecksumsOperationCompleted, userState);
        }
        
        private void OnFindFilesByFoldersNamesAndChecksumsOperationCompleted(object arg) {
            if ((this.FindFilesByFoldersNamesAndChecksumsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindFilesByFoldersNamesAndChecksumsCompleted(this, new FindFilesByFoldersNamesAndChecksumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/FindFilePathsByNameAndChecksum", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FilePath[] FindFilePathsByNameAndChecksum(string fileName, int checksum) {
            // A single name and checksum can match several stored files, so the reply is an array
            // of FilePath.
            object[] results = this.Invoke("FindFilePathsByNameAndChecksum", new object[] {
                        fileName,
                        checksum});
            return ((FilePath[])(results[0]));
        }
        
        /// <remarks/>
        public void FindFilePathsByNameAndChecksumAsync(string fileName, int checksum) {
            this.FindFilePathsByNameAndChecksumAsync(fileName, checksum, null);
        }
        
        /// <remarks/>
        public void FindFilePathsByNameAndChecksumAsync(string fileName, int checksum, object userState) {
            if ((this.FindFilePathsByNameAndChecksumOperationCompleted == null)) {
                this.FindFilePathsByNameAndChecksumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindFilePathsByNameAndChecksumOperationCompleted);
            }
            this.InvokeAsync("FindFilePathsByNameAndChecksum", new object[] {
                        fileName,
                        checksum}, this.FindFilePathsByNameAndChecksumOperationCompleted, userState);
        }
        
        private void OnFindFilePathsByNameAndChecksumOperationCompleted(object arg) {
            if ((this.FindFilePathsByNameAndChecksumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindFilePathsByNameAndChecksumCompleted(this, new FindFilePathsByNameAndChecksumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/FindFilesByDatesPathsAndChecksums", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public File[] FindFilesByDatesPathsAndChecksums(string[] filePaths, int[] checksums, System.DateTime[] createDates) {
            // The createDates values are serialized according to their DateTime Kind. Mixing Kinds
            // in one array produces values with and without offsets in the same request.
            object[] results = this.Invoke("FindFilesByDatesPathsAndChecksums", new object[] {
                        filePaths,
                        checksums,
                        createDates});
            return ((File[])(results[0]));
        }
        
        /// <remarks/>
        public void FindFilesByDatesPathsAndChecksumsAsync(string[] filePaths, int[] checksums, System.DateTime[] createDates) {
            this.FindFilesByDatesPathsAndChecksumsAsync(filePaths, checksums, createDates, null);
        }
        
        /// <remarks/>
        public void FindFilesByDatesPathsAndChecksumsAsync(string[] filePaths, int[] checksums, System.DateTime[] createDates, object userState) {
            if ((this.FindFilesByDatesPathsAndChecksumsOperationCompleted == null)) {
                this.FindFilesByDatesPathsAndChecksumsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindFilesByDatesPathsAndChecksumsOperationCompleted);
            }
            // The three arrays are captured as references when the request is queued.
            this.InvokeAsync("FindFilesByDatesPathsAndChecksums", new object[] {
                        filePaths,
                        checksums,
                        createDates}, this.FindFilesByDatesPathsAndChecksumsOperationCompleted, userState);
        }
        
        private void OnFindFilesByDatesPathsAndChecksumsOperationCompleted(object arg) {
            if ((this.FindFilesByDatesPathsAndChecksumsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindFilesByDatesPathsAndChecksumsCompleted(this, new FindFilesByDatesPathsAndChecksumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string is split across two literals only for line length. The compiler joins
        /// them into one constant, which must still spell the full operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/FindFilesByFoldersDatesNamesAndChecksu" +
            "ms", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public File[] FindFilesByFoldersDatesNamesAndChecksums(long[] folderIds, string[] filenames, int[] checksums, System.DateTime[] createDates) {
            // The four arrays are sent separately and not compared on the client. Each DateTime is
            // written as an xs:dateTime. Its Kind decides whether an offset is included, so Local,
            // Utc and Unspecified values for the same moment can serialize differently.
            object[] results = this.Invoke("FindFilesByFoldersDatesNamesAndChecksums", new object[] {
                        folderIds,
                        filenames,
                        checksums,
                        createDates});
            return ((File[])(results[0]));
        }
        
        /// <remarks/>
        public void FindFilesByFoldersDatesNamesAndChecksumsAsync(long[] folderIds, string[] filenames, int[] checksums, System.DateTime[] createDates) {
            this.FindFilesByFoldersDatesNamesAndChecksumsAsync(folderIds, filenames, checksums, createDates, null);
        }
        
        /// <remarks/>
        public void FindFilesByFoldersDatesNamesAndChecksumsAsync(long[] folderIds, string[] filenames, int[] checksums, System.DateTime[] createDates, object userState) {
            if ((this.FindFilesByFoldersDatesNamesAndChecksumsOperationCompleted == null)) {
                this.FindFilesByFoldersDatesNamesAndChecksumsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindFilesByFoldersDatesNamesAndChecksumsOperationCompleted);
            }
            // All four arrays travel together in one request and are not checked against each
            // other here.
            this.InvokeAsync("FindFilesByFoldersDatesNamesAndChecksums", new object[] {
                        folderIds,
                        filenames,
                        checksums,
                        createDates}, this.FindFilesByFoldersDatesNamesAndChecksumsOperationCompleted, userState);
        }
        
        private void OnFindFilesByFoldersDatesNamesAndChecksumsOperationCompleted(object arg) {
            if ((this.FindFilesByFoldersDatesNamesAndChecksumsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindFilesByFoldersDatesNamesAndChecksumsCompleted(this, new FindFilesByFoldersDatesNamesAndChecksumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/FindFilePathsByDateNameAndChecksum", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FilePath[] FindFilePathsByDateNameAndChecksum(string fileName, int checksum, System.DateTime createdate) {
            // The createdate value is written with its Kind: Utc adds a Z, Local adds the
            // machine's offset, and Unspecified adds nothing. Pass the Kind the server expects.
            object[] results = this.Invoke("FindFilePathsByDateNameAndChecksum", new object[] {
                        fileName,
                        checksum,
                        createdate});
            return ((FilePath[])(results[0]));
        }
        
        /// <remarks/>
        public void FindFilePathsByDateNameAndChecksumAsync(string fileName, int checksum, System.DateTime createdate) {
            this.FindFilePathsByDateNameAndChecksumAsync(fileName, checksum, createdate, null);
        }
        
        /// <remarks/>
        public void FindFilePathsByDateNameAndChecksumAsync(string fileName, int checksum, System.DateTime createdate, object userState) {
            if ((this.FindFilePathsByDateNameAndChecksumOperationCompleted == null)) {
                this.FindFilePathsByDateNameAndChecksumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindFilePathsByDateNameAndChecksumOperationCompleted);
            }
            // Completion for this lookup comes through the
            // FindFilePathsByDateNameAndChecksumCompleted event. The null check below also applies
            // here: with no handler, the result and any error are lost.
            this.InvokeAsync("FindFilePathsByDateNameAndChecksum", new object[] {
                        fileName,
                        checksum,
                        createdate}, this.FindFilePathsByDateNameAndChecksumOperationCompleted, userState);
        }
        
        private void OnFindFilePathsByDateNameAndChecksumOperationCompleted(object arg) {
            if ((this.FindFilePathsByDateNameAndChecksumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindFilePathsByDateNameAndChecksumCompleted(this, new FindFilePathsByDateNameAndChecksumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
