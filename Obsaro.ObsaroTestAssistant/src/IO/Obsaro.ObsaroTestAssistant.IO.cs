/*
 * Client-side proxy for a remote SOAP service reached over HTTP, with each remote operation
 * offered in three forms: a blocking call and two asynchronous starters that report back through
 * an event. A blocking method passes its single argument to the base class's Invoke, which
 * serializes it into a document-literal, wrapped request, adds the SOAP header taken from the
 * AuthHeaderValue member, sends it, and returns the deserialized response parts, of which only the
 * first is used. An asynchronous starter creates one SendOrPostCallback per operation on first
 * use, passes it to InvokeAsync, and that callback later turns the base class's generic completion
 * data into an operation-specific event argument. Across operations, the only shared state is the
 * header member and the base class's connection settings.
 */
namespace Obsaro.ObsaroTestAssistant.IO {
    
    public partial class DtaWeb : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for LimitCompare requests, taking the completion data as an untyped
        /// object because SendOrPostCallback only allows that signature. If no one has subscribed
        /// to LimitCompareCompleted it returns at once, so the response and any error of that call
        /// are silently dropped.
        /// </summary>
        private void OnLimitCompareOperationCompleted(object arg) {
            if ((this.LimitCompareCompleted != null)) {
                // The cast relies on arg being the InvokeCompletedEventArgs that InvokeAsync
                // passes to its callback; any other object would throw InvalidCastException here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged, so a subscriber
                // should test Error and Cancelled before using the response, because a failed or
                // cancelled call has no usable reply.
                this.LimitCompareCompleted(this, new LimitCompareCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking LimitCompareDb call. The SoapHeader attribute makes the framework read the
        /// member named AuthHeaderValue on this instance and send its value as a header of this
        /// request, so that member's value at call time is what the request carries.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/LimitCompareDb", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement LimitCompareDb(System.Xml.XmlElement dtaE) {
            // Invoke blocks the calling thread until the reply arrives or the base class's Timeout
            // runs out; a SOAP fault returned by the server is thrown here as a SoapException, and
            // transport failures as a WebException.
            object[] results = this.Invoke("LimitCompareDb", new object[] {
                        dtaE});
            // With the wrapped parameter style the reply element holds one part per return or out
            // value; this operation has only the return value, so index 0 is the whole answer.
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        /// <summary>
        /// Starts LimitCompareDb without blocking, passing null as the user state, so completions
        /// of several such calls cannot be told apart through UserState.
        /// </summary>
        public void LimitCompareDbAsync(System.Xml.XmlElement dtaE) {
            this.LimitCompareDbAsync(dtaE, null);
        }
        
        /// <summary>
        /// Returns immediately; the outcome arrives later through LimitCompareDbCompleted.
        /// userState comes back unchanged in the event arguments and is also the object that the
        /// base class's CancelAsync takes to cancel this particular call.
        /// </summary>
        public void LimitCompareDbAsync(System.Xml.XmlElement dtaE, object userState) {
            // The delegate is built on the first asynchronous call and kept in the field, so later
            // calls reuse that one delegate rather than creating a new one each time.
            if ((this.LimitCompareDbOperationCompleted == null)) {
                this.LimitCompareDbOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLimitCompareDbOperationCompleted);
            }
            // InvokeAsync captures the synchronization context of the calling thread and posts the
            // callback back to it, so a call started on a UI thread completes on that UI thread
            // and not on a worker thread.
            this.InvokeAsync("LimitCompareDb", new object[] {
                        dtaE}, this.LimitCompareDbOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an asynchronous LimitCompareDb request finishes, fails or is cancelled, and
        /// does nothing if LimitCompareDbCompleted has no subscribers.
        /// </summary>
        private void OnLimitCompareDbOperationCompleted(object arg) {
            if ((this.LimitCompareDbCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array is handed to the typed event arguments, which expose it to
                // subscribers together with the error and cancellation flags.
                this.LimitCompareDbCompleted(this, new LimitCompareDbCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking LimitUpdateRange call, sent with the same AuthHeaderValue header and the same
        /// document-literal wrapping as the other operations; dtaE becomes the content of the
        /// request element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/LimitUpdateRange", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement LimitUpdateRange(System.Xml.XmlElement dtaE) {
            // Blocks until the reply is read; a server-side fault is thrown here as SoapException
            // instead of being returned as an element.
            object[] results = this.Invoke("LimitUpdateRange", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null user state; use the two-argument form
        /// when more than one LimitUpdateRange call may be in flight and replies must be matched to
        /// requests.
        /// </summary>
        public void LimitUpdateRangeAsync(System.Xml.XmlElement dtaE) {
            this.LimitUpdateRangeAsync(dtaE, null);
        }
        
        /// <summary>
        /// Non-blocking LimitUpdateRange. For example, calls started with states "a" and then "b"
        /// raise LimitUpdateRangeCompleted twice, carrying UserState "a" and "b" in whatever order
        /// the replies arrive.
        /// </summary>
        public void LimitUpdateRangeAsync(System.Xml.XmlElement dtaE, object userState) {
            // Created once per proxy instance and then reused by every later asynchronous
            // LimitUpdateRange call.
            if ((this.LimitUpdateRangeOperationCompleted == null)) {
                this.LimitUpdateRangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLimitUpdateRangeOperationCompleted);
            }
            this.InvokeAsync("LimitUpdateRange", new object[] {
                        dtaE}, this.LimitUpdateRangeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for LimitUpdateRange; an unsubscribed event means the reply, and any
        /// error, is discarded.
        /// </summary>
        private void OnLimitUpdateRangeOperationCompleted(object arg) {
            if ((this.LimitUpdateRangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised with this proxy as sender, so one handler shared between
                // several proxies can tell which one finished.
                this.LimitUpdateRangeCompleted(this, new LimitUpdateRangeCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking ChListImport call that sends dtaE inside the wrapped request element and
        /// returns the first part of the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ChListImport", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement ChListImport(System.Xml.XmlElement dtaE) {
            // Invoke maps the single argument onto the operation's only request parameter by
            // position, so the array must have exactly one entry.
            object[] results = this.Invoke("ChListImport", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the two-argument overload with null state.
        /// </summary>
        public void ChListImportAsync(System.Xml.XmlElement dtaE) {
            this.ChListImportAsync(dtaE, null);
        }
        
        /// <summary>
        /// Asynchronous ChListImport. The result comes back through ChListImportCompleted, and
        /// exceptions are reported there through Error instead of being thrown to the caller.
        /// </summary>
        public void ChListImportAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.ChListImportOperationCompleted == null)) {
                this.ChListImportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChListImportOperationCompleted);
            }
            // The operation name passed here has to match the name of the method carrying the
            // SoapDocumentMethod attribute, because the base class reads the serialization
            // settings from that method.
            this.InvokeAsync("ChListImport", new object[] {
                        dtaE}, this.ChListImportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion data of a ChListImport call into
        /// ChListImportCompletedEventArgs and raises the event when anyone is listening.
        /// </summary>
        private void OnChListImportOperationCompleted(object arg) {
            if ((this.ChListImportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChListImportCompleted(this, new ChListImportCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking ChListImportDb call, with the AuthHeaderValue header attached to the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ChListImportDb", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement ChListImportDb(System.Xml.XmlElement dtaE) {
            // A fault or timeout ends this call with an exception, and nothing is returned in that
            // case.
            object[] results = this.Invoke("ChListImportDb", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void ChListImportDbAsync(System.Xml.XmlElement dtaE) {
            this.ChListImportDbAsync(dtaE, null);
        }
        
        /// <summary>
        /// Starts ChListImportDb asynchronously; the lazily created callback and the user state
        /// decide how and where the completion is reported.
        /// </summary>
        public void ChListImportDbAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.ChListImportDbOperationCompleted == null)) {
                this.ChListImportDbOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChListImportDbOperationCompleted);
            }
            // The callback registered here is the one kept in ChListImportDbOperationCompleted,
            // which raises ChListImportDbCompleted.
            this.InvokeAsync("ChListImportDb", new object[] {
                        dtaE}, this.ChListImportDbOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for finished ChListImportDb calls; the event is raised only if at least one
        /// handler is attached.
        /// </summary>
        private void OnChListImportDbOperationCompleted(object arg) {
            if ((this.ChListImportDbCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChListImportDbCompleted(this, new ChListImportDbCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking ChListExport call; the same header and wrapping rules apply as for the other
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ChListExport", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement ChListExport(System.Xml.XmlElement dtaE) {
            // The parameter array holds only dtaE, matching the one argument declared by this
            // method.
            object[] results = this.Invoke("ChListExport", new object[] {
                        dtaE});
            // Only element 0 is read; with a single return value nothing else is expected in
            // results.
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void ChListExportAsync(System.Xml.XmlElement dtaE) {
            this.ChListExportAsync(dtaE, null);
        }
        
        /// <summary>
        /// Asynchronous ChListExport. The user state is not sent to the server; it stays on the
        /// client and is only returned with the completion event.
        /// </summary>
        public void ChListExportAsync(System.Xml.XmlElement dtaE, object userState) {
            // The check keeps one callback delegate per operation for the whole life of the proxy.
            if ((this.ChListExportOperationCompleted == null)) {
                this.ChListExportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChListExportOperationCompleted);
            }
            this.InvokeAsync("ChListExport", new object[] {
                        dtaE}, this.ChListExportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ChListExport; a missing subscriber means the result is lost
        /// without any notice.
        /// </summary>
        private void OnChListExportOperationCompleted(object arg) {
            if ((this.ChListExportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChListExportCompleted(this, new ChListExportCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking ChListQuery call; the response element is returned as is, with no parsing done
        /// here.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ChListQuery", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement ChListQuery(System.Xml.XmlElement dtaE) {
            // The calling thread waits for the server here, so calling this from a UI thread
            // freezes the interface until the reply arrives or the request times out.
            object[] results = this.Invoke("ChListQuery", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void ChListQueryAsync(System.Xml.XmlElement dtaE) {
            this.ChListQueryAsync(dtaE, null);
        }
        
        /// <summary>
        /// Non-blocking ChListQuery; the CancelAsync of the base class called with the same
        /// userState ends the call with Cancelled set in the completion arguments.
        /// </summary>
        public void ChListQueryAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.ChListQueryOperationCompleted == null)) {
                this.ChListQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChListQueryOperationCompleted);
            }
            // Queues the request and returns at once; the reply is delivered through the callback
            // posted to the captured context.
            this.InvokeAsync("ChListQuery", new object[] {
                        dtaE}, this.ChListQueryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for finished ChListQuery calls, turning the untyped argument into
        /// ChListQueryCompletedEventArgs.
        /// </summary>
        private void OnChListQueryOperationCompleted(object arg) {
            if ((this.ChListQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChListQueryCompleted(this, new ChListQueryCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking ChListEdit call, sent with the AuthHeaderValue header and a wrapped, literal
        /// request body.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ChListEdit", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement ChListEdit(System.Xml.XmlElement dtaE) {
            // Any fault reported by the server is thrown from here as SoapException.
            object[] results = this.Invoke("ChListEdit", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void ChListEditAsync(System.Xml.XmlElement dtaE) {
            this.ChListEditAsync(dtaE, null);
        }
        
        /// <summary>
        /// Asynchronous ChListEdit; results and errors arrive through ChListEditCompleted together
        /// with the given user state.
        /// </summary>
        public void ChListEditAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.ChListEditOperationCompleted == null)) {
                this.ChListEditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChListEditOperationCompleted);
            }
            // The request is handed to the base class, which sends it and later invokes the cached
            // callback.
            this.InvokeAsync("ChListEdit", new object[] {
                        dtaE}, this.ChListEditOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ChListEditCompleted with the completion data if a handler is subscribed, and
        /// otherwise does nothing.
        /// </summary>
        private void OnChListEditOperationCompleted(object arg) {
            if ((this.ChListEditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChListEditCompleted(this, new ChListEditCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking ChListChoiceList call that returns the first part of the reply element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ChListChoiceList", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement ChListChoiceList(System.Xml.XmlElement dtaE) {
            // One argument, one request parameter; the position in the array decides which
            // parameter it fills.
            object[] results = this.Invoke("ChListChoiceList", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void ChListChoiceListAsync(System.Xml.XmlElement dtaE) {
            this.ChListChoiceListAsync(dtaE, null);
        }
        
        /// <summary>
        /// Non-blocking ChListChoiceList; the user state lets a caller match each completion event
        /// to its request.
        /// </summary>
        public void ChListChoiceListAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.ChListChoiceListOperationCompleted == null)) {
                this.ChListChoiceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChListChoiceListOperationCompleted);
            }
            // The base class runs the request and then posts the completion to the captured
            // synchronization context.
            this.InvokeAsync("ChListChoiceList", new object[] {
                        dtaE}, this.ChListChoiceListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ChListChoiceList calls; an unsubscribed event drops the result.
        /// </summary>
        private void OnChListChoiceListOperationCompleted(object arg) {
            if ((this.ChListChoiceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChListChoiceListCompleted(this, new ChListChoiceListCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking ChListCompare call with the AuthHeaderValue header attached.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ChListCompare", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement ChListCompare(System.Xml.XmlElement dtaE) {
            // The thread is held until the server replies, a fault arrives or the timeout ends the
            // wait.
            object[] results = this.Invoke("ChListCompare", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void ChListCompareAsync(System.Xml.XmlElement dtaE) {
            this.ChListCompareAsync(dtaE, null);
        }
        
        /// <summary>
        /// Asynchronous ChListCompare, reporting through ChListCompareCompleted instead of a return
        /// value.
        /// </summary>
        public void ChListCompareAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.ChListCompareOperationCompleted == null)) {
                this.ChListCompareOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChListCompareOperationCompleted);
            }
            // Started here, with the outcome routed through the delegate kept in
            // ChListCompareOperationCompleted.
            this.InvokeAsync("ChListCompare", new object[] {
                        dtaE}, this.ChListCompareOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the completion of a ChListCompare call on to subscribers, including an error or a
        /// cancellation.
        /// </summary>
        private void OnChListCompareOperationCompleted(object arg) {
            if ((this.ChListCompareCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChListCompareCompleted(this, new ChListCompareCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking ChListCompareDb call with the usual header and document-literal wrapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ChListCompareDb", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement ChListCompareDb(System.Xml.XmlElement dtaE) {
            // A SOAP fault becomes a SoapException thrown from this line.
            object[] results = this.Invoke("ChListCompareDb", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void ChListCompareDbAsync(System.Xml.XmlElement dtaE) {
            this.ChListCompareDbAsync(dtaE, null);
        }
        
        /// <summary>
        /// Non-blocking ChListCompareDb; passing null as userState gives events that cannot be
        /// matched to calls.
        /// </summary>
        public void ChListCompareDbAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.ChListCompareDbOperationCompleted == null)) {
                this.ChListCompareDbOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChListCompareDbOperationCompleted);
            }
            this.InvokeAsync("ChListCompareDb", new object[] {
                        dtaE}, this.ChListCompareDbOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for finished ChListCompareDb calls, raising ChListCompareDbCompleted only when
        /// it has subscribers.
        /// </summary>
        private void OnChListCompareDbOperationCompleted(object arg) {
            if ((this.ChListCompareDbCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChListCompareDbCompleted(this, new ChListCompareDbCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetQueryList call. It takes no argument, so the request element is empty, but
        /// the AuthHeaderValue header is still sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/GetQueryList", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement GetQueryList() {
            // An empty array is passed because the operation declares no parameters, and the array
            // length must match the method's parameter count.
            object[] results = this.Invoke("GetQueryList", new object[0]);
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void GetQueryListAsync() {
            this.GetQueryListAsync(null);
        }
        
        /// <summary>
        /// Asynchronous GetQueryList; with no request data, the user state is the only value the
        /// caller supplies.
        /// </summary>
        public void GetQueryListAsync(object userState) {
            if ((this.GetQueryListOperationCompleted == null)) {
                this.GetQueryListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQueryListOperationCompleted);
            }
            // The request carries no parameters, so it is started with an empty parameter array
            // and the cached callback.
            this.InvokeAsync("GetQueryList", new object[0], this.GetQueryListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetQueryList; results, error, cancellation flag and user state
        /// are passed through unchanged.
        /// </summary>
        private void OnGetQueryListOperationCompleted(object arg) {
            if ((this.GetQueryListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetQueryListCompleted(this, new GetQueryListCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking SaveQueryDb call that sends dtaE and returns the reply element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/SaveQueryDb", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement SaveQueryDb(System.Xml.XmlElement dtaE) {
            // Blocks until the reply arrives; server faults come back as SoapException.
            object[] results = this.Invoke("SaveQueryDb", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void SaveQueryDbAsync(System.Xml.XmlElement dtaE) {
            this.SaveQueryDbAsync(dtaE, null);
        }
        
        /// <summary>
        /// Non-blocking SaveQueryDb, reporting through SaveQueryDbCompleted.
        /// </summary>
        public void SaveQueryDbAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.SaveQueryDbOperationCompleted == null)) {
                this.SaveQueryDbOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveQueryDbOperationCompleted);
            }
            this.InvokeAsync("SaveQueryDb", new object[] {
                        dtaE}, this.SaveQueryDbOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for finished SaveQueryDb calls, doing nothing when the event has no subscribers.
        /// </summary>
        private void OnSaveQueryDbOperationCompleted(object arg) {
            if ((this.SaveQueryDbCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveQueryDbCompleted(this, new SaveQueryDbCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking OpenQueryDb call. Unlike most operations it takes a plain string, qryTitle,
        /// serialized as the text of the request's single parameter element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/OpenQueryDb", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement OpenQueryDb(string qryTitle) {
            // The string goes into the parameter array in the same way an XmlElement does for the
            // other operations.
            object[] results = this.Invoke("OpenQueryDb", new object[] {
                        qryTitle});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void OpenQueryDbAsync(string qryTitle) {
            this.OpenQueryDbAsync(qryTitle, null);
        }
        
        /// <summary>
        /// Asynchronous OpenQueryDb; qryTitle is captured in the parameter array when the request
        /// is queued, so a later change to the caller's variable does not affect it.
        /// </summary>
        public void OpenQueryDbAsync(string qryTitle, object userState) {
            if ((this.OpenQueryDbOperationCompleted == null)) {
                this.OpenQueryDbOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOpenQueryDbOperationCompleted);
            }
            this.InvokeAsync("OpenQueryDb", new object[] {
                        qryTitle}, this.OpenQueryDbOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for OpenQueryDb calls, raising OpenQueryDbCompleted when someone is
        /// listening.
        /// </summary>
        private void OnOpenQueryDbOperationCompleted(object arg) {
            if ((this.OpenQueryDbCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OpenQueryDbCompleted(this, new OpenQueryDbCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking DeleteQueryDb call, taking the same kind of string title as OpenQueryDb and
        /// returning the reply element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/DeleteQueryDb", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement DeleteQueryDb(string qryTitle) {
            // The call waits here; a failure on the server is thrown as SoapException and not
            // returned in the element.
            object[] results = this.Invoke("DeleteQueryDb", new object[] {
                        qryTitle});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void DeleteQueryDbAsync(string qryTitle) {
            this.DeleteQueryDbAsync(qryTitle, null);
        }
        
        /// <summary>
        /// Non-blocking DeleteQueryDb; whether the server carried out the request is only known
        /// from the completion event's Error and result.
        /// </summary>
        public void DeleteQueryDbAsync(string qryTitle, object userState) {
            if ((this.DeleteQueryDbOperationCompleted == null)) {
                this.DeleteQueryDbOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteQueryDbOperationCompleted);
            }
            this.InvokeAsync("DeleteQueryDb", new object[] {
                        qryTitle}, this.DeleteQueryDbOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for DeleteQueryDb completions, passed through to DeleteQueryDbCompleted
        /// subscribers.
        /// </summary>
        private void OnDeleteQueryDbOperationCompleted(object arg) {
            if ((this.DeleteQueryDbCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteQueryDbCompleted(this, new DeleteQueryDbCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking QueryEditList call with the AuthHeaderValue header attached.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/QueryEditList", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement QueryEditList(System.Xml.XmlElement dtaE) {
            // Sends dtaE as the single request parameter and waits for the reply.
            object[] results = this.Invoke("QueryEditList", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void QueryEditListAsync(System.Xml.XmlElement dtaE) {
            this.QueryEditListAsync(dtaE, null);
        }
        
        /// <summary>
        /// Asynchronous QueryEditList; the outcome arrives through QueryEditListCompleted together
        /// with userState.
        /// </summary>
        public void QueryEditListAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.QueryEditListOperationCompleted == null)) {
                this.QueryEditListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryEditListOperationCompleted);
            }
            this.InvokeAsync("QueryEditList", new object[] {
                        dtaE}, this.QueryEditListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for QueryEditList calls, which drops the result when no one is
        /// subscribed.
        /// </summary>
        private void OnQueryEditListOperationCompleted(object arg) {
            if ((this.QueryEditListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryEditListCompleted(this, new QueryEditListCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking QueryEditNp call using the same wrapping and header as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/QueryEditNp", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement QueryEditNp(System.Xml.XmlElement dtaE) {
            // The calling thread waits here until the reply or a fault arrives.
            object[] results = this.Invoke("QueryEditNp", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void QueryEditNpAsync(System.Xml.XmlElement dtaE) {
            this.QueryEditNpAsync(dtaE, null);
        }
        
        /// <summary>
        /// Non-blocking QueryEditNp, with the same lazily cached callback and user-state handling
        /// as the other asynchronous starters.
        /// </summary>
        public void QueryEditNpAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.QueryEditNpOperationCompleted == null)) {
                this.QueryEditNpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryEditNpOperationCompleted);
            }
            this.InvokeAsync("QueryEditNp", new object[] {
                        dtaE}, this.QueryEditNpOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises QueryEditNpCompleted with the completion data if a handler is attached.
        /// </summary>
        private void OnQueryEditNpOperationCompleted(object arg) {
            if ((this.QueryEditNpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryEditNpCompleted(this, new QueryEditNpCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetDeleteInfo call returning the reply element for dtaE.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/GetDeleteInfo", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement GetDeleteInfo(System.Xml.XmlElement dtaE) {
            // A SOAP fault is thrown from here as SoapException.
            object[] results = this.Invoke("GetDeleteInfo", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void GetDeleteInfoAsync(System.Xml.XmlElement dtaE) {
            this.GetDeleteInfoAsync(dtaE, null);
        }
        
        /// <summary>
        /// Asynchronous GetDeleteInfo, reporting through GetDeleteInfoCompleted.
        /// </summary>
        public void GetDeleteInfoAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.GetDeleteInfoOperationCompleted == null)) {
                this.GetDeleteInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeleteInfoOperationCompleted);
            }
            this.InvokeAsync("GetDeleteInfo", new object[] {
                        dtaE}, this.GetDeleteInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for finished GetDeleteInfo calls, doing nothing without subscribers.
        /// </summary>
        private void OnGetDeleteInfoOperationCompleted(object arg) {
            if ((this.GetDeleteInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeleteInfoCompleted(this, new GetDeleteInfoCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking PerformDelete call with the AuthHeaderValue header attached.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/PerformDelete", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement PerformDelete(System.Xml.XmlElement dtaE) {
            // Waits for the server's reply; a timeout or a transport error surfaces as an
            // exception here.
            object[] results = this.Invoke("PerformDelete", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void PerformDeleteAsync(System.Xml.XmlElement dtaE) {
            this.PerformDeleteAsync(dtaE, null);
        }
        
        /// <summary>
        /// Non-blocking PerformDelete. A caller should check Error and Cancelled in the completion
        /// event before treating the call as done.
        /// </summary>
        public void PerformDeleteAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.PerformDeleteOperationCompleted == null)) {
                this.PerformDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPerformDeleteOperationCompleted);
            }
            this.InvokeAsync("PerformDelete", new object[] {
                        dtaE}, this.PerformDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for PerformDelete, passing the completion data to
        /// PerformDeleteCompleted subscribers.
        /// </summary>
        private void OnPerformDeleteOperationCompleted(object arg) {
            if ((this.PerformDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PerformDeleteCompleted(this, new PerformDeleteCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetShareInfo call, sent with the AuthHeaderValue header and returning the first
        /// reply part.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/GetShareInfo", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement GetShareInfo(System.Xml.XmlElement dtaE) {
            // The single dtaE argument fills the operation's only request parameter.
            object[] results = this.Invoke("GetShareInfo", new object[] {
                        dtaE});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        public void GetShareInfoAsync(System.Xml.XmlElement dtaE) {
            this.GetShareInfoAsync(dtaE, null);
        }
        
        /// <summary>
        /// Asynchronous GetShareInfo; the outcome and userState come back through
        /// GetShareInfoCompleted on the captured context.
        /// </summary>
        public void GetShareInfoAsync(System.Xml.XmlElement dtaE, object userState) {
            if ((this.GetShareInfoOperationCompleted == null)) {
                this.GetShareInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShareInfoOperationCompleted);
            }
            this.InvokeAsync("GetShareInfo", new object[] {
                        dtaE}, this.GetShareInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for finished GetShareInfo calls; as with every handler here, an unsubscribed
        /// event means the reply is discarded.
        /// </summary>
        private void OnGetShareInfoOperationCompleted(object arg) {
            if ((this.GetShareInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShareInfoCompleted(this, new GetShareInfoCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
    }
}
