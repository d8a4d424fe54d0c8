#pragma warning disable 1591

namespace RTAgentInterface.RTAgentServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_90_1", ConfigurationName="RTAgentServices.RTAgentServices2_90_1")]
    public interface RTAgentServices2_90_1 {
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/changeCertificatePINResponse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/changeCertificatePINResponse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/verifyLocalUserUnipersona" +
            "lPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/verifyLocalUserUnipersona" +
            "lPolicyResponse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/verifyLocalUserUnipersona" +
            "lPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/verifyLocalUserUnipersona" +
            "lPolicyResponse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        // CODEGEN: Generating message contract since the operation getCredentials is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getCredentialsResponse")]
        RTAgentInterface.RTAgentServices.getCredentialsResponse5 getCredentials(RTAgentInterface.RTAgentServices.getCredentialsRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getCredentialsResponse")]
        System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getCredentialsResponse5> getCredentialsAsync(RTAgentInterface.RTAgentServices.getCredentialsRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/sendCertificateResponse")]
        RTAgentInterface.RTAgentServices.ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/sendCertificateResponse")]
        System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        // CODEGEN: Generating message contract since the operation checkUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/checkUpdateResponse")]
        RTAgentInterface.RTAgentServices.checkUpdateResponse5 checkUpdate(RTAgentInterface.RTAgentServices.checkUpdateRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/checkUpdateResponse")]
        System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkUpdateResponse5> checkUpdateAsync(RTAgentInterface.RTAgentServices.checkUpdateRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentSettings2Response")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentSettings2Response")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentSettingsResponse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentSettingsResponse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        // CODEGEN: Generating message contract since the operation login is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/loginResponse")]
        RTAgentInterface.RTAgentServices.loginResponse5 login(RTAgentInterface.RTAgentServices.loginRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/loginResponse")]
        System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.loginResponse5> loginAsync(RTAgentInterface.RTAgentServices.loginRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        // CODEGEN: Generating message contract since the operation changePassword is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/changePasswordResponse")]
        RTAgentInterface.RTAgentServices.changePasswordResponse5 changePassword(RTAgentInterface.RTAgentServices.changePasswordRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/changePasswordResponse")]
        System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.changePasswordResponse5> changePasswordAsync(RTAgentInterface.RTAgentServices.changePasswordRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getCertHashListResponse")]
        string getCertHashList(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getCertHashListResponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel);
        
        // CODEGEN: Generating message contract since the operation sendReport is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/sendReportResponse")]
        RTAgentInterface.RTAgentServices.sendReportResponse5 sendReport(RTAgentInterface.RTAgentServices.sendReportRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/sendReportResponse")]
        System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.sendReportResponse5> sendReportAsync(RTAgentInterface.RTAgentServices.sendReportRequest5 request);
        
        // CODEGEN: Generating message contract since the operation getAgentId is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentIdResponse")]
        RTAgentInterface.RTAgentServices.getAgentIdResponse5 getAgentId(RTAgentInterface.RTAgentServices.getAgentIdRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getAgentIdResponse")]
        System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getAgentIdResponse5> getAgentIdAsync(RTAgentInterface.RTAgentServices.getAgentIdRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getPublicCertificateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getPublicCertificateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getActiveAppsResponse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getActiveAppsResponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getPersonalTokenResponse")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/getPersonalTokenResponse")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        // CODEGEN: Generating message contract since the operation initSession is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/initSessionResponse")]
        RTAgentInterface.RTAgentServices.initSessionResponse4 initSession(RTAgentInterface.RTAgentServices.initSessionRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/initSessionResponse")]
        System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.initSessionResponse4> initSessionAsync(RTAgentInterface.RTAgentServices.initSessionRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/registerAgentResponse")]
        bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/registerAgentResponse")]
        System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/auditActionResponse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/auditActionResponse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        // CODEGEN: Generating message contract since the operation allowUrl is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/allowUrlResponse")]
        RTAgentInterface.RTAgentServices.allowUrlResponse1 allowUrl(RTAgentInterface.RTAgentServices.allowUrlRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/allowUrlResponse")]
        System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.allowUrlResponse1> allowUrlAsync(RTAgentInterface.RTAgentServices.allowUrlRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/pkcs11ProxyResponse")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/pkcs11ProxyResponse")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/lunaProxyResponse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/lunaProxyResponse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_90_1/RTAgentServices2_90_1/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
    }
}
#pragma warning restore 1591
