namespace Vault10WebServices.VaultDocumentService {
    
    
    public partial class DocumentService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The framework passes the completion argument as an InvokeCompletedEventArgs. Results,
        /// Error, Cancelled and UserState are copied unchanged into the typed event args. If no
        /// handler is attached, the result is dropped.
        /// </summary>
        private void OnDownloadFilePartOperationCompleted(object arg) {
            if ((this.DownloadFilePartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadFilePartCompleted(this, new DownloadFilePartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The header attribute makes the proxy send the SecurityHeaderValue member as a SOAP
        /// header with this call, so it must be set before calling. Its value is read when the call
        /// is made, not when the proxy is constructed.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/UploadFilePart", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid UploadFilePart(System.Guid uploadIdentifier, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] filePart) {
            // With the wrapped parameter style, the argument array is written as child elements in
            // this order. The order and names must match the reflected method's parameters.
            object[] results = this.Invoke("UploadFilePart", new object[] {
                        uploadIdentifier,
                        filePart});
            // The value returned in the first slot is cast back to a Guid. It is passed as
            // uploadIdentifier to the next part and then to AddUploadedFile or
            // CheckinUploadedFile.
            return ((System.Guid)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState, so completion events from it cannot be told apart
        /// by state.
        /// </summary>
        public void UploadFilePartAsync(System.Guid uploadIdentifier, byte[] filePart) {
            this.UploadFilePartAsync(uploadIdentifier, filePart, null);
        }
        
        public void UploadFilePartAsync(System.Guid uploadIdentifier, byte[] filePart, object userState) {
            // The callback delegate is created on first use and then reused by every later
            // asynchronous call, so no new delegate is allocated per request.
            if ((this.UploadFilePartOperationCompleted == null)) {
                this.UploadFilePartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadFilePartOperationCompleted);
            }
            // The completion callback is posted through the synchronization context captured when
            // this call starts. Starting it from a UI thread raises the completed event on that
            // thread.
            this.InvokeAsync("UploadFilePart", new object[] {
                        uploadIdentifier,
                        filePart}, this.UploadFilePartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same forwarding pattern as the other completion handlers. The raw completion argument is
        /// wrapped in the typed event args for this operation.
        /// </summary>
        private void OnUploadFilePartOperationCompleted(object arg) {
            if ((this.UploadFilePartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadFilePartCompleted(this, new UploadFilePartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/AddFile", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File AddFile(long folderId, string fileName, string comment, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClassification, bool hidden, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] fileContents) {
            // This call sends the entire file in one request body. For large files, the
            // UploadFilePart then AddUploadedFile sequence avoids one oversized message.
            object[] results = this.Invoke("AddFile", new object[] {
                        folderId,
                        fileName,
                        comment,
                        lastWrite,
                        associations,
                        bom,
                        fileClassification,
                        hidden,
                        fileContents});
            // A SOAP fault from the server surfaces as an exception from Invoke, so this cast only
            // runs on success.
            return ((File)(results[0]));
        }
        
        public void AddFileAsync(long folderId, string fileName, string comment, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClassification, bool hidden, byte[] fileContents) {
            this.AddFileAsync(folderId, fileName, comment, lastWrite, associations, bom, fileClassification, hidden, fileContents, null);
        }
        
        public void AddFileAsync(long folderId, string fileName, string comment, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClassification, bool hidden, byte[] fileContents, object userState) {
            if ((this.AddFileOperationCompleted == null)) {
                this.AddFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFileOperationCompleted);
            }
            this.InvokeAsync("AddFile", new object[] {
                        folderId,
                        fileName,
                        comment,
                        lastWrite,
                        associations,
                        bom,
                        fileClassification,
                        hidden,
                        fileContents}, this.AddFileOperationCompleted, userState);
        }
        
        private void OnAddFileOperationCompleted(object arg) {
            if ((this.AddFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddFileCompleted(this, new AddFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This call expects the upload identifier produced by the UploadFilePart calls that came
        /// before it. The file content itself is not part of this message.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/AddUploadedFile", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File AddUploadedFile(long folderId, string fileName, string comment, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClass, bool hidden, System.Guid uploadIdentifier) {
            // The upload identifier is the last element here. CheckinUploadedFile places it before
            // the classification instead, so each array must follow its own method's signature.
            object[] results = this.Invoke("AddUploadedFile", new object[] {
                        folderId,
                        fileName,
                        comment,
                        lastWrite,
                        associations,
                        bom,
                        fileClass,
                        hidden,
                        uploadIdentifier});
            return ((File)(results[0]));
        }
        
        public void AddUploadedFileAsync(long folderId, string fileName, string comment, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClass, bool hidden, System.Guid uploadIdentifier) {
            this.AddUploadedFileAsync(folderId, fileName, comment, lastWrite, associations, bom, fileClass, hidden, uploadIdentifier, null);
        }
        
        public void AddUploadedFileAsync(long folderId, string fileName, string comment, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClass, bool hidden, System.Guid uploadIdentifier, object userState) {
            if ((this.AddUploadedFileOperationCompleted == null)) {
                this.AddUploadedFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddUploadedFileOperationCompleted);
            }
            this.InvokeAsync("AddUploadedFile", new object[] {
                        folderId,
                        fileName,
                        comment,
                        lastWrite,
                        associations,
                        bom,
                        fileClass,
                        hidden,
                        uploadIdentifier}, this.AddUploadedFileOperationCompleted, userState);
        }
        
        private void OnAddUploadedFileOperationCompleted(object arg) {
            if ((this.AddUploadedFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddUploadedFileCompleted(this, new AddUploadedFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/CheckinFile", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File CheckinFile(long fileMasterId, string comment, bool keepCheckedOut, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, FileClassification fileClassification, bool hidden, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] fileContents) {
            // keepCheckedOut, copyBom and hidden are sent as plain booleans. A false value is
            // still written, so leaving one out is not the same as sending false.
            object[] results = this.Invoke("CheckinFile", new object[] {
                        fileMasterId,
                        comment,
                        keepCheckedOut,
                        lastWrite,
                        associations,
                        bom,
                        copyBom,
                        newFileName,
                        fileClassification,
                        hidden,
                        fileContents});
            return ((File)(results[0]));
        }
        
        public void CheckinFileAsync(long fileMasterId, string comment, bool keepCheckedOut, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, FileClassification fileClassification, bool hidden, byte[] fileContents) {
            this.CheckinFileAsync(fileMasterId, comment, keepCheckedOut, lastWrite, associations, bom, copyBom, newFileName, fileClassification, hidden, fileContents, null);
        }
        
        public void CheckinFileAsync(long fileMasterId, string comment, bool keepCheckedOut, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, FileClassification fileClassification, bool hidden, byte[] fileContents, object userState) {
            if ((this.CheckinFileOperationCompleted == null)) {
                this.CheckinFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckinFileOperationCompleted);
            }
            this.InvokeAsync("CheckinFile", new object[] {
                        fileMasterId,
                        comment,
                        keepCheckedOut,
                        lastWrite,
                        associations,
                        bom,
                        copyBom,
                        newFileName,
                        fileClassification,
                        hidden,
                        fileContents}, this.CheckinFileOperationCompleted, userState);
        }
        
        private void OnCheckinFileOperationCompleted(object arg) {
            if ((this.CheckinFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckinFileCompleted(this, new CheckinFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/CheckinUploadedFile", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File CheckinUploadedFile(long fileMasterId, string comment, bool keepCheckedOut, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, System.Guid uploadIdentifier, FileClassification fileClassification, bool hidden) {
            // The upload identifier comes after newFileName and before fileClassification.
            // Reordering this array breaks the request element order.
            object[] results = this.Invoke("CheckinUploadedFile", new object[] {
                        fileMasterId,
                        comment,
                        keepCheckedOut,
                        lastWrite,
                        associations,
                        bom,
                        copyBom,
                        newFileName,
                        uploadIdentifier,
                        fileClassification,
                        hidden});
            return ((File)(results[0]));
        }
        
        public void CheckinUploadedFileAsync(long fileMasterId, string comment, bool keepCheckedOut, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, System.Guid uploadIdentifier, FileClassification fileClassification, bool hidden) {
            this.CheckinUploadedFileAsync(fileMasterId, comment, keepCheckedOut, lastWrite, associations, bom, copyBom, newFileName, uploadIdentifier, fileClassification, hidden, null);
        }
        
        public void CheckinUploadedFileAsync(long fileMasterId, string comment, bool keepCheckedOut, System.DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, System.Guid uploadIdentifier, FileClassification fileClassification, bool hidden, object userState) {
            if ((this.CheckinUploadedFileOperationCompleted == null)) {
                this.CheckinUploadedFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckinUploadedFileOperationCompleted);
            }
            this.InvokeAsync("CheckinUploadedFile", new object[] {
                        fileMasterId,
                        comment,
                        keepCheckedOut,
                        lastWrite,
                        associations,
                        bom,
                        copyBom,
                        newFileName,
                        uploadIdentifier,
                        fileClassification,
                        hidden}, this.CheckinUploadedFileOperationCompleted, userState);
        }
        
        private void OnCheckinUploadedFileOperationCompleted(object arg) {
            if ((this.CheckinUploadedFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckinUploadedFileCompleted(this, new CheckinUploadedFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The fileContents out parameter is not part of the request. It comes back from the server
        /// as an extra response value.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/CheckoutFile", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File CheckoutFile(long folderId, long fileId, CheckoutFileOptions option, string machine, string localPath, string comment, bool downloadFile, bool allowSync, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] fileContents) {
            // Only the eight input arguments are sent. The out parameter does not appear in this
            // array.
            object[] results = this.Invoke("CheckoutFile", new object[] {
                        folderId,
                        fileId,
                        option,
                        machine,
                        localPath,
                        comment,
                        downloadFile,
                        allowSync});
            // Return values come first in the results array, followed by out parameters in
            // declaration order. So index 1 holds the file bytes and index 0 holds the File.
            fileContents = ((byte[])(results[1]));
            // The return value is read after the out parameter is assigned. An out parameter must
            // be assigned before a normal return.
            return ((File)(results[0]));
        }
        
        public void CheckoutFileAsync(long folderId, long fileId, CheckoutFileOptions option, string machine, string localPath, string comment, bool downloadFile, bool allowSync) {
            this.CheckoutFileAsync(folderId, fileId, option, machine, localPath, comment, downloadFile, allowSync, null);
        }
        
        public void CheckoutFileAsync(long folderId, long fileId, CheckoutFileOptions option, string machine, string localPath, string comment, bool downloadFile, bool allowSync, object userState) {
            if ((this.CheckoutFileOperationCompleted == null)) {
                this.CheckoutFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckoutFileOperationCompleted);
            }
            // The asynchronous form has no out parameter. The downloaded bytes are reached through
            // the completed event args built from the full results array.
            this.InvokeAsync("CheckoutFile", new object[] {
                        folderId,
                        fileId,
                        option,
                        machine,
                        localPath,
                        comment,
                        downloadFile,
                        allowSync}, this.CheckoutFileOperationCompleted, userState);
        }
        
        private void OnCheckoutFileOperationCompleted(object arg) {
            if ((this.CheckoutFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckoutFileCompleted(this, new CheckoutFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/UndoCheckoutFile", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public File UndoCheckoutFile(long fileMasterId, bool downloadFile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] fileContents) {
            // As with CheckoutFile, fileContents is an out parameter and is not sent.
            object[] results = this.Invoke("UndoCheckoutFile", new object[] {
                        fileMasterId,
                        downloadFile});
            // The second results slot holds the out byte array. Index 0 is the returned File.
            fileContents = ((byte[])(results[1]));
            return ((File)(results[0]));
        }
        
        public void UndoCheckoutFileAsync(long fileMasterId, bool downloadFile) {
            this.UndoCheckoutFileAsync(fileMasterId, downloadFile, null);
        }
        
        public void UndoCheckoutFileAsync(long fileMasterId, bool downloadFile, object userState) {
            if ((this.UndoCheckoutFileOperationCompleted == null)) {
                this.UndoCheckoutFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUndoCheckoutFileOperationCompleted);
            }
            this.InvokeAsync("UndoCheckoutFile", new object[] {
                        fileMasterId,
                        downloadFile}, this.UndoCheckoutFileOperationCompleted, userState);
        }
        
        private void OnUndoCheckoutFileOperationCompleted(object arg) {
            if ((this.UndoCheckoutFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UndoCheckoutFileCompleted(this, new UndoCheckoutFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The three arrays are sent as given. No length check is made on the client to keep
        /// fileIds, fileVaultPaths and associations in step.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/UpdateFileAssociationReferences", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateFileAssociationReferences(long[] fileIds, string[] fileVaultPaths, FileAssocParamArray[] associations) {
            // This operation has no return value, so the results from Invoke are discarded.
            // Failures still surface as exceptions.
            this.Invoke("UpdateFileAssociationReferences", new object[] {
                        fileIds,
                        fileVaultPaths,
                        associations});
        }
        
        public void UpdateFileAssociationReferencesAsync(long[] fileIds, string[] fileVaultPaths, FileAssocParamArray[] associations) {
            this.UpdateFileAssociationReferencesAsync(fileIds, fileVaultPaths, associations, null);
        }
        
        public void UpdateFileAssociationReferencesAsync(long[] fileIds, string[] fileVaultPaths, FileAssocParamArray[] associations, object userState) {
            if ((this.UpdateFileAssociationReferencesOperationCompleted == null)) {
                this.UpdateFileAssociationReferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFileAssociationReferencesOperationCompleted);
            }
            this.InvokeAsync("UpdateFileAssociationReferences", new object[] {
                        fileIds,
                        fileVaultPaths,
                        associations}, this.UpdateFileAssociationReferencesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Operations with no return value use the plain AsyncCompletedEventArgs, which carries
        /// only the error, cancellation flag and user state.
        /// </summary>
        private void OnUpdateFileAssociationReferencesOperationCompleted(object arg) {
            if ((this.UpdateFileAssociationReferencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // There is no Results argument here, because the operation returns nothing.
                this.UpdateFileAssociationReferencesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes one file master from one folder. The Unconditional variants below are separate
        /// server operations with their own action URIs.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/DeleteFileFromFolder", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFileFromFolder(long fileMasterId, long folderId) {
            this.Invoke("DeleteFileFromFolder", new object[] {
                        fileMasterId,
                        folderId});
        }
        
        public void DeleteFileFromFolderAsync(long fileMasterId, long folderId) {
            this.DeleteFileFromFolderAsync(fileMasterId, folderId, null);
        }
        
        public void DeleteFileFromFolderAsync(long fileMasterId, long folderId, object userState) {
            if ((this.DeleteFileFromFolderOperationCompleted == null)) {
                this.DeleteFileFromFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFileFromFolderOperationCompleted);
            }
            this.InvokeAsync("DeleteFileFromFolder", new object[] {
                        fileMasterId,
                        folderId}, this.DeleteFileFromFolderOperationCompleted, userState);
        }
        
        private void OnDeleteFileFromFolderOperationCompleted(object arg) {
            if ((this.DeleteFileFromFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFileFromFolderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Batch form. The whole id array goes in a single request rather than one call per id.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/DeleteFilesFromFolder", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFilesFromFolder(long[] fileMasterIds, long folderId) {
            this.Invoke("DeleteFilesFromFolder", new object[] {
                        fileMasterIds,
                        folderId});
        }
        
        public void DeleteFilesFromFolderAsync(long[] fileMasterIds, long folderId) {
            this.DeleteFilesFromFolderAsync(fileMasterIds, folderId, null);
        }
        
        public void DeleteFilesFromFolderAsync(long[] fileMasterIds, long folderId, object userState) {
            if ((this.DeleteFilesFromFolderOperationCompleted == null)) {
                this.DeleteFilesFromFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFilesFromFolderOperationCompleted);
            }
            this.InvokeAsync("DeleteFilesFromFolder", new object[] {
                        fileMasterIds,
                        folderId}, this.DeleteFilesFromFolderOperationCompleted, userState);
        }
        
        private void OnDeleteFilesFromFolderOperationCompleted(object arg) {
            if ((this.DeleteFilesFromFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFilesFromFolderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action URI is split into two string literals. They are joined at compile time and
        /// must still spell the full operation name exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/DeleteFileFromFolderUnconditiona" +
            "l", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFileFromFolderUnconditional(long fileMasterId, long folderId) {
            this.Invoke("DeleteFileFromFolderUnconditional", new object[] {
                        fileMasterId,
                        folderId});
        }
        
        public void DeleteFileFromFolderUnconditionalAsync(long fileMasterId, long folderId) {
            this.DeleteFileFromFolderUnconditionalAsync(fileMasterId, folderId, null);
        }
        
        public void DeleteFileFromFolderUnconditionalAsync(long fileMasterId, long folderId, object userState) {
            if ((this.DeleteFileFromFolderUnconditionalOperationCompleted == null)) {
                this.DeleteFileFromFolderUnconditionalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFileFromFolderUnconditionalOperationCompleted);
            }
            this.InvokeAsync("DeleteFileFromFolderUnconditional", new object[] {
                        fileMasterId,
                        folderId}, this.DeleteFileFromFolderUnconditionalOperationCompleted, userState);
        }
        
        private void OnDeleteFileFromFolderUnconditionalOperationCompleted(object arg) {
            if ((this.DeleteFileFromFolderUnconditionalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFileFromFolderUnconditionalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string is split the same way. The joined text must match the operation name
        /// used in Invoke below.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/DeleteFilesFromFolderUnconditiona" +
            "l", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFilesFromFolderUnconditional(long[] fileMasterIds, long folderId) {
            this.Invoke("DeleteFilesFromFolderUnconditional", new object[] {
                        fileMasterIds,
                        folderId});
        }
        
        public void DeleteFilesFromFolderUnconditionalAsync(long[] fileMasterIds, long folderId) {
            this.DeleteFilesFromFolderUnconditionalAsync(fileMasterIds, folderId, null);
        }
        
        public void DeleteFilesFromFolderUnconditionalAsync(long[] fileMasterIds, long folderId, object userState) {
            if ((this.DeleteFilesFromFolderUnconditionalOperationCompleted == null)) {
                this.DeleteFilesFromFolderUnconditionalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFilesFromFolderUnconditionalOperationCompleted);
            }
            this.InvokeAsync("DeleteFilesFromFolderUnconditional", new object[] {
                        fileMasterIds,
                        folderId}, this.DeleteFilesFromFolderUnconditionalOperationCompleted, userState);
        }
        
        private void OnDeleteFilesFromFolderUnconditionalOperationCompleted(object arg) {
            if ((this.DeleteFilesFromFolderUnconditionalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFilesFromFolderUnconditionalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The action literal is split across lines. The joined value must equal the method name
        /// passed to Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetFileDeleteRestrictionsByMasterI" +
            "d", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileDelRestric[] GetFileDeleteRestrictionsByMasterId(long fileMasterId, long folderId) {
            // This call returns the restrictions that apply to deleting the file master from the
            // given folder. It can be queried before choosing between the conditional and
            // Unconditional delete calls.
            object[] results = this.Invoke("GetFileDeleteRestrictionsByMasterId", new object[] {
                        fileMasterId,
                        folderId});
            // The array is cast back from the first results slot. Whether the server sends an
            // empty array or null when nothing applies depends on the response, so callers should
            // handle both.
            return ((FileDelRestric[])(results[0]));
        }
        
        public void GetFileDeleteRestrictionsByMasterIdAsync(long fileMasterId, long folderId) {
            this.GetFileDeleteRestrictionsByMasterIdAsync(fileMasterId, folderId, null);
        }
        
        /// <summary>
        /// Starting a second call with the same userState object while an earlier one is still
        /// pending is rejected by the framework. Pass a distinct state object per concurrent call.
        /// </summary>
        public void GetFileDeleteRestrictionsByMasterIdAsync(long fileMasterId, long folderId, object userState) {
            if ((this.GetFileDeleteRestrictionsByMasterIdOperationCompleted == null)) {
                this.GetFileDeleteRestrictionsByMasterIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileDeleteRestrictionsByMasterIdOperationCompleted);
            }
            this.InvokeAsync("GetFileDeleteRestrictionsByMasterId", new object[] {
                        fileMasterId,
                        folderId}, this.GetFileDeleteRestrictionsByMasterIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// The results array is forwarded whole, and the typed event args read the restriction
        /// array from it.
        /// </summary>
        private void OnGetFileDeleteRestrictionsByMasterIdOperationCompleted(object arg) {
            if ((this.GetFileDeleteRestrictionsByMasterIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFileDeleteRestrictionsByMasterIdCompleted(this, new GetFileDeleteRestrictionsByMasterIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
