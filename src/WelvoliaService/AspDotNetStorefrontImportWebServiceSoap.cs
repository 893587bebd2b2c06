namespace EntityServices.WelvoliaService {
    using System;
    using System.Xml.Serialization;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="AspDotNetStorefront Import WebServiceSoap", Namespace="http://www.aspdotnetstorefront.com/", ConfigurationName="WelvoliaService.AspDotNetStorefrontImportWebServiceSoap")]
    public interface AspDotNetStorefrontImportWebServiceSoap {
        
        // CODEGEN: Generating message contract since the operation DoItWSE3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.aspdotnetstorefront.com/DoItWSE3", ReplyAction="*")]
        DoItWSE3Response DoItWSE3(DoItWSE3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.aspdotnetstorefront.com/DoItWSE3", ReplyAction="*")]
        System.Threading.Tasks.Task<DoItWSE3Response> DoItWSE3Async(DoItWSE3Request request);
        
        // CODEGEN: Generating message contract since the operation DoItUsernamePwd is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.aspdotnetstorefront.com/DoItUsernamePwd", ReplyAction="*")]
        DoItUsernamePwdResponse DoItUsernamePwd(DoItUsernamePwdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.aspdotnetstorefront.com/DoItUsernamePwd", ReplyAction="*")]
        System.Threading.Tasks.Task<DoItUsernamePwdResponse> DoItUsernamePwdAsync(DoItUsernamePwdRequest request);
        
        // CODEGEN: Generating message contract since the operation DoIt is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.aspdotnetstorefront.com/DoIt", ReplyAction="*")]
        DoItResponse DoIt(DoItRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.aspdotnetstorefront.com/DoIt", ReplyAction="*")]
        System.Threading.Tasks.Task<DoItResponse> DoItAsync(DoItRequest request);
    }
}
