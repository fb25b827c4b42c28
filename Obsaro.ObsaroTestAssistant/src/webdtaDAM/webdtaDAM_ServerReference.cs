namespace Obsaro.ObsaroTestAssistant.webdtaDAM {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void AuthenticateCompletedEventHandler(object sender, AuthenticateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CheckUserNameCompletedEventHandler(object sender, CheckUserNameCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void GetKeyCompletedEventHandler(object sender, GetKeyCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void WhoAmICompletedEventHandler(object sender, WhoAmICompletedEventArgs e);

    /// <summary>
    /// The answers of the DAM service's asynchronous calls (the handlers above receive them).
    /// </summary>
    public class AuthenticateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AuthenticateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public string Result {
            get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }
    }
    
    public class CheckUserNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public object Result {
            get { this.RaiseExceptionIfNecessary(); return this.results[0]; }
        }
    }
    
    public class GetKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public string Result {
            get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }
    }
    
    public class WhoAmICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal WhoAmICompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public object Result {
            get { this.RaiseExceptionIfNecessary(); return this.results[0]; }
        }
    }
}
