/*
 * Calls a remote SOAP service that stores and lists tally mappings and postings, and returns the
 * typed result of each operation. Most operations come in three forms: a blocking call, a
 * Begin/End pair and an event-based Async overload. All of them go through the
 * SoapHttpClientProtocol base class, using the operation name as a string. The constructor sets
 * Url from an application setting, and every call sends to that address. Each Async overload
 * creates its SendOrPostCallback on first use; when the call ends, the base class passes an
 * InvokeCompletedEventArgs to the matching private handler, which raises that operation's public
 * Completed event. Results arrive as object arrays whose first element is cast to the declared
 * return type: an array of data objects, a long, or a DataSet.
 */
namespace BeltaRia.TallySyncWebReference {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="TallySyncWebServiceSoap", Namespace="http://tempuri.org/")]
    public class TallySyncWebService : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// One cached completion delegate per asynchronous operation. Each field is null until that
        /// operation's first Async call creates it. After that, the same delegate is passed to
        /// InvokeAsync on every later call on this instance, and it always points at the matching
        /// private On...OperationCompleted handler.
        /// </summary>
        private System.Threading.SendOrPostCallback GetCompanyMappingListOperationCompleted;
        
        /// <summary>
        /// Bound to OnAccountCompanyMappingListOperationCompleted the first time
        /// AccountCompanyMappingListAsync runs, then reused for the life of this instance.
        /// </summary>
        private System.Threading.SendOrPostCallback AccountCompanyMappingListOperationCompleted;
        
        /// <summary>
        /// Set by CreateCompanyMappingAsync the first time it runs and bound to
        /// OnCreateCompanyMappingOperationCompleted, which raises CreateCompanyMappingCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateCompanyMappingOperationCompleted;
        
        /// <summary>
        /// Used only by CreateAccountCompanyMappingAsync, which sets it once; it sends completions
        /// to OnCreateAccountCompanyMappingOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateAccountCompanyMappingOperationCompleted;
        
        /// <summary>
        /// Completion delegate for GetFeeLedgerMappingList, the operation that returns
        /// FeeLedgerMapping objects rather than a DataSet.
        /// </summary>
        private System.Threading.SendOrPostCallback GetFeeLedgerMappingListOperationCompleted;
        
        /// <summary>
        /// Belongs to GetAccountLedgerMappingList, the query-string operation that returns a
        /// DataSet. It is separate from the field below, which serves AccountLedgerMappingList and
        /// its typed array.
        /// </summary>
        private System.Threading.SendOrPostCallback GetAccountLedgerMappingListOperationCompleted;
        
        /// <summary>
        /// Belongs to AccountLedgerMappingList, which exchanges AccountLedgerMappingEntity objects.
        /// Do not confuse it with the DataSet-based GetAccountLedgerMappingList above.
        /// </summary>
        private System.Threading.SendOrPostCallback AccountLedgerMappingListOperationCompleted;
        
        /// <summary>
        /// Set once by CreateFeeLedgerMappingAsync and bound to
        /// OnCreateFeeLedgerMappingOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateFeeLedgerMappingOperationCompleted;
        
        /// <summary>
        /// Set once by CreateAccountLedgerMappingAsync and bound to
        /// OnCreateAccountLedgerMappingOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateAccountLedgerMappingOperationCompleted;
        
        /// <summary>
        /// Set once by GetReceiptTallyPostingListAsync; completions go to
        /// OnGetReceiptTallyPostingListOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback GetReceiptTallyPostingListOperationCompleted;
        
        /// <summary>
        /// Serves GetAccountTallyPostingList, the query-string operation that returns a DataSet.
        /// GetAccountTallyPostingListAsync sets it and binds it to
        /// OnGetAccountTallyPostingListOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback GetAccountTallyPostingListOperationCompleted;
        
        /// <summary>
        /// Serves AccountTallyPostingListGet, which exchanges AccountTallyPostingGet objects. Keep
        /// it apart from the DataSet-based field above when wiring new handlers.
        /// </summary>
        private System.Threading.SendOrPostCallback AccountTallyPostingListGetOperationCompleted;
        
        /// <summary>
        /// Set once by CreateReceiptTallyPostingAsync and bound to
        /// OnCreateReceiptTallyPostingOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateReceiptTallyPostingOperationCompleted;
        
        /// <summary>
        /// Set once by CreateAccountTallyPostingAsync and bound to
        /// OnCreateAccountTallyPostingOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateAccountTallyPostingOperationCompleted;
        
        /// <summary>
        /// Set once by GetFeeReceiptListAsync; its completion carries a DataSet in Results.
        /// </summary>
        private System.Threading.SendOrPostCallback GetFeeReceiptListOperationCompleted;
        
        /// <summary>
        /// Set once by GetAccountTallyListAsync; its completion also carries a DataSet.
        /// </summary>
        private System.Threading.SendOrPostCallback GetAccountTallyListOperationCompleted;
        
        /// <summary>
        /// Set once by GetStudentLedgerMappingListAsync and bound to
        /// OnGetStudentLedgerMappingListOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback GetStudentLedgerMappingListOperationCompleted;
        
        /// <summary>
        /// Set once by CreateStudentLedgerMappingAsync and bound to
        /// OnCreateStudentLedgerMappingOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateStudentLedgerMappingOperationCompleted;
        
        /// <remarks/>
        public TallySyncWebService() {
            // The address is read once per instance, here. If the TallyServiceURL key is absent,
            // AppSettings returns null and ToString throws NullReferenceException, so construction
            // fails before any call can be made.
            string url = System.Configuration.ConfigurationManager.AppSettings["TallyServiceURL"].ToString();
            // The fixed service path is joined by plain concatenation, so the setting must be a
            // base address without a trailing slash. A base ending in a slash would produce a
            // double slash before Services. Changing Url later on the instance redirects every
            // following call, because Invoke, BeginInvoke and InvokeAsync all send to the current
            // Url.
            this.Url = url + "/Services/TallySyncWebService.asmx";
        }
        
        /// <remarks/>
        public event GetCompanyMappingListCompletedEventHandler GetCompanyMappingListCompleted;
        
        /// <remarks/>
        public event AccountCompanyMappingListCompletedEventHandler AccountCompanyMappingListCompleted;
        
        /// <remarks/>
        public event CreateCompanyMappingCompletedEventHandler CreateCompanyMappingCompleted;
        
        /// <remarks/>
        public event CreateAccountCompanyMappingCompletedEventHandler CreateAccountCompanyMappingCompleted;
        
        /// <remarks/>
        public event GetFeeLedgerMappingListCompletedEventHandler GetFeeLedgerMappingListCompleted;
        
        /// <remarks/>
        public event GetAccountLedgerMappingListCompletedEventHandler GetAccountLedgerMappingListCompleted;
        
        /// <remarks/>
        public event AccountLedgerMappingListCompletedEventHandler AccountLedgerMappingListCompleted;
        
        /// <remarks/>
        public event CreateFeeLedgerMappingCompletedEventHandler CreateFeeLedgerMappingCompleted;
        
        /// <remarks/>
        public event CreateAccountLedgerMappingCompletedEventHandler CreateAccountLedgerMappingCompleted;
        
        /// <remarks/>
        public event GetReceiptTallyPostingListCompletedEventHandler GetReceiptTallyPostingListCompleted;
        
        /// <remarks/>
        public event GetAccountTallyPostingListCompletedEventHandler GetAccountTallyPostingListCompleted;
        
        /// <remarks/>
        public event AccountTallyPostingListGetCompletedEventHandler AccountTallyPostingListGetCompleted;
        
        /// <remarks/>
        public event CreateReceiptTallyPostingCompletedEventHandler CreateReceiptTallyPostingCompleted;
        
        /// <remarks/>
        public event CreateAccountTallyPostingCompletedEventHandler CreateAccountTallyPostingCompleted;
        
        /// <remarks/>
        public event GetFeeReceiptListCompletedEventHandler GetFeeReceiptListCompleted;
        
        /// <remarks/>
        public event GetAccountTallyListCompletedEventHandler GetAccountTallyListCompleted;
        
        /// <remarks/>
        public event GetStudentLedgerMappingListCompletedEventHandler GetStudentLedgerMappingListCompleted;
        
        /// <remarks/>
        public event CreateStudentLedgerMappingCompletedEventHandler CreateStudentLedgerMappingCompleted;
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCompanyMappingList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompanyMapping[] GetCompanyMappingList(CompanyMapping CompanyMappingData) {
            // Invoke finds this method by name to read its SoapDocumentMethod attribute. It wraps
            // the argument in an element named CompanyMappingData, posts the request to Url and
            // blocks until the response is deserialized. A SOAP fault comes back as a
            // SoapException and a transport failure as a WebException, so nothing is returned in
            // those cases.
            object[] results = this.Invoke("GetCompanyMappingList", new object[] {
                        CompanyMappingData});
            // Element 0 of results holds the deserialized return value. The cast passes a null
            // result through unchanged, so callers should allow for a null array as well as an
            // empty one.
            return ((CompanyMapping[])(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AccountCompanyMappingList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompanyMapping[] AccountCompanyMappingList(CompanyMapping CompanyMappingData) {
            // Sends the same CompanyMapping shape as GetCompanyMappingList and gets the same
            // element type back, but under the AccountCompanyMappingList action. The only
            // difference on the wire is the operation name.
            object[] results = this.Invoke("AccountCompanyMappingList", new object[] {
                        CompanyMappingData});
            // Unpacked in the same way as in GetCompanyMappingList: index 0, cast to the array
            // type.
            return ((CompanyMapping[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCompanyMappingList(CompanyMapping CompanyMappingData, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke resolves the operation's metadata from the blocking
            // GetCompanyMappingList by this name string. Renaming that method or its attribute
            // therefore breaks this call at run time, not at compile time. Pass the returned
            // IAsyncResult to EndGetCompanyMappingList to get the array or the exception.
            return this.BeginInvoke("GetCompanyMappingList", new object[] {
                        CompanyMappingData}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAccountCompanyMappingList(CompanyMapping CompanyMappingData, System.AsyncCallback callback, object asyncState) {
            // Looks up the AccountCompanyMappingList method by name, exactly as the Begin call
            // above does. The IAsyncResult must go to EndAccountCompanyMappingList.
            return this.BeginInvoke("AccountCompanyMappingList", new object[] {
                        CompanyMappingData}, callback, asyncState);
        }
        
        /// <remarks/>
        public CompanyMapping[] EndGetCompanyMappingList(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the request started by BeginGetCompanyMappingList to finish. It
            // rethrows any failure from that request, so an error surfaces here and not in the
            // Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((CompanyMapping[])(results[0]));
        }
        
        /// <remarks/>
        public CompanyMapping[] EndAccountCompanyMappingList(System.IAsyncResult asyncResult) {
            // Waits for and unpacks the result of BeginAccountCompanyMappingList; failures are
            // rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((CompanyMapping[])(results[0]));
        }
        
        /// <remarks/>
        public void GetCompanyMappingListAsync(CompanyMapping CompanyMappingData) {
            // With a null userState, CancelAsync cannot single out this call, and handlers see a
            // null UserState.
            this.GetCompanyMappingListAsync(CompanyMappingData, null);
        }
        
        /// <remarks/>
        public void GetCompanyMappingListAsync(CompanyMapping CompanyMappingData, object userState) {
            // The delegate is built once and kept in the field, so repeated calls reuse one
            // SendOrPostCallback instead of allocating a new one each time.
            if ((this.GetCompanyMappingListOperationCompleted == null)) {
                this.GetCompanyMappingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompanyMappingListOperationCompleted);
            }
            // InvokeAsync returns at once. The base class records the caller's synchronization
            // context and later posts the callback through it, so under a UI or ASP.NET context
            // the handler runs on that context rather than on a pool thread.
            this.InvokeAsync("GetCompanyMappingList", new object[] {
                        CompanyMappingData}, this.GetCompanyMappingListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the call started by GetCompanyMappingListAsync finishes, fails or is
        /// cancelled.
        /// </summary>
        private void OnGetCompanyMappingListOperationCompleted(object arg) {
            // If nobody has subscribed to GetCompanyMappingListCompleted, the outcome is dropped
            // silently, including any Error. Handlers must be attached by the time the response
            // arrives.
            if ((this.GetCompanyMappingListCompleted != null)) {
                // The base class passes an InvokeCompletedEventArgs to this callback, so the cast
                // holds. Its Results array has the return value at index 0, or is unusable when
                // Error is set.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array, Error, Cancelled flag and the caller's userState are passed
                // unchanged to the operation's args type, and subscribers receive this proxy as
                // the sender.
                this.GetCompanyMappingListCompleted(this, new GetCompanyMappingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void AccountCompanyMappingListAsync(CompanyMapping CompanyMappingData) {
            // Forwards with a null userState, which leaves the call anonymous for CancelAsync.
            this.AccountCompanyMappingListAsync(CompanyMappingData, null);
        }
        
        /// <remarks/>
        public void AccountCompanyMappingListAsync(CompanyMapping CompanyMappingData, object userState) {
            // Same lazy, once-per-instance setup of the completion delegate as in
            // GetCompanyMappingListAsync.
            if ((this.AccountCompanyMappingListOperationCompleted == null)) {
                this.AccountCompanyMappingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAccountCompanyMappingListOperationCompleted);
            }
            // Starts the call without blocking; the response is reported through
            // OnAccountCompanyMappingListOperationCompleted.
            this.InvokeAsync("AccountCompanyMappingList", new object[] {
                        CompanyMappingData}, this.AccountCompanyMappingListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AccountCompanyMappingListAsync; it does nothing when no handler
        /// is attached.
        /// </summary>
        private void OnAccountCompanyMappingListOperationCompleted(object arg) {
            if ((this.AccountCompanyMappingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw outcome on to AccountCompanyMappingListCompleted, with this proxy
                // as the sender.
                this.AccountCompanyMappingListCompleted(this, new AccountCompanyMappingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateCompanyMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateCompanyMapping(string XMLstr, int OrgGroupBatchId) {
            // The XML travels as an ordinary string element, so the serializer escapes it inside
            // the SOAP body instead of embedding it as markup. OrgGroupBatchId follows as a second
            // element, in the order listed here.
            object[] results = this.Invoke("CreateCompanyMapping", new object[] {
                        XMLstr,
                        OrgGroupBatchId});
            // Unboxes the long at index 0; the server decides what that number means.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateAccountCompanyMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateAccountCompanyMapping(string XMLstr, int OrgGroupBatchId) {
            // Same two arguments, in the same order, as CreateCompanyMapping, sent under the
            // CreateAccountCompanyMapping action.
            object[] results = this.Invoke("CreateAccountCompanyMapping", new object[] {
                        XMLstr,
                        OrgGroupBatchId});
            // Unboxes the long at index 0 of the response.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateCompanyMapping(string XMLstr, int OrgGroupBatchId, System.AsyncCallback callback, object asyncState) {
            // The argument array must match the parameters of the blocking CreateCompanyMapping in
            // count and order, because the metadata looked up by this name describes that
            // signature.
            return this.BeginInvoke("CreateCompanyMapping", new object[] {
                        XMLstr,
                        OrgGroupBatchId}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateAccountCompanyMapping(string XMLstr, int OrgGroupBatchId, System.AsyncCallback callback, object asyncState) {
            // Starts CreateAccountCompanyMapping without blocking. Keep the argument order in step
            // with the blocking method of the same name.
            return this.BeginInvoke("CreateAccountCompanyMapping", new object[] {
                        XMLstr,
                        OrgGroupBatchId}, callback, asyncState);
        }
        
        /// <remarks/>
        public long EndCreateCompanyMapping(System.IAsyncResult asyncResult) {
            // Rethrows any failure from BeginCreateCompanyMapping and unboxes the long result.
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public long EndCreateAccountCompanyMapping(System.IAsyncResult asyncResult) {
            // Rethrows any failure from BeginCreateAccountCompanyMapping and unboxes the long
            // result.
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void CreateCompanyMappingAsync(string XMLstr, int OrgGroupBatchId) {
            // Forwards with a null userState; see CancelAsync for why a unique userState matters.
            this.CreateCompanyMappingAsync(XMLstr, OrgGroupBatchId, null);
        }
        
        /// <remarks/>
        public void CreateAccountCompanyMappingAsync(string XMLstr, int OrgGroupBatchId) {
            // Forwards with a null userState.
            this.CreateAccountCompanyMappingAsync(XMLstr, OrgGroupBatchId, null);
        }
        
        /// <remarks/>
        public void CreateCompanyMappingAsync(string XMLstr, int OrgGroupBatchId, object userState) {
            // Creates the completion delegate on first use only; later calls reuse it.
            if ((this.CreateCompanyMappingOperationCompleted == null)) {
                this.CreateCompanyMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCompanyMappingOperationCompleted);
            }
            // Starts CreateCompanyMapping without blocking; the response goes to
            // OnCreateCompanyMappingOperationCompleted.
            this.InvokeAsync("CreateCompanyMapping", new object[] {
                        XMLstr,
                        OrgGroupBatchId}, this.CreateCompanyMappingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CreateAccountCompanyMappingAsync(string XMLstr, int OrgGroupBatchId, object userState) {
            // Creates the completion delegate on first use only.
            if ((this.CreateAccountCompanyMappingOperationCompleted == null)) {
                this.CreateAccountCompanyMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAccountCompanyMappingOperationCompleted);
            }
            // Starts CreateAccountCompanyMapping without blocking; the response goes to
            // OnCreateAccountCompanyMappingOperationCompleted.
            this.InvokeAsync("CreateAccountCompanyMapping", new object[] {
                        XMLstr,
                        OrgGroupBatchId}, this.CreateAccountCompanyMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for CreateCompanyMappingAsync.
        /// </summary>
        private void OnCreateCompanyMappingOperationCompleted(object arg) {
            // With no subscriber, the returned long and any Error are discarded.
            if ((this.CreateCompanyMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState to CreateCompanyMappingCompleted.
                this.CreateCompanyMappingCompleted(this, new CreateCompanyMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Completion handler for CreateAccountCompanyMappingAsync.
        /// </summary>
        private void OnCreateAccountCompanyMappingOperationCompleted(object arg) {
            // With no subscriber, the outcome is discarded.
            if ((this.CreateAccountCompanyMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw outcome to CreateAccountCompanyMappingCompleted.
                this.CreateAccountCompanyMappingCompleted(this, new CreateAccountCompanyMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFeeLedgerMappingList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FeeLedgerMapping[] GetFeeLedgerMappingList(FeeLedgerMapping FeeLedgerMappingData) {
            // Sends one FeeLedgerMapping as the wrapped request element FeeLedgerMappingData and
            // blocks until the array of matches comes back.
            object[] results = this.Invoke("GetFeeLedgerMappingList", new object[] {
                        FeeLedgerMappingData});
            // Casts index 0 to the FeeLedgerMapping array; a null result passes through unchanged.
            return ((FeeLedgerMapping[])(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AccountLedgerMappingList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountLedgerMappingEntity[] AccountLedgerMappingList(AccountLedgerMappingEntity AccountLedgerMappingData) {
            // Exchanges AccountLedgerMappingEntity objects. This differs from
            // GetAccountLedgerMappingList further down, which takes a query string and returns a
            // DataSet.
            object[] results = this.Invoke("AccountLedgerMappingList", new object[] {
                        AccountLedgerMappingData});
            // Casts index 0 to the AccountLedgerMappingEntity array.
            return ((AccountLedgerMappingEntity[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFeeLedgerMappingList(FeeLedgerMapping FeeLedgerMappingData, System.AsyncCallback callback, object asyncState) {
            // Metadata is looked up by the name GetFeeLedgerMappingList; pair this call with
            // EndGetFeeLedgerMappingList.
            return this.BeginInvoke("GetFeeLedgerMappingList", new object[] {
                        FeeLedgerMappingData}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAccountLedgerMappingList(AccountLedgerMappingEntity AccountLedgerMappingData, System.AsyncCallback callback, object asyncState) {
            // Metadata is looked up by the name AccountLedgerMappingList; pair this call with
            // EndAccountLedgerMappingList.
            return this.BeginInvoke("AccountLedgerMappingList", new object[] {
                        AccountLedgerMappingData}, callback, asyncState);
        }
        
        /// <remarks/>
        public FeeLedgerMapping[] EndGetFeeLedgerMappingList(System.IAsyncResult asyncResult) {
            // Waits for the BeginGetFeeLedgerMappingList request and rethrows any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((FeeLedgerMapping[])(results[0]));
        }
        
        /// <remarks/>
        public AccountLedgerMappingEntity[] EndAccountLedgerMappingList(System.IAsyncResult asyncResult) {
            // Waits for the BeginAccountLedgerMappingList request and rethrows any failure from
            // it.
            object[] results = this.EndInvoke(asyncResult);
            return ((AccountLedgerMappingEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFeeLedgerMappingListAsync(FeeLedgerMapping FeeLedgerMappingData) {
            // Forwards with a null userState.
            this.GetFeeLedgerMappingListAsync(FeeLedgerMappingData, null);
        }
        
        /// <remarks/>
        public void AccountLedgerMappingListAsync(AccountLedgerMappingEntity AccountLedgerMappingData) {
            // Forwards with a null userState.
            this.AccountLedgerMappingListAsync(AccountLedgerMappingData, null);
        }
        
        /// <remarks/>
        public void GetFeeLedgerMappingListAsync(FeeLedgerMapping FeeLedgerMappingData, object userState) {
            // Builds the completion delegate only on the first asynchronous call.
            if ((this.GetFeeLedgerMappingListOperationCompleted == null)) {
                this.GetFeeLedgerMappingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFeeLedgerMappingListOperationCompleted);
            }
            // Starts GetFeeLedgerMappingList without blocking.
            this.InvokeAsync("GetFeeLedgerMappingList", new object[] {
                        FeeLedgerMappingData}, this.GetFeeLedgerMappingListOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void AccountLedgerMappingListAsync(AccountLedgerMappingEntity AccountLedgerMappingData, object userState) {
            // Builds the completion delegate only on the first asynchronous call.
            if ((this.AccountLedgerMappingListOperationCompleted == null)) {
                this.AccountLedgerMappingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAccountLedgerMappingListOperationCompleted);
            }
            // Starts AccountLedgerMappingList without blocking; the outcome goes to
            // OnAccountLedgerMappingListOperationCompleted.
            this.InvokeAsync("AccountLedgerMappingList", new object[] {
                        AccountLedgerMappingData}, this.AccountLedgerMappingListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetFeeLedgerMappingListAsync.
        /// </summary>
        private void OnGetFeeLedgerMappingListOperationCompleted(object arg) {
            // Without a subscriber, the result and any error are dropped.
            if ((this.GetFeeLedgerMappingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetFeeLedgerMappingListCompleted with the raw outcome.
                this.GetFeeLedgerMappingListCompleted(this, new GetFeeLedgerMappingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Completion handler for AccountLedgerMappingListAsync.
        /// </summary>
        private void OnAccountLedgerMappingListOperationCompleted(object arg) {
            // Without a subscriber, the result and any error are dropped.
            if ((this.AccountLedgerMappingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises AccountLedgerMappingListCompleted with the raw outcome.
                this.AccountLedgerMappingListCompleted(this, new AccountLedgerMappingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Completion handler for AccountTallyPostingListGetAsync, which binds it through
        /// AccountTallyPostingListGetOperationCompleted even though it sits among the ledger
        /// handlers.
        /// </summary>
        private void OnAccountTallyPostingListGetOperationCompleted(object arg) {
            // Without a subscriber to AccountTallyPostingListGetCompleted, the outcome is dropped.
            if ((this.AccountTallyPostingListGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises AccountTallyPostingListGetCompleted with the raw outcome.
                this.AccountTallyPostingListGetCompleted(this, new AccountTallyPostingListGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateFeeLedgerMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateFeeLedgerMapping(string XMLstr) {
            // Sends the XML as a single escaped string element and blocks until the server returns
            // a long.
            object[] results = this.Invoke("CreateFeeLedgerMapping", new object[] {
                        XMLstr});
            // Unboxes the long at index 0.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateAccountLedgerMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateAccountLedgerMapping(string XMLstr) {
            // Same request shape as CreateFeeLedgerMapping, sent under the
            // CreateAccountLedgerMapping action.
            object[] results = this.Invoke("CreateAccountLedgerMapping", new object[] {
                        XMLstr});
            // Unboxes the long at index 0.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFeeLedgerMapping(string XMLstr, System.AsyncCallback callback, object asyncState) {
            // Starts CreateFeeLedgerMapping; finish it with EndCreateFeeLedgerMapping.
            return this.BeginInvoke("CreateFeeLedgerMapping", new object[] {
                        XMLstr}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateAccountLedgerMapping(string XMLstr, System.AsyncCallback callback, object asyncState) {
            // Starts CreateAccountLedgerMapping; finish it with EndCreateAccountLedgerMapping.
            return this.BeginInvoke("CreateAccountLedgerMapping", new object[] {
                        XMLstr}, callback, asyncState);
        }
        
        /// <remarks/>
        public long EndCreateFeeLedgerMapping(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the started call and unboxes the long.
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public long EndCreateAccountLedgerMapping(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the started call and unboxes the long.
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFeeLedgerMappingAsync(string XMLstr) {
            // Forwards with a null userState.
            this.CreateFeeLedgerMappingAsync(XMLstr, null);
        }
        
        /// <remarks/>
        public void CreateAccountLedgerMappingAsync(string XMLstr) {
            // Forwards with a null userState.
            this.CreateAccountLedgerMappingAsync(XMLstr, null);
        }
        
        /// <remarks/>
        public void CreateFeeLedgerMappingAsync(string XMLstr, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.CreateFeeLedgerMappingOperationCompleted == null)) {
                this.CreateFeeLedgerMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFeeLedgerMappingOperationCompleted);
            }
            // Starts CreateFeeLedgerMapping without blocking.
            this.InvokeAsync("CreateFeeLedgerMapping", new object[] {
                        XMLstr}, this.CreateFeeLedgerMappingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CreateAccountLedgerMappingAsync(string XMLstr, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.CreateAccountLedgerMappingOperationCompleted == null)) {
                this.CreateAccountLedgerMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAccountLedgerMappingOperationCompleted);
            }
            // Starts CreateAccountLedgerMapping without blocking.
            this.InvokeAsync("CreateAccountLedgerMapping", new object[] {
                        XMLstr}, this.CreateAccountLedgerMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for CreateFeeLedgerMappingAsync.
        /// </summary>
        private void OnCreateFeeLedgerMappingOperationCompleted(object arg) {
            // The outcome is dropped when CreateFeeLedgerMappingCompleted has no subscriber.
            if ((this.CreateFeeLedgerMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw outcome on, with this proxy as the sender.
                this.CreateFeeLedgerMappingCompleted(this, new CreateFeeLedgerMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Completion handler for CreateAccountLedgerMappingAsync.
        /// </summary>
        private void OnCreateAccountLedgerMappingOperationCompleted(object arg) {
            // The outcome is dropped when CreateAccountLedgerMappingCompleted has no subscriber.
            if ((this.CreateAccountLedgerMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw outcome on, with this proxy as the sender.
                this.CreateAccountLedgerMappingCompleted(this, new CreateAccountLedgerMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReceiptTallyPostingList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReceiptTallyPosting[] GetReceiptTallyPostingList(ReceiptTallyPosting FeeLedgerMappingData) {
            // The argument is a ReceiptTallyPosting but is sent as the wrapped element
            // FeeLedgerMappingData, because wrapped style names each request element after its
            // parameter. Renaming the parameter would change the XML the server receives.
            object[] results = this.Invoke("GetReceiptTallyPostingList", new object[] {
                        FeeLedgerMappingData});
            // Casts index 0 to the ReceiptTallyPosting array.
            return ((ReceiptTallyPosting[])(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPayrollTallyPostingList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PayrollTallyPosting[] GetPayrollTallyPostingList(PayrollTallyPosting PayrollTallyPostingData) {
            // Sends one PayrollTallyPosting as the element PayrollTallyPostingData and returns
            // PayrollTallyPosting objects. Both directions are mapped from the public properties
            // of the class at the end of this file.
            object[] results = this.Invoke("GetPayrollTallyPostingList", new object[] {
                        PayrollTallyPostingData});
            // Casts index 0 to the PayrollTallyPosting array.
            return ((PayrollTallyPosting[])(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AccountTallyPostingListGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountTallyPostingGet[] AccountTallyPostingListGet(AccountTallyPostingGet AccountTallyPostingData) {
            // Exchanges AccountTallyPostingGet objects. This is separate from
            // GetAccountTallyPostingList, which takes a query string and returns a DataSet.
            object[] results = this.Invoke("AccountTallyPostingListGet", new object[] {
                        AccountTallyPostingData});
            // Casts index 0 to the AccountTallyPostingGet array.
            return ((AccountTallyPostingGet[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetReceiptTallyPostingList(ReceiptTallyPosting FeeLedgerMappingData, System.AsyncCallback callback, object asyncState) {
            // Sends the same FeeLedgerMappingData element name as the blocking call; finish with
            // EndGetReceiptTallyPostingList.
            return this.BeginInvoke("GetReceiptTallyPostingList", new object[] {
                        FeeLedgerMappingData}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAccountTallyPostingListGet(AccountTallyPostingGet AccountTallyPostingData, System.AsyncCallback callback, object asyncState) {
            // Starts AccountTallyPostingListGet; finish with EndAccountTallyPostingListGet.
            return this.BeginInvoke("AccountTallyPostingListGet", new object[] {
                        AccountTallyPostingData}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReceiptTallyPosting[] EndGetReceiptTallyPostingList(System.IAsyncResult asyncResult) {
            // Rethrows any failure and casts the result to the ReceiptTallyPosting array.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReceiptTallyPosting[])(results[0]));
        }
        
        /// <remarks/>
        public AccountTallyPostingGet[] EndAccountTallyPostingListGet(System.IAsyncResult asyncResult) {
            // Rethrows any failure and casts the result to the AccountTallyPostingGet array.
            object[] results = this.EndInvoke(asyncResult);
            return ((AccountTallyPostingGet[])(results[0]));
        }
        
        /// <remarks/>
        public void GetReceiptTallyPostingListAsync(ReceiptTallyPosting FeeLedgerMappingData) {
            // Forwards with a null userState.
            this.GetReceiptTallyPostingListAsync(FeeLedgerMappingData, null);
        }
        
        /// <remarks/>
        public void AccountTallyPostingListGetAsync(AccountTallyPostingGet AccountTallyPostingData) {
            // Forwards with a null userState.
            this.AccountTallyPostingListGetAsync(AccountTallyPostingData, null);
        }
        
        /// <remarks/>
        public void GetReceiptTallyPostingListAsync(ReceiptTallyPosting FeeLedgerMappingData, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.GetReceiptTallyPostingListOperationCompleted == null)) {
                this.GetReceiptTallyPostingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReceiptTallyPostingListOperationCompleted);
            }
            // Starts GetReceiptTallyPostingList without blocking.
            this.InvokeAsync("GetReceiptTallyPostingList", new object[] {
                        FeeLedgerMappingData}, this.GetReceiptTallyPostingListOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void AccountTallyPostingListGetAsync(AccountTallyPostingGet AccountTallyPostingData, object userState) {
            // Builds the completion delegate on the first call only, bound to the handler defined
            // among the ledger handlers above.
            if ((this.AccountTallyPostingListGetOperationCompleted == null)) {
                this.AccountTallyPostingListGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAccountTallyPostingListGetOperationCompleted);
            }
            // Starts AccountTallyPostingListGet without blocking.
            this.InvokeAsync("AccountTallyPostingListGet", new object[] {
                        AccountTallyPostingData}, this.AccountTallyPostingListGetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetReceiptTallyPostingListAsync.
        /// </summary>
        private void OnGetReceiptTallyPostingListOperationCompleted(object arg) {
            // The outcome is dropped when there is no subscriber.
            if ((this.GetReceiptTallyPostingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetReceiptTallyPostingListCompleted with the raw outcome.
                this.GetReceiptTallyPostingListCompleted(this, new GetReceiptTallyPostingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Completion handler for GetAccountTallyPostingListAsync, bound through
        /// GetAccountTallyPostingListOperationCompleted; its Results carry a DataSet.
        /// </summary>
        private void OnGetAccountTallyPostingListOperationCompleted(object arg) {
            // The outcome is dropped when there is no subscriber.
            if ((this.GetAccountTallyPostingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetAccountTallyPostingListCompleted with the raw outcome.
                this.GetAccountTallyPostingListCompleted(this, new GetAccountTallyPostingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateReceiptTallyPosting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateReceiptTallyPosting(string XMLstr, int ReceiptId, int OrgGroupBatchId, int VoucherNumber) {
            // The four arguments go out as child elements in this order, named XMLstr, ReceiptId,
            // OrgGroupBatchId and VoucherNumber. Those names and that order are part of what the
            // server reads.
            object[] results = this.Invoke("CreateReceiptTallyPosting", new object[] {
                        XMLstr,
                        ReceiptId,
                        OrgGroupBatchId,
                        VoucherNumber});
            // Unboxes the long at index 0.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateAccountTallyPosting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateAccountTallyPosting(string XMLstr, int AccountId, int OrgGroupBatchId, int AccountingYearId, int VoucherNumber) {
            // Five arguments, with AccountingYearId between OrgGroupBatchId and VoucherNumber.
            // Swapping two int arguments still compiles but sends each value under the wrong
            // element.
            object[] results = this.Invoke("CreateAccountTallyPosting", new object[] {
                        XMLstr,
                        AccountId,
                        OrgGroupBatchId,
                        AccountingYearId,
                        VoucherNumber});
            // Unboxes the long at index 0.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateReceiptTallyPosting(string XMLstr, int ReceiptId, int OrgGroupBatchId, int VoucherNumber, System.AsyncCallback callback, object asyncState) {
            // The argument array must keep the same four values in the same order as the blocking
            // CreateReceiptTallyPosting.
            return this.BeginInvoke("CreateReceiptTallyPosting", new object[] {
                        XMLstr,
                        ReceiptId,
                        OrgGroupBatchId,
                        VoucherNumber}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateAccountTallyPosting(string XMLstr, int AccountId, int OrgGroupBatchId, int AccountingYearId, int VoucherNumber, System.AsyncCallback callback, object asyncState) {
            // The argument array must keep the same five values in the same order as the blocking
            // CreateAccountTallyPosting.
            return this.BeginInvoke("CreateAccountTallyPosting", new object[] {
                        XMLstr,
                        AccountId,
                        OrgGroupBatchId,
                        AccountingYearId,
                        VoucherNumber}, callback, asyncState);
        }
        
        /// <remarks/>
        public long EndCreateReceiptTallyPosting(System.IAsyncResult asyncResult) {
            // Rethrows any failure and unboxes the long.
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public long EndCreateAccountTallyPosting(System.IAsyncResult asyncResult) {
            // Rethrows any failure and unboxes the long.
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void CreateReceiptTallyPostingAsync(string XMLstr, int ReceiptId, int OrgGroupBatchId, int VoucherNumber) {
            // Forwards with a null userState.
            this.CreateReceiptTallyPostingAsync(XMLstr, ReceiptId, OrgGroupBatchId, VoucherNumber, null);
        }
        
        /// <remarks/>
        public void CreateAccountTallyPostingAsync(string XMLstr, int AccountId, int OrgGroupBatchId, int AccountingYearId, int VoucherNumber) {
            // Forwards with a null userState.
            this.CreateAccountTallyPostingAsync(XMLstr, AccountId, OrgGroupBatchId, AccountingYearId, VoucherNumber, null);
        }
        
        /// <remarks/>
        public void CreateReceiptTallyPostingAsync(string XMLstr, int ReceiptId, int OrgGroupBatchId, int VoucherNumber, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.CreateReceiptTallyPostingOperationCompleted == null)) {
                this.CreateReceiptTallyPostingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateReceiptTallyPostingOperationCompleted);
            }
            // Starts CreateReceiptTallyPosting without blocking, with the same argument order as
            // the blocking form.
            this.InvokeAsync("CreateReceiptTallyPosting", new object[] {
                        XMLstr,
                        ReceiptId,
                        OrgGroupBatchId,
                        VoucherNumber}, this.CreateReceiptTallyPostingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CreateAccountTallyPostingAsync(string XMLstr, int AccountId, int OrgGroupBatchId, int AccountingYearId, int VoucherNumber, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.CreateAccountTallyPostingOperationCompleted == null)) {
                this.CreateAccountTallyPostingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAccountTallyPostingOperationCompleted);
            }
            // Starts CreateAccountTallyPosting without blocking, with the same argument order as
            // the blocking form.
            this.InvokeAsync("CreateAccountTallyPosting", new object[] {
                        XMLstr,
                        AccountId,
                        OrgGroupBatchId,
                        AccountingYearId,
                        VoucherNumber}, this.CreateAccountTallyPostingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for CreateReceiptTallyPostingAsync.
        /// </summary>
        private void OnCreateReceiptTallyPostingOperationCompleted(object arg) {
            // The outcome is dropped when there is no subscriber.
            if ((this.CreateReceiptTallyPostingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises CreateReceiptTallyPostingCompleted with the raw outcome.
                this.CreateReceiptTallyPostingCompleted(this, new CreateReceiptTallyPostingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Completion handler for CreateAccountTallyPostingAsync.
        /// </summary>
        private void OnCreateAccountTallyPostingOperationCompleted(object arg) {
            // The outcome is dropped when there is no subscriber.
            if ((this.CreateAccountTallyPostingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises CreateAccountTallyPostingCompleted with the raw outcome.
                this.CreateAccountTallyPostingCompleted(this, new CreateAccountTallyPostingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFeeReceiptList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFeeReceiptList(string sQuesry) {
            // The string is sent under the element name sQuesry. The DataSet comes back with its
            // schema, so callers get whatever tables and columns the server built.
            object[] results = this.Invoke("GetFeeReceiptList", new object[] {
                        sQuesry});
            // Casts index 0 to DataSet; callers index tables and columns by the names the server
            // chose.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountLedgerMappingList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountLedgerMappingList(string sQuesry) {
            // Takes a query string and returns a DataSet, unlike AccountLedgerMappingList, which
            // uses typed entities.
            object[] results = this.Invoke("GetAccountLedgerMappingList", new object[] {
                        sQuesry});
            // Casts index 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountTallyPostingList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountTallyPostingList(string sQuesry) {
            // Takes a query string and returns a DataSet, unlike AccountTallyPostingListGet, which
            // uses typed objects.
            object[] results = this.Invoke("GetAccountTallyPostingList", new object[] {
                        sQuesry});
            // Casts index 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountTallyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountTallyList(string sQuesry) {
            // Takes a query string under the element name sQuesry and returns a DataSet.
            object[] results = this.Invoke("GetAccountTallyList", new object[] {
                        sQuesry});
            // Casts index 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFeeReceiptList(string sQuesry, System.AsyncCallback callback, object asyncState) {
            // Starts GetFeeReceiptList; finish with EndGetFeeReceiptList.
            return this.BeginInvoke("GetFeeReceiptList", new object[] {
                        sQuesry}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAccountLedgerMappingList(string sQuesry, System.AsyncCallback callback, object asyncState) {
            // Starts GetAccountLedgerMappingList; finish with EndGetAccountLedgerMappingList.
            return this.BeginInvoke("GetAccountLedgerMappingList", new object[] {
                        sQuesry}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAccountTallyPostingList(string sQuesry, System.AsyncCallback callback, object asyncState) {
            // Starts GetAccountTallyPostingList; finish with EndGetAccountTallyPostingList.
            return this.BeginInvoke("GetAccountTallyPostingList", new object[] {
                        sQuesry}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAccountTallyList(string sQuesry, System.AsyncCallback callback, object asyncState) {
            // Starts GetAccountTallyList; finish with EndGetAccountTallyList.
            return this.BeginInvoke("GetAccountTallyList", new object[] {
                        sQuesry}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetFeeReceiptList(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the started call and casts the result to DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetAccountTallyList(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the started call and casts the result to DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetAccountLedgerMappingList(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the started call and casts the result to DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetAccountTallyPostingList(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the started call and casts the result to DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetFeeReceiptListAsync(string sQuesry) {
            // Forwards with a null userState.
            this.GetFeeReceiptListAsync(sQuesry, null);
        }
        
        /// <remarks/>
        public void GetAccountLedgerMappingListAsync(string sQuesry) {
            // Forwards with a null userState.
            this.GetAccountLedgerMappingListAsync(sQuesry, null);
        }
        
        /// <remarks/>
        public void GetAccountTallyPostingListAsync(string sQuesry) {
            // Forwards with a null userState.
            this.GetAccountTallyPostingListAsync(sQuesry, null);
        }
        
        /// <remarks/>
        public void GetAccountTallyListAsync(string sQuesry) {
            // Forwards with a null userState.
            this.GetAccountTallyListAsync(sQuesry, null);
        }
        
        /// <remarks/>
        public void GetFeeReceiptListAsync(string sQuesry, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.GetFeeReceiptListOperationCompleted == null)) {
                this.GetFeeReceiptListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFeeReceiptListOperationCompleted);
            }
            // Starts GetFeeReceiptList without blocking.
            this.InvokeAsync("GetFeeReceiptList", new object[] {
                        sQuesry}, this.GetFeeReceiptListOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetAccountLedgerMappingListAsync(string sQuesry, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.GetAccountLedgerMappingListOperationCompleted == null)) {
                this.GetAccountLedgerMappingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountLedgerMappingListOperationCompleted);
            }
            // Starts GetAccountLedgerMappingList without blocking.
            this.InvokeAsync("GetAccountLedgerMappingList", new object[] {
                        sQuesry}, this.GetAccountLedgerMappingListOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetAccountTallyPostingListAsync(string sQuesry, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.GetAccountTallyPostingListOperationCompleted == null)) {
                this.GetAccountTallyPostingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountTallyPostingListOperationCompleted);
            }
            // Starts GetAccountTallyPostingList without blocking; completion goes to the handler
            // placed among the receipt handlers above.
            this.InvokeAsync("GetAccountTallyPostingList", new object[] {
                        sQuesry}, this.GetAccountTallyPostingListOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetAccountTallyListAsync(string sQuesry, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.GetAccountTallyListOperationCompleted == null)) {
                this.GetAccountTallyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountTallyListOperationCompleted);
            }
            // Starts GetAccountTallyList without blocking.
            this.InvokeAsync("GetAccountTallyList", new object[] {
                        sQuesry}, this.GetAccountTallyListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetFeeReceiptListAsync.
        /// </summary>
        private void OnGetFeeReceiptListOperationCompleted(object arg) {
            // The outcome is dropped when there is no subscriber.
            if ((this.GetFeeReceiptListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetFeeReceiptListCompleted with the raw outcome.
                this.GetFeeReceiptListCompleted(this, new GetFeeReceiptListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Completion handler for GetAccountLedgerMappingListAsync.
        /// </summary>
        private void OnGetAccountLedgerMappingListOperationCompleted(object arg) {
            // The outcome is dropped when there is no subscriber.
            if ((this.GetAccountLedgerMappingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetAccountLedgerMappingListCompleted with the raw outcome.
                this.GetAccountLedgerMappingListCompleted(this, new GetAccountLedgerMappingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Completion handler for GetAccountTallyListAsync.
        /// </summary>
        private void OnGetAccountTallyListOperationCompleted(object arg) {
            // The outcome is dropped when there is no subscriber.
            if ((this.GetAccountTallyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetAccountTallyListCompleted with the raw outcome.
                this.GetAccountTallyListCompleted(this, new GetAccountTallyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStudentLedgerMappingList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StudentLedgerMapping[] GetStudentLedgerMappingList(StudentLedgerMapping StudentLedgerMappingData) {
            // Sends one StudentLedgerMapping as the element StudentLedgerMappingData and blocks
            // until the array of matches comes back.
            object[] results = this.Invoke("GetStudentLedgerMappingList", new object[] {
                        StudentLedgerMappingData});
            // Casts index 0 to the StudentLedgerMapping array.
            return ((StudentLedgerMapping[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetStudentLedgerMappingList(StudentLedgerMapping StudentLedgerMappingData, System.AsyncCallback callback, object asyncState) {
            // Starts GetStudentLedgerMappingList; finish with EndGetStudentLedgerMappingList.
            return this.BeginInvoke("GetStudentLedgerMappingList", new object[] {
                        StudentLedgerMappingData}, callback, asyncState);
        }
        
        /// <remarks/>
        public StudentLedgerMapping[] EndGetStudentLedgerMappingList(System.IAsyncResult asyncResult) {
            // Rethrows any failure and casts the result to the StudentLedgerMapping array.
            object[] results = this.EndInvoke(asyncResult);
            return ((StudentLedgerMapping[])(results[0]));
        }
        
        /// <remarks/>
        public void GetStudentLedgerMappingListAsync(StudentLedgerMapping StudentLedgerMappingData) {
            // Forwards with a null userState.
            this.GetStudentLedgerMappingListAsync(StudentLedgerMappingData, null);
        }
        
        /// <remarks/>
        public void GetStudentLedgerMappingListAsync(StudentLedgerMapping StudentLedgerMappingData, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.GetStudentLedgerMappingListOperationCompleted == null)) {
                this.GetStudentLedgerMappingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStudentLedgerMappingListOperationCompleted);
            }
            // Starts GetStudentLedgerMappingList without blocking.
            this.InvokeAsync("GetStudentLedgerMappingList", new object[] {
                        StudentLedgerMappingData}, this.GetStudentLedgerMappingListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetStudentLedgerMappingListAsync.
        /// </summary>
        private void OnGetStudentLedgerMappingListOperationCompleted(object arg) {
            // The outcome is dropped when there is no subscriber.
            if ((this.GetStudentLedgerMappingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetStudentLedgerMappingListCompleted with the raw outcome.
                this.GetStudentLedgerMappingListCompleted(this, new GetStudentLedgerMappingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateStudentLedgerMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateStudentLedgerMapping(string XMLstr) {
            // Sends the XML as one escaped string element and blocks until a long comes back.
            object[] results = this.Invoke("CreateStudentLedgerMapping", new object[] {
                        XMLstr});
            // Unboxes the long at index 0.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateStudentLedgerMapping(string XMLstr, System.AsyncCallback callback, object asyncState) {
            // Starts CreateStudentLedgerMapping; finish with EndCreateStudentLedgerMapping.
            return this.BeginInvoke("CreateStudentLedgerMapping", new object[] {
                        XMLstr}, callback, asyncState);
        }
        
        /// <remarks/>
        public long EndCreateStudentLedgerMapping(System.IAsyncResult asyncResult) {
            // Rethrows any failure and unboxes the long.
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void CreateStudentLedgerMappingAsync(string XMLstr) {
            // Forwards with a null userState.
            this.CreateStudentLedgerMappingAsync(XMLstr, null);
        }
        
        /// <remarks/>
        public void CreateStudentLedgerMappingAsync(string XMLstr, object userState) {
            // Builds the completion delegate on the first call only.
            if ((this.CreateStudentLedgerMappingOperationCompleted == null)) {
                this.CreateStudentLedgerMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateStudentLedgerMappingOperationCompleted);
            }
            // Starts CreateStudentLedgerMapping without blocking.
            this.InvokeAsync("CreateStudentLedgerMapping", new object[] {
                        XMLstr}, this.CreateStudentLedgerMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for CreateStudentLedgerMappingAsync.
        /// </summary>
        private void OnCreateStudentLedgerMappingOperationCompleted(object arg) {
            // The outcome is dropped when there is no subscriber.
            if ((this.CreateStudentLedgerMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises CreateStudentLedgerMappingCompleted with the raw outcome.
                this.CreateStudentLedgerMappingCompleted(this, new CreateStudentLedgerMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // Cancels the pending Async call that was started with this userState. Its Completed
            // event then fires with Cancelled set, so calls started with a null userState cannot
            // be picked out here.
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PayrollTallyPosting {
        /// <summary>
        /// XmlSerializer maps each public read-write property to a child element named after it, so
        /// renaming a property changes the payroll XML. Int and decimal properties are always
        /// written, which means an unset value goes out as 0, not as an absent element.
        /// </summary>
        public int OrgGroupId { get; set; }
        public int DepartmentId { get; set; }
        /// <summary>
        /// ForYear and ForMonth are plain ints with no range check, so any value is sent as given.
        /// </summary>
        public int ForYear { get; set; }
        public int ForMonth { get; set; }
        /// <summary>
        /// PayrollId, PayrollGroupId and PayrollYearId are also written even when left at 0.
        /// </summary>
        public int PayrollId { get; set; }
        public int PayrollGroupId { get; set; }
        public int PayrollYearId { get; set; }
        /// <summary>
        /// A null string property is left out of the XML, while an empty string is written as an
        /// empty element, so the server can tell the two apart.
        /// </summary>
        public string ElementTitle { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// The three decimal totals are stored exactly as serialized. Nothing here ties TotalAmount
        /// to TotalEarning or TotalDeduction.
        /// </summary>
        public decimal TotalDeduction { get; set; }
        public decimal TotalEarning { get; set; }
        public decimal TotalAmount { get; set; }
    }
}
