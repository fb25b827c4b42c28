namespace Obsaro.ObsaroTestAssistant.webdtaDAM {
    
    /// <summary>
    /// SOAP client of the DAM sign-in service: the key a password is encrypted with, and the token
    /// a DtaWeb login is made with. Url is set by the DtaWeb helpers from the preferences.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="DtaDamServiceSoap", Namespace="http://dam.example/DtaTestDam")]
    public partial class DtaDamService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dam.example/DtaTestDam/GetKey", RequestNamespace="http://dam.example/DtaTestDam", ResponseNamespace="http://dam.example/DtaTestDam", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetKey(string company, string user) {
            object[] results = this.Invoke("GetKey", new object[] {company, user});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dam.example/DtaTestDam/Authenticate", RequestNamespace="http://dam.example/DtaTestDam", ResponseNamespace="http://dam.example/DtaTestDam", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Authenticate(string company, string user, byte[] password) {
            object[] results = this.Invoke("Authenticate", new object[] {company, user, password});
            return ((string)(results[0]));
        }
    }
}
