namespace ConsoleApplication1.update {
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void UpdateDownCompletedEventHandler(object sender, UpdateDownCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SMS_LenghtCompletedEventHandler(object sender, SMS_LenghtCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SMS_TransmitCompletedEventHandler(object sender, SMS_TransmitCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SMS_BalanceCompletedEventHandler(object sender, SMS_BalanceCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AutoUpdateCompletedEventHandler(object sender, AutoUpdateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DressUpdateCompletedEventHandler(object sender, DressUpdateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AdvertisingCompletedEventHandler(object sender, AdvertisingCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DuanXunUpdateCompletedEventHandler(object sender, DuanXunUpdateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Service() {
            this.Url = global::ConsoleApplication1.Properties.Settings.Default.ConsoleApplication1_update_Service;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SMS_Transmit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SMS_Transmit(string mobile, string content) {
            object[] results = this.Invoke("SMS_Transmit", new object[] {
                        mobile,
                        content});
            return ((int)(results[0]));
        }
    }
    
    // 异步调用完成时的参数(只在上面的委托中出现)
    public class UpdateDownCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal UpdateDownCompletedEventArgs() : base(null, false, null) { } }
    public class SMS_LenghtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal SMS_LenghtCompletedEventArgs() : base(null, false, null) { } }
    public class SMS_TransmitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal SMS_TransmitCompletedEventArgs() : base(null, false, null) { } }
    public class SMS_BalanceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal SMS_BalanceCompletedEventArgs() : base(null, false, null) { } }
    public class AutoUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal AutoUpdateCompletedEventArgs() : base(null, false, null) { } }
    public class DressUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal DressUpdateCompletedEventArgs() : base(null, false, null) { } }
    public class AdvertisingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal AdvertisingCompletedEventArgs() : base(null, false, null) { } }
    public class DuanXunUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal DuanXunUpdateCompletedEventArgs() : base(null, false, null) { } }
}
