namespace Obsaro.ObsaroTestAssistant.IO {
    
    // The rest of the DtaWeb SOAP client (IO.cs holds its calls): the header sent with each call,
    // the completion callbacks and events, and the typed completion arguments. Url is set by the
    // helpers from the DtaWeb preferences before any call.
    [System.Web.Services.WebServiceBindingAttribute(Name="DtaWebSoap", Namespace="http://www.dtaweb.example")]
    public partial class DtaWeb : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public AuthHeader AuthHeaderValue;
                [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/IsKeyValid", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsKeyValid() {
            object[] results = this.Invoke("IsKeyValid", new object[] {});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/Login2", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement Login2(System.Xml.XmlElement user) {
            object[] results = this.Invoke("Login2", new object[] {user});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ExportDatabases", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DatabaseInfo[] ExportDatabases() {
            object[] results = this.Invoke("ExportDatabases", new object[] {});
            return ((DatabaseInfo[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/ImportDatabases", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DatabaseInfo[] ImportDatabases() {
            object[] results = this.Invoke("ImportDatabases", new object[] {});
            return ((DatabaseInfo[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/SfraDbApparatus", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ApparatusTraceInfo[] SfraDbApparatus(object databaseID) {
            object[] results = this.Invoke("SfraDbApparatus", new object[] {databaseID});
            return ((ApparatusTraceInfo[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/QueryDbApparatusByVersion", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ApparatusInfo[] QueryDbApparatusByVersion(object databaseID, int version) {
            object[] results = this.Invoke("QueryDbApparatusByVersion", new object[] {databaseID, version});
            return ((ApparatusInfo[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/SfraDownload", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TestDownload[] SfraDownload(object apparatusID, object databaseID) {
            object[] results = this.Invoke("SfraDownload", new object[] {apparatusID, databaseID});
            return ((TestDownload[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/DtaDownload", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TestDownload DtaDownload(object apparatusID, object databaseID) {
            object[] results = this.Invoke("DtaDownload", new object[] {apparatusID, databaseID});
            return ((TestDownload)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/SfraUpload", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SfraUploadStatus SfraUpload(int databaseID, string xml, string filename, bool merge, bool replace) {
            object[] results = this.Invoke("SfraUpload", new object[] {databaseID, xml, filename, merge, replace});
            return ((SfraUploadStatus)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dtaweb.example/DtaUpload", RequestNamespace="http://www.dtaweb.example", ResponseNamespace="http://www.dtaweb.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DtaUploadStatus DtaUpload(int databaseID, string xml, string filename, bool merge) {
            object[] results = this.Invoke("DtaUpload", new object[] {databaseID, xml, filename, merge});
            return ((DtaUploadStatus)(results[0]));
        }
        
        private System.Threading.SendOrPostCallback LimitCompareOperationCompleted;
                private System.Threading.SendOrPostCallback LimitCompareDbOperationCompleted;
                private System.Threading.SendOrPostCallback LimitUpdateRangeOperationCompleted;
                private System.Threading.SendOrPostCallback ChListImportOperationCompleted;
                private System.Threading.SendOrPostCallback ChListImportDbOperationCompleted;
                private System.Threading.SendOrPostCallback ChListExportOperationCompleted;
                private System.Threading.SendOrPostCallback ChListQueryOperationCompleted;
                private System.Threading.SendOrPostCallback ChListEditOperationCompleted;
                private System.Threading.SendOrPostCallback ChListChoiceListOperationCompleted;
                private System.Threading.SendOrPostCallback ChListCompareOperationCompleted;
                private System.Threading.SendOrPostCallback ChListCompareDbOperationCompleted;
                private System.Threading.SendOrPostCallback GetQueryListOperationCompleted;
                private System.Threading.SendOrPostCallback SaveQueryDbOperationCompleted;
                private System.Threading.SendOrPostCallback OpenQueryDbOperationCompleted;
                private System.Threading.SendOrPostCallback DeleteQueryDbOperationCompleted;
                private System.Threading.SendOrPostCallback QueryEditListOperationCompleted;
                private System.Threading.SendOrPostCallback QueryEditNpOperationCompleted;
                private System.Threading.SendOrPostCallback GetDeleteInfoOperationCompleted;
                private System.Threading.SendOrPostCallback PerformDeleteOperationCompleted;
                private System.Threading.SendOrPostCallback GetShareInfoOperationCompleted;
                public event LimitCompareCompletedEventHandler LimitCompareCompleted;
                public event LimitCompareDbCompletedEventHandler LimitCompareDbCompleted;
                public event LimitUpdateRangeCompletedEventHandler LimitUpdateRangeCompleted;
                public event ChListImportCompletedEventHandler ChListImportCompleted;
                public event ChListImportDbCompletedEventHandler ChListImportDbCompleted;
                public event ChListExportCompletedEventHandler ChListExportCompleted;
                public event ChListQueryCompletedEventHandler ChListQueryCompleted;
                public event ChListEditCompletedEventHandler ChListEditCompleted;
                public event ChListChoiceListCompletedEventHandler ChListChoiceListCompleted;
                public event ChListCompareCompletedEventHandler ChListCompareCompleted;
                public event ChListCompareDbCompletedEventHandler ChListCompareDbCompleted;
                public event GetQueryListCompletedEventHandler GetQueryListCompleted;
                public event SaveQueryDbCompletedEventHandler SaveQueryDbCompleted;
                public event OpenQueryDbCompletedEventHandler OpenQueryDbCompleted;
                public event DeleteQueryDbCompletedEventHandler DeleteQueryDbCompleted;
                public event QueryEditListCompletedEventHandler QueryEditListCompleted;
                public event QueryEditNpCompletedEventHandler QueryEditNpCompleted;
                public event GetDeleteInfoCompletedEventHandler GetDeleteInfoCompleted;
                public event PerformDeleteCompletedEventHandler PerformDeleteCompleted;
                public event GetShareInfoCompletedEventHandler GetShareInfoCompleted;
            }
    
    public enum ItemUploadStatus {
        Inserted,
        Updated,
        Unchanged,
        Excluded,
        Failed,
        Restricted,
        NewDb,
    }
    
    public partial class DatabaseInfo {
        public int DatabaseID;
        public string DatabaseName;
        
        // The web tab's database list shows the name.
        public override string ToString() {
            return DatabaseName;
        }
    }
    
    /// <summary>
    /// One apparatus of an SFRA database, as the database list shows it.
    /// </summary>
    public partial class ApparatusTraceInfo {
        public int ApparatusID;
        public int TestCount;
        public string Location;
        public Obsaro.IO.EApparatus ApparatusType;
        public string SerialNum;
        public string SpecialID;
        public string CctDesignation;
        public string ClassOrType;
        public string LatestTestDate;
        public string XmlVersion;
    }
    
    /// <summary>
    /// One apparatus of a DTA database; Version is filled from XmlVersion when the server leaves it unset.
    /// </summary>
    public partial class ApparatusInfo : ApparatusTraceInfo {
        public EFileVersion Version;
    }
    
    public partial class TestDownload {
        public string FileName;
        public System.Xml.XmlElement TestXML;
    }
    
    public partial class TestUploadInfo {
        public ItemUploadStatus TestStatus;
    }
    
    public partial class DtaUploadStatus {
        public string Error;
        public ItemUploadStatus ApparatusStatus;
        public TestUploadInfo[] Tests;
    }
    
    public partial class SfraUploadStatus : DtaUploadStatus {
    }
    
    /// <summary>
    /// The SOAP header carrying the signed-in user's key.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.dtaweb.example", IsNullable=false)]
    public partial class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        public string UserKey;
    }
    
    public delegate void LimitCompareCompletedEventHandler(object sender, LimitCompareCompletedEventArgs e);
    
    public partial class LimitCompareCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LimitCompareCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void LimitCompareDbCompletedEventHandler(object sender, LimitCompareDbCompletedEventArgs e);
    
    public partial class LimitCompareDbCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LimitCompareDbCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void LimitUpdateRangeCompletedEventHandler(object sender, LimitUpdateRangeCompletedEventArgs e);
    
    public partial class LimitUpdateRangeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LimitUpdateRangeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void ChListImportCompletedEventHandler(object sender, ChListImportCompletedEventArgs e);
    
    public partial class ChListImportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChListImportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void ChListImportDbCompletedEventHandler(object sender, ChListImportDbCompletedEventArgs e);
    
    public partial class ChListImportDbCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChListImportDbCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void ChListExportCompletedEventHandler(object sender, ChListExportCompletedEventArgs e);
    
    public partial class ChListExportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChListExportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void ChListQueryCompletedEventHandler(object sender, ChListQueryCompletedEventArgs e);
    
    public partial class ChListQueryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChListQueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void ChListEditCompletedEventHandler(object sender, ChListEditCompletedEventArgs e);
    
    public partial class ChListEditCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChListEditCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void ChListChoiceListCompletedEventHandler(object sender, ChListChoiceListCompletedEventArgs e);
    
    public partial class ChListChoiceListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChListChoiceListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void ChListCompareCompletedEventHandler(object sender, ChListCompareCompletedEventArgs e);
    
    public partial class ChListCompareCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChListCompareCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void ChListCompareDbCompletedEventHandler(object sender, ChListCompareDbCompletedEventArgs e);
    
    public partial class ChListCompareDbCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChListCompareDbCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void GetQueryListCompletedEventHandler(object sender, GetQueryListCompletedEventArgs e);
    
    public partial class GetQueryListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetQueryListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void SaveQueryDbCompletedEventHandler(object sender, SaveQueryDbCompletedEventArgs e);
    
    public partial class SaveQueryDbCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveQueryDbCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void OpenQueryDbCompletedEventHandler(object sender, OpenQueryDbCompletedEventArgs e);
    
    public partial class OpenQueryDbCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal OpenQueryDbCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void DeleteQueryDbCompletedEventHandler(object sender, DeleteQueryDbCompletedEventArgs e);
    
    public partial class DeleteQueryDbCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeleteQueryDbCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void QueryEditListCompletedEventHandler(object sender, QueryEditListCompletedEventArgs e);
    
    public partial class QueryEditListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal QueryEditListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void QueryEditNpCompletedEventHandler(object sender, QueryEditNpCompletedEventArgs e);
    
    public partial class QueryEditNpCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal QueryEditNpCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void GetDeleteInfoCompletedEventHandler(object sender, GetDeleteInfoCompletedEventArgs e);
    
    public partial class GetDeleteInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDeleteInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void PerformDeleteCompletedEventHandler(object sender, PerformDeleteCompletedEventArgs e);
    
    public partial class PerformDeleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PerformDeleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    public delegate void GetShareInfoCompletedEventHandler(object sender, GetShareInfoCompletedEventArgs e);
    
    public partial class GetShareInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetShareInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    }
