#pragma warning disable 1591

namespace Vault10WebServices.VaultDocumentService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class DocumentService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Begin-style call: returns at once, and the outcome arrives only through
        /// SetBreakDesignVisualizationLinkCommandListCompleted. The userState object is handed back
        /// unchanged in the event args so a caller can tell overlapping calls apart.
        /// </summary>
        public void SetBreakDesignVisualizationLinkCommandListAsync(BreakDesignVisualizationLinkCommandList commandList, object userState) {
            // The callback delegate is created on first use and then reused for every later call,
            // so repeated async calls do not allocate a new delegate each time.
            if ((this.SetBreakDesignVisualizationLinkCommandListOperationCompleted == null)) {
                this.SetBreakDesignVisualizationLinkCommandListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetBreakDesignVisualizationLinkCommandListOperationCompleted);
            }
            // The operation name string must match the method name in the service contract
            // exactly; InvokeAsync looks up the SOAP method by this name, and a mismatch fails at
            // run time, not at compile time.
            this.InvokeAsync("SetBreakDesignVisualizationLinkCommandList", new object[] {
                        commandList}, this.SetBreakDesignVisualizationLinkCommandListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when InvokeAsync was called (through SendOrPostCallback),
        /// so handlers of a UI client fire on the UI thread. The arg passed in is always the
        /// InvokeCompletedEventArgs built by the base class.
        /// </summary>
        private void OnSetBreakDesignVisualizationLinkCommandListOperationCompleted(object arg) {
            // With no subscriber the result is dropped silently, including any error. A fault from
            // the server is then never seen by anyone.
            if ((this.SetBreakDesignVisualizationLinkCommandListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This operation returns nothing, so plain AsyncCompletedEventArgs is enough: it
                // carries only the error, the cancel flag and the caller's userState. Reading
                // Results is not possible here.
                this.SetBreakDesignVisualizationLinkCommandListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAP action and both namespaces must match the server's contract byte for byte; a
        /// change in any of them makes the server reject or misroute the call. The literal, wrapped
        /// style means the parameters are sent as child elements of one element named after the
        /// method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetBlockExplorerDesignFileCheckin" +
            "", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public bool GetBlockExplorerDesignFileCheckin() {
            // An empty argument array is sent because the operation takes no parameters. Invoke
            // throws SoapException on a server fault rather than returning a value.
            object[] results = this.Invoke("GetBlockExplorerDesignFileCheckin", new object[0]);
            // The wrapped response holds the single return value at index 0. The unboxing cast
            // throws if the payload does not deserialize as bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, so a handler cannot tell this call from other pending calls of
        /// the same operation.
        /// </summary>
        public void GetBlockExplorerDesignFileCheckinAsync() {
            this.GetBlockExplorerDesignFileCheckinAsync(null);
        }
        
        public void GetBlockExplorerDesignFileCheckinAsync(object userState) {
            if ((this.GetBlockExplorerDesignFileCheckinOperationCompleted == null)) {
                this.GetBlockExplorerDesignFileCheckinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBlockExplorerDesignFileCheckinOperationCompleted);
            }
            this.InvokeAsync("GetBlockExplorerDesignFileCheckin", new object[0], this.GetBlockExplorerDesignFileCheckinOperationCompleted, userState);
        }
        
        private void OnGetBlockExplorerDesignFileCheckinOperationCompleted(object arg) {
            if ((this.GetBlockExplorerDesignFileCheckinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The result stays boxed inside the typed event args. Reading the result from
                // those args rethrows the stored error if the call failed or was cancelled, so
                // handlers should check Error first.
                this.GetBlockExplorerDesignFileCheckinCompleted(this, new GetBlockExplorerDesignFileCheckinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same contract rules as the getter: action and namespaces must match the server, or the
        /// call is rejected.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/SetBlockExplorerDesignFileCheckin" +
            "", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public void SetBlockExplorerDesignFileCheckin(bool blockCheckin) {
            // The flag set here is what GetBlockExplorerDesignFileCheckin later reads back. The
            // call returns nothing, so a failure shows only as a thrown exception.
            this.Invoke("SetBlockExplorerDesignFileCheckin", new object[] {
                        blockCheckin});
        }
        
        public void SetBlockExplorerDesignFileCheckinAsync(bool blockCheckin) {
            this.SetBlockExplorerDesignFileCheckinAsync(blockCheckin, null);
        }
        
        public void SetBlockExplorerDesignFileCheckinAsync(bool blockCheckin, object userState) {
            if ((this.SetBlockExplorerDesignFileCheckinOperationCompleted == null)) {
                this.SetBlockExplorerDesignFileCheckinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetBlockExplorerDesignFileCheckinOperationCompleted);
            }
            this.InvokeAsync("SetBlockExplorerDesignFileCheckin", new object[] {
                        blockCheckin}, this.SetBlockExplorerDesignFileCheckinOperationCompleted, userState);
        }
        
        private void OnSetBlockExplorerDesignFileCheckinOperationCompleted(object arg) {
            if ((this.SetBlockExplorerDesignFileCheckinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As a void operation its completion carries only error, cancel flag and
                // userState.
                this.SetBlockExplorerDesignFileCheckinCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetFileAssociationsByIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FileAssocArray[] GetFileAssociationsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden) {
            // Arguments are serialized in this order to match the WSDL parameter order; reordering
            // this array sends values into the wrong elements. A null fileIds is serialized as an
            // omitted element, and what the server does with that is its own affair.
            object[] results = this.Invoke("GetFileAssociationsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden});
            // The array is cast straight from the response; a null result from the server stays
            // null here, so callers must guard before iterating.
            return ((FileAssocArray[])(results[0]));
        }
        
        public void GetFileAssociationsByIdsAsync(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden) {
            this.GetFileAssociationsByIdsAsync(fileIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden, null);
        }
        
        public void GetFileAssociationsByIdsAsync(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, object userState) {
            if ((this.GetFileAssociationsByIdsOperationCompleted == null)) {
                this.GetFileAssociationsByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileAssociationsByIdsOperationCompleted);
            }
            // The argument order must equal the synchronous call's order above; both feed the same
            // SOAP method.
            this.InvokeAsync("GetFileAssociationsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden}, this.GetFileAssociationsByIdsOperationCompleted, userState);
        }
        
        private void OnGetFileAssociationsByIdsOperationCompleted(object arg) {
            if ((this.GetFileAssociationsByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results from the base class are passed through so the typed args can expose the
                // FileAssocArray[] once the call has finished.
                this.GetFileAssociationsByIdsCompleted(this, new GetFileAssociationsByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetLatestFileAssociationsByMas" +
            "terIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FileAssocArray[] GetLatestFileAssociationsByMasterIds(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            // Takes master ids rather than file ids, and adds releasedBiased as the last
            // parameter; its position in the array must stay last to match the contract.
            object[] results = this.Invoke("GetLatestFileAssociationsByMasterIds", new object[] {
                        fileMasterIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased});
            return ((FileAssocArray[])(results[0]));
        }
        
        public void GetLatestFileAssociationsByMasterIdsAsync(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            this.GetLatestFileAssociationsByMasterIdsAsync(fileMasterIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden, releasedBiased, null);
        }
        
        public void GetLatestFileAssociationsByMasterIdsAsync(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased, object userState) {
            if ((this.GetLatestFileAssociationsByMasterIdsOperationCompleted == null)) {
                this.GetLatestFileAssociationsByMasterIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestFileAssociationsByMasterIdsOperationCompleted);
            }
            // Keep this list identical in order and length to the synchronous version, including
            // releasedBiased at the end.
            this.InvokeAsync("GetLatestFileAssociationsByMasterIds", new object[] {
                        fileMasterIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased}, this.GetLatestFileAssociationsByMasterIdsOperationCompleted, userState);
        }
        
        private void OnGetLatestFileAssociationsByMasterIdsOperationCompleted(object arg) {
            if ((this.GetLatestFileAssociationsByMasterIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestFileAssociationsByMasterIdsCompleted(this, new GetLatestFileAssociationsByMasterIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetRevisionFileAssociationsByIds" +
            "", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FileAssocArray[] GetRevisionFileAssociationsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            // Same shape as GetLatestFileAssociationsByMasterIds but keyed by file ids; the two
            // must not be swapped, as both are long[] and the compiler cannot catch the mix-up.
            object[] results = this.Invoke("GetRevisionFileAssociationsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased});
            return ((FileAssocArray[])(results[0]));
        }
        
        public void GetRevisionFileAssociationsByIdsAsync(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            this.GetRevisionFileAssociationsByIdsAsync(fileIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden, releasedBiased, null);
        }
        
        public void GetRevisionFileAssociationsByIdsAsync(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased, object userState) {
            if ((this.GetRevisionFileAssociationsByIdsOperationCompleted == null)) {
                this.GetRevisionFileAssociationsByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRevisionFileAssociationsByIdsOperationCompleted);
            }
            this.InvokeAsync("GetRevisionFileAssociationsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased}, this.GetRevisionFileAssociationsByIdsOperationCompleted, userState);
        }
        
        private void OnGetRevisionFileAssociationsByIdsOperationCompleted(object arg) {
            if ((this.GetRevisionFileAssociationsByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRevisionFileAssociationsByIdsCompleted(this, new GetRevisionFileAssociationsByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetRevisionFileAssociationsByIds2" +
            "", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FileAssocArray[] GetRevisionFileAssociationsByIds2(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool dateBiased, bool releasedBiased) {
            // dateBiased comes before releasedBiased here. Both are bool, so swapping them
            // compiles and serializes silently with the wrong meaning.
            object[] results = this.Invoke("GetRevisionFileAssociationsByIds2", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        dateBiased,
                        releasedBiased});
            return ((FileAssocArray[])(results[0]));
        }
        
        public void GetRevisionFileAssociationsByIds2Async(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool dateBiased, bool releasedBiased) {
            this.GetRevisionFileAssociationsByIds2Async(fileIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden, dateBiased, releasedBiased, null);
        }
        
        public void GetRevisionFileAssociationsByIds2Async(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool dateBiased, bool releasedBiased, object userState) {
            if ((this.GetRevisionFileAssociationsByIds2OperationCompleted == null)) {
                this.GetRevisionFileAssociationsByIds2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRevisionFileAssociationsByIds2OperationCompleted);
            }
            // The order here must match the synchronous call exactly, with dateBiased before
            // releasedBiased.
            this.InvokeAsync("GetRevisionFileAssociationsByIds2", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        dateBiased,
                        releasedBiased}, this.GetRevisionFileAssociationsByIds2OperationCompleted, userState);
        }
        
        private void OnGetRevisionFileAssociationsByIds2OperationCompleted(object arg) {
            if ((this.GetRevisionFileAssociationsByIds2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRevisionFileAssociationsByIds2Completed(this, new GetRevisionFileAssociationsByIds2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetAssociatedFilePathsByIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FilePathArray[] GetAssociatedFilePathsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden) {
            // Takes the same inputs as GetFileAssociationsByIds but returns FilePathArray[]
            // instead of FileAssocArray[]; the cast below depends on that return type.
            object[] results = this.Invoke("GetAssociatedFilePathsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden});
            // A null response stays null and is not turned into an empty array.
            return ((FilePathArray[])(results[0]));
        }
        
        public void GetAssociatedFilePathsByIdsAsync(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden) {
            this.GetAssociatedFilePathsByIdsAsync(fileIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden, null);
        }
        
        public void GetAssociatedFilePathsByIdsAsync(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, object userState) {
            if ((this.GetAssociatedFilePathsByIdsOperationCompleted == null)) {
                this.GetAssociatedFilePathsByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssociatedFilePathsByIdsOperationCompleted);
            }
            this.InvokeAsync("GetAssociatedFilePathsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden}, this.GetAssociatedFilePathsByIdsOperationCompleted, userState);
        }
        
        private void OnGetAssociatedFilePathsByIdsOperationCompleted(object arg) {
            if ((this.GetAssociatedFilePathsByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssociatedFilePathsByIdsCompleted(this, new GetAssociatedFilePathsByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetRevisionAssociatedFilePathsBy" +
            "Ids", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FilePathArray[] GetRevisionAssociatedFilePathsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            // Ordering matches GetRevisionFileAssociationsByIds, with releasedBiased last.
            object[] results = this.Invoke("GetRevisionAssociatedFilePathsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased});
            return ((FilePathArray[])(results[0]));
        }
        
        public void GetRevisionAssociatedFilePathsByIdsAsync(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            this.GetRevisionAssociatedFilePathsByIdsAsync(fileIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden, releasedBiased, null);
        }
        
        public void GetRevisionAssociatedFilePathsByIdsAsync(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased, object userState) {
            if ((this.GetRevisionAssociatedFilePathsByIdsOperationCompleted == null)) {
                this.GetRevisionAssociatedFilePathsByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRevisionAssociatedFilePathsByIdsOperationCompleted);
            }
            this.InvokeAsync("GetRevisionAssociatedFilePathsByIds", new object[] {
                        fileIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased}, this.GetRevisionAssociatedFilePathsByIdsOperationCompleted, userState);
        }
        
        private void OnGetRevisionAssociatedFilePathsByIdsOperationCompleted(object arg) {
            if ((this.GetRevisionAssociatedFilePathsByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRevisionAssociatedFilePathsByIdsCompleted(this, new GetRevisionAssociatedFilePathsByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetLatestAssociatedFilePathsByM" +
            "asterIds", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public FilePathArray[] GetLatestAssociatedFilePathsByMasterIds(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            // The input is master ids; passing file ids here still compiles because both are
            // long[].
            object[] results = this.Invoke("GetLatestAssociatedFilePathsByMasterIds", new object[] {
                        fileMasterIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased});
            return ((FilePathArray[])(results[0]));
        }
        
        public void GetLatestAssociatedFilePathsByMasterIdsAsync(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            this.GetLatestAssociatedFilePathsByMasterIdsAsync(fileMasterIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden, releasedBiased, null);
        }
        
        public void GetLatestAssociatedFilePathsByMasterIdsAsync(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased, object userState) {
            if ((this.GetLatestAssociatedFilePathsByMasterIdsOperationCompleted == null)) {
                this.GetLatestAssociatedFilePathsByMasterIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestAssociatedFilePathsByMasterIdsOperationCompleted);
            }
            this.InvokeAsync("GetLatestAssociatedFilePathsByMasterIds", new object[] {
                        fileMasterIds,
                        parentAssociationType,
                        parentRecurse,
                        childAssociationType,
                        childRecurse,
                        includeRelatedDocuments,
                        includeHidden,
                        releasedBiased}, this.GetLatestAssociatedFilePathsByMasterIdsOperationCompleted, userState);
        }
        
        private void OnGetLatestAssociatedFilePathsByMasterIdsOperationCompleted(object arg) {
            if ((this.GetLatestAssociatedFilePathsByMasterIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestAssociatedFilePathsByMasterIdsCompleted(this, new GetLatestAssociatedFilePathsByMasterIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Checks the parts list of a single file, identified by id, for missing files.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/ValidateBOMByFileId", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public bool ValidateBOMByFileId(long fileId) {
            // A single id is boxed into the argument array; the long is serialized as an xsd long
            // element.
            object[] results = this.Invoke("ValidateBOMByFileId", new object[] {
                        fileId});
            // Only a bool comes back, with no list of the missing entries, so a caller needing
            // details must query separately.
            return ((bool)(results[0]));
        }
        
        public void ValidateBOMByFileIdAsync(long fileId) {
            this.ValidateBOMByFileIdAsync(fileId, null);
        }
        
        public void ValidateBOMByFileIdAsync(long fileId, object userState) {
            if ((this.ValidateBOMByFileIdOperationCompleted == null)) {
                this.ValidateBOMByFileIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateBOMByFileIdOperationCompleted);
            }
            this.InvokeAsync("ValidateBOMByFileId", new object[] {
                        fileId}, this.ValidateBOMByFileIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// A handler must read the result from the typed args, which rethrows any stored error.
        /// </summary>
        private void OnValidateBOMByFileIdOperationCompleted(object arg) {
            if ((this.ValidateBOMByFileIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateBOMByFileIdCompleted(this, new ValidateBOMByFileIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Document/1/20/2011/GetComponentProperties", RequestNamespace="http://AutodeskDM/Services/Document/1/20/2011/", ResponseNamespace="http://AutodeskDM/Services/Document/1/20/2011/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        public CompProp[] GetComponentProperties(long fileId, string uniqueId) {
            // Both arguments are required positionally: fileId first, then uniqueId. A null
            // uniqueId is sent as an omitted element.
            object[] results = this.Invoke("GetComponentProperties", new object[] {
                        fileId,
                        uniqueId});
            // The cast throws if the response does not deserialize as CompProp[]; an empty
            // property set may come back as null, not as a zero-length array.
            return ((CompProp[])(results[0]));
        }
        
        public void GetComponentPropertiesAsync(long fileId, string uniqueId) {
            this.GetComponentPropertiesAsync(fileId, uniqueId, null);
        }
        
        /// <summary>
        /// The delegate is cached just as in the other async methods; the completion handler it
        /// points to is expected to raise GetComponentPropertiesCompleted.
        /// </summary>
        public void GetComponentPropertiesAsync(long fileId, string uniqueId, object userState) {
            if ((this.GetComponentPropertiesOperationCompleted == null)) {
                this.GetComponentPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetComponentPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetComponentProperties", new object[] {
                        fileId,
                        uniqueId}, this.GetComponentPropertiesOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
