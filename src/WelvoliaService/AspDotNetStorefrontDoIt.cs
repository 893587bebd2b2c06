namespace EntityServices.WelvoliaService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "AspDotNetStorefront Import WebServiceSoap", Namespace = "http://www.aspdotnetstorefront.com/")]
    public class AspDotNetStorefrontImportWebService : SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback DoItWSE3OperationCompleted;

        private System.Threading.SendOrPostCallback DoItUsernamePwdOperationCompleted;

        private System.Threading.SendOrPostCallback DoItOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public AspDotNetStorefrontImportWebService()
        {
            this.Url = "http://www.storefront-shop.example/ipx.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true)
                              && (this.useDefaultCredentialsSetExplicitly == false))
                             && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event DoItWSE3CompletedEventHandler DoItWSE3Completed;

        public event DoItUsernamePwdCompletedEventHandler DoItUsernamePwdCompleted;

        public event DoItCompletedEventHandler DoItCompleted;

        [SoapDocumentMethod("http://www.aspdotnetstorefront.com/DoItWSE3", RequestNamespace = "http://www.aspdotnetstorefront.com/",
                            ResponseNamespace = "http://www.aspdotnetstorefront.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal,
                            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DoItWSE3(string XmlInputRequestString) {
            object[] results = this.Invoke("DoItWSE3", new object[] {
                        XmlInputRequestString});
            return ((string)(results[0]));
        }

        public void DoItWSE3Async(string XmlInputRequestString) {
            this.DoItWSE3Async(XmlInputRequestString, null);
        }

        public void DoItWSE3Async(string XmlInputRequestString, object userState) {
            if ((this.DoItWSE3OperationCompleted == null)) {
                this.DoItWSE3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoItWSE3OperationCompleted);
            }
            this.InvokeAsync("DoItWSE3", new object[] {
                        XmlInputRequestString}, this.DoItWSE3OperationCompleted, userState);
        }

        private void OnDoItWSE3OperationCompleted(object arg) {
            if ((this.DoItWSE3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoItWSE3Completed(this, new DoItWSE3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.aspdotnetstorefront.com/DoItUsernamePwd", RequestNamespace = "http://www.aspdotnetstorefront.com/",
                            ResponseNamespace = "http://www.aspdotnetstorefront.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal,
                            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DoItUsernamePwd(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString) {
            object[] results = this.Invoke("DoItUsernamePwd", new object[] {
                        AuthenticationEMail,
                        AuthenticationPassword,
                        XmlInputRequestString});
            return ((string)(results[0]));
        }

        public void DoItUsernamePwdAsync(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString) {
            this.DoItUsernamePwdAsync(AuthenticationEMail, AuthenticationPassword, XmlInputRequestString, null);
        }

        public void DoItUsernamePwdAsync(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString, object userState) {
            if ((this.DoItUsernamePwdOperationCompleted == null)) {
                this.DoItUsernamePwdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoItUsernamePwdOperationCompleted);
            }
            this.InvokeAsync("DoItUsernamePwd", new object[] {
                        AuthenticationEMail,
                        AuthenticationPassword,
                        XmlInputRequestString}, this.DoItUsernamePwdOperationCompleted, userState);
        }

        private void OnDoItUsernamePwdOperationCompleted(object arg) {
            if ((this.DoItUsernamePwdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoItUsernamePwdCompleted(this, new DoItUsernamePwdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.aspdotnetstorefront.com/DoIt", RequestNamespace = "http://www.aspdotnetstorefront.com/",
                            ResponseNamespace = "http://www.aspdotnetstorefront.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal,
                            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DoIt(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString) {
            object[] results = this.Invoke("DoIt", new object[] {
                        AuthenticationEMail,
                        AuthenticationPassword,
                        XmlInputRequestString});
            return ((string)(results[0]));
        }

        public void DoItAsync(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString) {
            this.DoItAsync(AuthenticationEMail, AuthenticationPassword, XmlInputRequestString, null);
        }

        public void DoItAsync(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString, object userState) {
            if ((this.DoItOperationCompleted == null)) {
                this.DoItOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoItOperationCompleted);
            }
            this.InvokeAsync("DoIt", new object[] {
                        AuthenticationEMail,
                        AuthenticationPassword,
                        XmlInputRequestString}, this.DoItOperationCompleted, userState);
        }

        private void OnDoItOperationCompleted(object arg) {
            if ((this.DoItCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoItCompleted(this, new DoItCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null)
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024)
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class DoItWSE3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DoItWSE3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class DoItUsernamePwdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DoItUsernamePwdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class DoItCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DoItCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void DoItWSE3CompletedEventHandler(object sender, DoItWSE3CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void DoItUsernamePwdCompletedEventHandler(object sender, DoItUsernamePwdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void DoItCompletedEventHandler(object sender, DoItCompletedEventArgs e);
}
