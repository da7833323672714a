namespace TaobaoSEO.checkUser {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getTSVerCompletedEventHandler(object sender, getTSVerCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetCustInfoCompletedEventHandler(object sender, GetCustInfoCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetCustInfoSeoCompletedEventHandler(object sender, GetCustInfoSeoCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void setArgumentCompletedEventHandler(object sender, setArgumentCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SaveSessionKeyCompletedEventHandler(object sender, SaveSessionKeyCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void InsertYhBaobCompletedEventHandler(object sender, InsertYhBaobCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ReYHResultCompletedEventHandler(object sender, ReYHResultCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void OpenAndCloseYHCompletedEventHandler(object sender, OpenAndCloseYHCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Service() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["TaobaoSEO_checkUser_Service"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://127.0.0.1:8787/checkUser/Service.asmx";
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getTSVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getTSVer(int type) {
            object[] results = this.Invoke("getTSVer", new object[] {
                        type});
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/setArgument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int setArgument(string argument, string qq) {
            object[] results = this.Invoke("setArgument", new object[] {
                        argument,
                        qq});
            return ((int)(results[0]));
        }
    }
    
    // The types the generated delegates above name; nothing calls the services asynchronously.
    public class getTSVerCompletedEventArgs : System.EventArgs { }
    public class GetCustInfoCompletedEventArgs : System.EventArgs { }
    public class GetCustInfoSeoCompletedEventArgs : System.EventArgs { }
    public class setArgumentCompletedEventArgs : System.EventArgs { }
    public class SaveSessionKeyCompletedEventArgs : System.EventArgs { }
    public class InsertYhBaobCompletedEventArgs : System.EventArgs { }
    public class ReYHResultCompletedEventArgs : System.EventArgs { }
    public class OpenAndCloseYHCompletedEventArgs : System.EventArgs { }
    public class HelloWorldCompletedEventArgs : System.EventArgs { }
}

namespace TaobaoSEO.checkUser1 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getTSVerCompletedEventHandler(object sender, getTSVerCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetCustInfoCompletedEventHandler(object sender, GetCustInfoCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetCustInfoSeoCompletedEventHandler(object sender, GetCustInfoSeoCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void setArgumentCompletedEventHandler(object sender, setArgumentCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SaveSessionKeyCompletedEventHandler(object sender, SaveSessionKeyCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void InsertYhBaobCompletedEventHandler(object sender, InsertYhBaobCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ReYHResultCompletedEventHandler(object sender, ReYHResultCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void OpenAndCloseYHCompletedEventHandler(object sender, OpenAndCloseYHCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);
    
    // The types the generated delegates above name; nothing calls the services asynchronously.
    public class getTSVerCompletedEventArgs : System.EventArgs { }
    public class GetCustInfoCompletedEventArgs : System.EventArgs { }
    public class GetCustInfoSeoCompletedEventArgs : System.EventArgs { }
    public class setArgumentCompletedEventArgs : System.EventArgs { }
    public class SaveSessionKeyCompletedEventArgs : System.EventArgs { }
    public class InsertYhBaobCompletedEventArgs : System.EventArgs { }
    public class ReYHResultCompletedEventArgs : System.EventArgs { }
    public class OpenAndCloseYHCompletedEventArgs : System.EventArgs { }
    public class HelloWorldCompletedEventArgs : System.EventArgs { }
}
