/*
 * Defines WCF message contracts for three operations of the storefront import service: DoItWSE3,
 * DoItUsernamePwd and DoIt. Each request and response is wrapped in an element named by its
 * WrapperName in the storefront namespace, and every body member is a plain string. The requests
 * carry the XML import request as text, two of them with a login e-mail and password beside it,
 * and each response carries one string result.
 */
namespace EntityServices.WelvoliaService {
    using System.ServiceModel;

    [MessageContract(WrapperName="DoItWSE3", WrapperNamespace="http://www.aspdotnetstorefront.com/", IsWrapped=true)]
    public partial class DoItWSE3Request {
        /// <summary>
        /// DoItWSE3 sends only the XML request string in its body; no credential members are
        /// defined for it.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=0)]
        public string XmlInputRequestString;

        /// <summary>
        /// The parameterless constructor leaves XmlInputRequestString null until it is set.
        /// </summary>
        public DoItWSE3Request() { }

        public DoItWSE3Request(string XmlInputRequestString) {
            this.XmlInputRequestString = XmlInputRequestString;
        }
    }

    [MessageContract(WrapperName="DoItWSE3Response", WrapperNamespace="http://www.aspdotnetstorefront.com/", IsWrapped=true)]
    public partial class DoItWSE3Response {
        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=0)]
        public string DoItWSE3Result;

        public DoItWSE3Response() { }

        public DoItWSE3Response(string DoItWSE3Result) {
            this.DoItWSE3Result = DoItWSE3Result;
        }
    }

    [MessageContract(WrapperName="DoItUsernamePwd", WrapperNamespace="http://www.aspdotnetstorefront.com/", IsWrapped=true)]
    public partial class DoItUsernamePwdRequest {
        /// <summary>
        /// Order fixes the element sequence in the body: e-mail (0), password (1), then the XML
        /// request (2). Changing these numbers reorders the SOAP body.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=0)]
        public string AuthenticationEMail;

        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=1)]
        public string AuthenticationPassword;

        /// <summary>
        /// The import request travels as XML text, not as an XmlElement, so callers turn it into a
        /// string first.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=2)]
        public string XmlInputRequestString;

        public DoItUsernamePwdRequest() { }

        public DoItUsernamePwdRequest(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString) {
            this.AuthenticationEMail = AuthenticationEMail;
            this.AuthenticationPassword = AuthenticationPassword;
            this.XmlInputRequestString = XmlInputRequestString;
        }
    }

    [MessageContract(WrapperName="DoItUsernamePwdResponse", WrapperNamespace="http://www.aspdotnetstorefront.com/", IsWrapped=true)]
    public partial class DoItUsernamePwdResponse {
        /// <summary>
        /// The reply is one string in DoItUsernamePwdResult; any XML in it has to be parsed by the
        /// caller.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=0)]
        public string DoItUsernamePwdResult;

        public DoItUsernamePwdResponse() { }

        public DoItUsernamePwdResponse(string DoItUsernamePwdResult) {
            this.DoItUsernamePwdResult = DoItUsernamePwdResult;
        }
    }

    [MessageContract(WrapperName="DoIt", WrapperNamespace="http://www.aspdotnetstorefront.com/", IsWrapped=true)]
    public partial class DoItRequest {
        /// <summary>
        /// Same three members, in the same order, as DoItUsernamePwdRequest; only the wrapper
        /// element names differ.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=0)]
        public string AuthenticationEMail;

        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=1)]
        public string AuthenticationPassword;

        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=2)]
        public string XmlInputRequestString;

        public DoItRequest() { }

        public DoItRequest(string AuthenticationEMail, string AuthenticationPassword, string XmlInputRequestString) {
            this.AuthenticationEMail = AuthenticationEMail;
            this.AuthenticationPassword = AuthenticationPassword;
            this.XmlInputRequestString = XmlInputRequestString;
        }
    }

    [MessageContract(WrapperName="DoItResponse", WrapperNamespace="http://www.aspdotnetstorefront.com/", IsWrapped=true)]
    public partial class DoItResponse {
        [MessageBodyMember(Namespace="http://www.aspdotnetstorefront.com/", Order=0)]
        public string DoItResult;

        public DoItResponse() { }

        public DoItResponse(string DoItResult) {
            this.DoItResult = DoItResult;
        }
    }
}
