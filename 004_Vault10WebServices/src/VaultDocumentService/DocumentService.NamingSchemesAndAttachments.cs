namespace Vault10WebServices.VaultDocumentService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    public partial class DocumentService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the call and returns at once; the outcome arrives through
        /// AddFileNamingSchemeCompleted. userState is handed back unchanged in the event args,
        /// which is how a caller tells apart several calls of the same operation that are in flight
        /// together.
        /// </summary>
        public void AddFileNamingSchemeAsync(FileNmngSchm scheme, object userState) {
            // The SendOrPostCallback is built lazily, once per proxy instance, and reused by every
            // later call. If two threads reach this check together, both may assign a delegate,
            // but each wraps the same method, so either result works.
            if ((this.AddFileNamingSchemeOperationCompleted == null)) {
                this.AddFileNamingSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFileNamingSchemeOperationCompleted);
            }
            // The string passed here must match the name of a method on this proxy that carries a
            // SoapDocumentMethodAttribute, since InvokeAsync finds the SOAP action and message
            // shape through that name. Renaming the method without changing this string would
            // break the call.
            this.InvokeAsync("AddFileNamingScheme", new object[] {
                        scheme}, this.AddFileNamingSchemeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the thread captured by the async operation when the call started, so a UI
        /// handler can touch controls directly. With no subscriber the result is dropped, and so is
        /// any error.
        /// </summary>
        private void OnAddFileNamingSchemeOperationCompleted(object arg) {
            if ((this.AddFileNamingSchemeCompleted != null)) {
                // arg is always the InvokeCompletedEventArgs that SoapHttpClientProtocol posts
                // back for this operation, so the cast cannot fail here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed through even when Error is set or the call was cancelled. The
                // typed event args are expected to throw on access to the result in that case, so
                // handlers must check Error first.
                this.AddFileNamingSchemeCompleted(this, new AddFileNamingSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAP action URI and both namespaces must match the server's service contract
        /// exactly, or the server rejects the request. Every operation in this proxy shares the
        /// same namespace root, so a change to the service namespace has to be made on all of them
        /// together.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/UpdateFileNamingScheme", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void UpdateFileNamingScheme(FileNmngSchm scheme) {
            // Invoke blocks until the response arrives. A SOAP fault from the server surfaces here
            // as a SoapException, and the return value is discarded because the operation has no
            // result.
            this.Invoke("UpdateFileNamingScheme", new object[] {
                        scheme});
        }
        
        /// <summary>
        /// Passes a null userState. Two such calls in flight at once cannot then be told apart in
        /// the completion handler.
        /// </summary>
        public void UpdateFileNamingSchemeAsync(FileNmngSchm scheme) {
            this.UpdateFileNamingSchemeAsync(scheme, null);
        }
        
        public void UpdateFileNamingSchemeAsync(FileNmngSchm scheme, object userState) {
            if ((this.UpdateFileNamingSchemeOperationCompleted == null)) {
                this.UpdateFileNamingSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFileNamingSchemeOperationCompleted);
            }
            // The argument array must list the parameters in the same order as the method
            // signature. The serializer maps them to message parts by position, not by name.
            this.InvokeAsync("UpdateFileNamingScheme", new object[] {
                        scheme}, this.UpdateFileNamingSchemeOperationCompleted, userState);
        }
        
        private void OnUpdateFileNamingSchemeOperationCompleted(object arg) {
            if ((this.UpdateFileNamingSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // There is no return value, so the plain AsyncCompletedEventArgs is enough. Error
                // and Cancelled are the only outcome a handler gets.
                this.UpdateFileNamingSchemeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/DeleteFileNamingScheme", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteFileNamingScheme(long schemeId) {
            // schemeId is the server-side id of the scheme, as returned on the scheme objects, and
            // is sent as is. An unknown id comes back as a SOAP fault and is not silently ignored.
            this.Invoke("DeleteFileNamingScheme", new object[] {
                        schemeId});
        }
        
        public void DeleteFileNamingSchemeAsync(long schemeId) {
            this.DeleteFileNamingSchemeAsync(schemeId, null);
        }
        
        public void DeleteFileNamingSchemeAsync(long schemeId, object userState) {
            if ((this.DeleteFileNamingSchemeOperationCompleted == null)) {
                this.DeleteFileNamingSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFileNamingSchemeOperationCompleted);
            }
            this.InvokeAsync("DeleteFileNamingScheme", new object[] {
                        schemeId}, this.DeleteFileNamingSchemeOperationCompleted, userState);
        }
        
        private void OnDeleteFileNamingSchemeOperationCompleted(object arg) {
            if ((this.DeleteFileNamingSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFileNamingSchemeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/SetDefaultFileNamingScheme", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetDefaultFileNamingScheme(long schemeId) {
            // This changes server-wide state, not anything local to this proxy. A later
            // GetAllFileNamingSchemes call reflects the change.
            this.Invoke("SetDefaultFileNamingScheme", new object[] {
                        schemeId});
        }
        
        public void SetDefaultFileNamingSchemeAsync(long schemeId) {
            this.SetDefaultFileNamingSchemeAsync(schemeId, null);
        }
        
        public void SetDefaultFileNamingSchemeAsync(long schemeId, object userState) {
            if ((this.SetDefaultFileNamingSchemeOperationCompleted == null)) {
                this.SetDefaultFileNamingSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDefaultFileNamingSchemeOperationCompleted);
            }
            this.InvokeAsync("SetDefaultFileNamingScheme", new object[] {
                        schemeId}, this.SetDefaultFileNamingSchemeOperationCompleted, userState);
        }
        
        private void OnSetDefaultFileNamingSchemeOperationCompleted(object arg) {
            if ((this.SetDefaultFileNamingSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDefaultFileNamingSchemeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetAllFileNamingSchemes", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FileNmngSchm[] GetAllFileNamingSchemes() {
            // An operation with no parameters still needs an empty array rather than null.
            // results[0] holds the single return value of the wrapped response.
            object[] results = this.Invoke("GetAllFileNamingSchemes", new object[0]);
            // If the server returns no element, the array can come back null rather than empty, so
            // callers should handle both cases.
            return ((FileNmngSchm[])(results[0]));
        }
        
        public void GetAllFileNamingSchemesAsync() {
            this.GetAllFileNamingSchemesAsync(null);
        }
        
        public void GetAllFileNamingSchemesAsync(object userState) {
            if ((this.GetAllFileNamingSchemesOperationCompleted == null)) {
                this.GetAllFileNamingSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFileNamingSchemesOperationCompleted);
            }
            this.InvokeAsync("GetAllFileNamingSchemes", new object[0], this.GetAllFileNamingSchemesOperationCompleted, userState);
        }
        
        private void OnGetAllFileNamingSchemesOperationCompleted(object arg) {
            if ((this.GetAllFileNamingSchemesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFileNamingSchemesCompleted(this, new GetAllFileNamingSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAP action is separate from the method name. Both must stay paired with the
        /// server's contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/ReserveFileNamingDescriptions", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FileNmngDescr[] ReserveFileNamingDescriptions(long fileNamingSchemeId, int size) {
            // Asks the server to set aside up to size generated names from the given scheme. Names
            // that are reserved but not used should be handed back through
            // RollbackFileNamingDescriptions, or they stay consumed.
            object[] results = this.Invoke("ReserveFileNamingDescriptions", new object[] {
                        fileNamingSchemeId,
                        size});
            // The returned array may hold fewer than size entries, or be null. Callers should go
            // by its actual length and not by the size they asked for.
            return ((FileNmngDescr[])(results[0]));
        }
        
        /// <summary>
        /// Passing a null userState still lets the call run, but its completion cannot be matched
        /// to a specific request.
        /// </summary>
        public void ReserveFileNamingDescriptionsAsync(long fileNamingSchemeId, int size) {
            this.ReserveFileNamingDescriptionsAsync(fileNamingSchemeId, size, null);
        }
        
        public void ReserveFileNamingDescriptionsAsync(long fileNamingSchemeId, int size, object userState) {
            if ((this.ReserveFileNamingDescriptionsOperationCompleted == null)) {
                this.ReserveFileNamingDescriptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReserveFileNamingDescriptionsOperationCompleted);
            }
            // The order fileNamingSchemeId then size must match the signature above. Swapping them
            // would still compile, because the array holds objects.
            this.InvokeAsync("ReserveFileNamingDescriptions", new object[] {
                        fileNamingSchemeId,
                        size}, this.ReserveFileNamingDescriptionsOperationCompleted, userState);
        }
        
        private void OnReserveFileNamingDescriptionsOperationCompleted(object arg) {
            if ((this.ReserveFileNamingDescriptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers read the reserved descriptions from the typed event args. Those args
                // hold the only copy of the result on the async path.
                this.ReserveFileNamingDescriptionsCompleted(this, new ReserveFileNamingDescriptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/RollbackFileNamingDescriptions", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void RollbackFileNamingDescriptions(FileNmngDescr[] descriptions) {
            // Hand back exactly the descriptions objects that ReserveFileNamingDescriptions
            // returned. The server identifies each reservation through their contents, so built-up
            // copies may not match.
            this.Invoke("RollbackFileNamingDescriptions", new object[] {
                        descriptions});
        }
        
        public void RollbackFileNamingDescriptionsAsync(FileNmngDescr[] descriptions) {
            this.RollbackFileNamingDescriptionsAsync(descriptions, null);
        }
        
        public void RollbackFileNamingDescriptionsAsync(FileNmngDescr[] descriptions, object userState) {
            if ((this.RollbackFileNamingDescriptionsOperationCompleted == null)) {
                this.RollbackFileNamingDescriptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRollbackFileNamingDescriptionsOperationCompleted);
            }
            // The rollback is fire-and-forget from the caller's side. A failure shows up only as
            // Error on RollbackFileNamingDescriptionsCompleted.
            this.InvokeAsync("RollbackFileNamingDescriptions", new object[] {
                        descriptions}, this.RollbackFileNamingDescriptionsOperationCompleted, userState);
        }
        
        private void OnRollbackFileNamingDescriptionsOperationCompleted(object arg) {
            if ((this.RollbackFileNamingDescriptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RollbackFileNamingDescriptionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetAllBasicSearchPropertyDefinitionIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public long[] GetAllBasicSearchPropertyDefinitionIds() {
            // Returns only property definition ids. The definitions themselves must be fetched
            // through another service.
            object[] results = this.Invoke("GetAllBasicSearchPropertyDefinitionIds", new object[0]);
            return ((long[])(results[0]));
        }
        
        public void GetAllBasicSearchPropertyDefinitionIdsAsync() {
            this.GetAllBasicSearchPropertyDefinitionIdsAsync(null);
        }
        
        public void GetAllBasicSearchPropertyDefinitionIdsAsync(object userState) {
            if ((this.GetAllBasicSearchPropertyDefinitionIdsOperationCompleted == null)) {
                this.GetAllBasicSearchPropertyDefinitionIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllBasicSearchPropertyDefinitionIdsOperationCompleted);
            }
            this.InvokeAsync("GetAllBasicSearchPropertyDefinitionIds", new object[0], this.GetAllBasicSearchPropertyDefinitionIdsOperationCompleted, userState);
        }
        
        private void OnGetAllBasicSearchPropertyDefinitionIdsOperationCompleted(object arg) {
            if ((this.GetAllBasicSearchPropertyDefinitionIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllBasicSearchPropertyDefinitionIdsCompleted(this, new GetAllBasicSearchPropertyDefinitionIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/AddDesignVisualizationFileAttachment", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void AddDesignVisualizationFileAttachment(long fileId, FileAssocParam attachment) {
            // fileId identifies a specific file version. The attachment describes the
            // visualization file to link to it, and both are sent in this order.
            this.Invoke("AddDesignVisualizationFileAttachment", new object[] {
                        fileId,
                        attachment});
        }
        
        public void AddDesignVisualizationFileAttachmentAsync(long fileId, FileAssocParam attachment) {
            this.AddDesignVisualizationFileAttachmentAsync(fileId, attachment, null);
        }
        
        public void AddDesignVisualizationFileAttachmentAsync(long fileId, FileAssocParam attachment, object userState) {
            if ((this.AddDesignVisualizationFileAttachmentOperationCompleted == null)) {
                this.AddDesignVisualizationFileAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDesignVisualizationFileAttachmentOperationCompleted);
            }
            // Both arguments travel positionally, so fileId must stay first.
            this.InvokeAsync("AddDesignVisualizationFileAttachment", new object[] {
                        fileId,
                        attachment}, this.AddDesignVisualizationFileAttachmentOperationCompleted, userState);
        }
        
        private void OnAddDesignVisualizationFileAttachmentOperationCompleted(object arg) {
            if ((this.AddDesignVisualizationFileAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDesignVisualizationFileAttachmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/SetDesignVisualizationAttachmentStatusById", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetDesignVisualizationAttachmentStatusById(long fileId, DesignVisualizationAttachmentStatus status) {
            // status is an enum and is serialized by name. If the server defines a value this
            // client lacks, or the other way round, serialization fails.
            this.Invoke("SetDesignVisualizationAttachmentStatusById", new object[] {
                        fileId,
                        status});
        }
        
        public void SetDesignVisualizationAttachmentStatusByIdAsync(long fileId, DesignVisualizationAttachmentStatus status) {
            this.SetDesignVisualizationAttachmentStatusByIdAsync(fileId, status, null);
        }
        
        public void SetDesignVisualizationAttachmentStatusByIdAsync(long fileId, DesignVisualizationAttachmentStatus status, object userState) {
            if ((this.SetDesignVisualizationAttachmentStatusByIdOperationCompleted == null)) {
                this.SetDesignVisualizationAttachmentStatusByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDesignVisualizationAttachmentStatusByIdOperationCompleted);
            }
            this.InvokeAsync("SetDesignVisualizationAttachmentStatusById", new object[] {
                        fileId,
                        status}, this.SetDesignVisualizationAttachmentStatusByIdOperationCompleted, userState);
        }
        
        private void OnSetDesignVisualizationAttachmentStatusByIdOperationCompleted(object arg) {
            if ((this.SetDesignVisualizationAttachmentStatusByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDesignVisualizationAttachmentStatusByIdCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string is split across two literals joined with +. The joined text must stay
        /// identical to the server's action URI.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetDesignVisualizationAttachmentsByFileMa" +
            "sterIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FileAssocArray[] GetDesignVisualizationAttachmentsByFileMasterIds(long[] fileMasterIds) {
            // Takes file master ids, not file version ids. There is one FileAssocArray per master
            // id, expected in the same order as the input.
            object[] results = this.Invoke("GetDesignVisualizationAttachmentsByFileMasterIds", new object[] {
                        fileMasterIds});
            // A master with no attachments may yield an empty or null entry. Callers should check
            // each element.
            return ((FileAssocArray[])(results[0]));
        }
        
        public void GetDesignVisualizationAttachmentsByFileMasterIdsAsync(long[] fileMasterIds) {
            this.GetDesignVisualizationAttachmentsByFileMasterIdsAsync(fileMasterIds, null);
        }
        
        public void GetDesignVisualizationAttachmentsByFileMasterIdsAsync(long[] fileMasterIds, object userState) {
            if ((this.GetDesignVisualizationAttachmentsByFileMasterIdsOperationCompleted == null)) {
                this.GetDesignVisualizationAttachmentsByFileMasterIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDesignVisualizationAttachmentsByFileMasterIdsOperationCompleted);
            }
            this.InvokeAsync("GetDesignVisualizationAttachmentsByFileMasterIds", new object[] {
                        fileMasterIds}, this.GetDesignVisualizationAttachmentsByFileMasterIdsOperationCompleted, userState);
        }
        
        private void OnGetDesignVisualizationAttachmentsByFileMasterIdsOperationCompleted(object arg) {
            if ((this.GetDesignVisualizationAttachmentsByFileMasterIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDesignVisualizationAttachmentsByFileMasterIdsCompleted(this, new GetDesignVisualizationAttachmentsByFileMasterIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GenerateFileNumber", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public string GenerateFileNumber(long numberingSchemeId, string[] fieldInputs) {
            // fieldInputs supplies the values for the scheme's user-entered fields, in field
            // order. A wrong count or an invalid value comes back as a SOAP fault.
            object[] results = this.Invoke("GenerateFileNumber", new object[] {
                        numberingSchemeId,
                        fieldInputs});
            // Each call consumes a number from the scheme on the server, so retrying after a
            // timeout can produce a different number.
            return ((string)(results[0]));
        }
        
        public void GenerateFileNumberAsync(long numberingSchemeId, string[] fieldInputs) {
            this.GenerateFileNumberAsync(numberingSchemeId, fieldInputs, null);
        }
        
        public void GenerateFileNumberAsync(long numberingSchemeId, string[] fieldInputs, object userState) {
            if ((this.GenerateFileNumberOperationCompleted == null)) {
                this.GenerateFileNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateFileNumberOperationCompleted);
            }
            this.InvokeAsync("GenerateFileNumber", new object[] {
                        numberingSchemeId,
                        fieldInputs}, this.GenerateFileNumberOperationCompleted, userState);
        }
        
        private void OnGenerateFileNumberOperationCompleted(object arg) {
            if ((this.GenerateFileNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenerateFileNumberCompleted(this, new GenerateFileNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GenerateFileNumbers", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public string[] GenerateFileNumbers(long[] numberingSchemeIds, StringArray[] fieldInputs) {
            // The batch form pairs numberingSchemeIds[i] with fieldInputs[i], so both arrays need
            // the same length. Each StringArray wraps one scheme's inputs, because the serializer
            // cannot carry a jagged array directly. For example, ids {5, 5} with two StringArray
            // entries yield two numbers.
            object[] results = this.Invoke("GenerateFileNumbers", new object[] {
                        numberingSchemeIds,
                        fieldInputs});
            // The result has one number per input pair, in input order.
            return ((string[])(results[0]));
        }
        
        public void GenerateFileNumbersAsync(long[] numberingSchemeIds, StringArray[] fieldInputs) {
            this.GenerateFileNumbersAsync(numberingSchemeIds, fieldInputs, null);
        }
        
        public void GenerateFileNumbersAsync(long[] numberingSchemeIds, StringArray[] fieldInputs, object userState) {
            if ((this.GenerateFileNumbersOperationCompleted == null)) {
                this.GenerateFileNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateFileNumbersOperationCompleted);
            }
            this.InvokeAsync("GenerateFileNumbers", new object[] {
                        numberingSchemeIds,
                        fieldInputs}, this.GenerateFileNumbersOperationCompleted, userState);
        }
        
        private void OnGenerateFileNumbersOperationCompleted(object arg) {
            if ((this.GenerateFileNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenerateFileNumbersCompleted(this, new GenerateFileNumbersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/AddNumberingScheme", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public NumSchm AddNumberingScheme(string name, NumSchmField[] fields, bool toUpperCase) {
            // toUpperCase is sent as a plain flag. Field definitions must satisfy the server's
            // rules, or the whole add fails.
            object[] results = this.Invoke("AddNumberingScheme", new object[] {
                        name,
                        fields,
                        toUpperCase});
            // Returns the stored scheme with its server-assigned id. Keep it instead of the input
            // fields for later updates or deletes.
            return ((NumSchm)(results[0]));
        }
        
        public void AddNumberingSchemeAsync(string name, NumSchmField[] fields, bool toUpperCase) {
            this.AddNumberingSchemeAsync(name, fields, toUpperCase, null);
        }
        
        public void AddNumberingSchemeAsync(string name, NumSchmField[] fields, bool toUpperCase, object userState) {
            if ((this.AddNumberingSchemeOperationCompleted == null)) {
                this.AddNumberingSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNumberingSchemeOperationCompleted);
            }
            this.InvokeAsync("AddNumberingScheme", new object[] {
                        name,
                        fields,
                        toUpperCase}, this.AddNumberingSchemeOperationCompleted, userState);
        }
        
        private void OnAddNumberingSchemeOperationCompleted(object arg) {
            if ((this.AddNumberingSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNumberingSchemeCompleted(this, new AddNumberingSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/UpdateNumberingScheme", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public NumSchm UpdateNumberingScheme(long schemeId, string name, NumSchmField[] fields, bool toUpperCase) {
            // Sends the full new definition rather than a diff. Omitted fields are therefore
            // replaced, not kept.
            object[] results = this.Invoke("UpdateNumberingScheme", new object[] {
                        schemeId,
                        name,
                        fields,
                        toUpperCase});
            return ((NumSchm)(results[0]));
        }
        
        public void UpdateNumberingSchemeAsync(long schemeId, string name, NumSchmField[] fields, bool toUpperCase) {
            this.UpdateNumberingSchemeAsync(schemeId, name, fields, toUpperCase, null);
        }
        
        public void UpdateNumberingSchemeAsync(long schemeId, string name, NumSchmField[] fields, bool toUpperCase, object userState) {
            if ((this.UpdateNumberingSchemeOperationCompleted == null)) {
                this.UpdateNumberingSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateNumberingSchemeOperationCompleted);
            }
            // All four arguments are positional, so the order must mirror the signature.
            this.InvokeAsync("UpdateNumberingScheme", new object[] {
                        schemeId,
                        name,
                        fields,
                        toUpperCase}, this.UpdateNumberingSchemeOperationCompleted, userState);
        }
        
        private void OnUpdateNumberingSchemeOperationCompleted(object arg) {
            if ((this.UpdateNumberingSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateNumberingSchemeCompleted(this, new UpdateNumberingSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/DeleteNumberingScheme", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void DeleteNumberingScheme(long numberingSchemeId) {
            // Deleting a scheme may be refused by the server while numbers from it are in use.
            // That refusal arrives as a SOAP fault.
            this.Invoke("DeleteNumberingScheme", new object[] {
                        numberingSchemeId});
        }
        
        public void DeleteNumberingSchemeAsync(long numberingSchemeId) {
            this.DeleteNumberingSchemeAsync(numberingSchemeId, null);
        }
        
        public void DeleteNumberingSchemeAsync(long numberingSchemeId, object userState) {
            if ((this.DeleteNumberingSchemeOperationCompleted == null)) {
                this.DeleteNumberingSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteNumberingSchemeOperationCompleted);
            }
            this.InvokeAsync("DeleteNumberingScheme", new object[] {
                        numberingSchemeId}, this.DeleteNumberingSchemeOperationCompleted, userState);
        }
        
        private void OnDeleteNumberingSchemeOperationCompleted(object arg) {
            if ((this.DeleteNumberingSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteNumberingSchemeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
