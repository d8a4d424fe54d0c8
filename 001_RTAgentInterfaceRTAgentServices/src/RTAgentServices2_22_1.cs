namespace RTAgentInterface.RTAgentServices
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", ConfigurationName="RTAgentServices.RTAgentServices2_22_1")]
    public interface RTAgentServices2_22_1
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/changeCertificatePINRespo" +
            "nse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/changeCertificatePINRespo" +
            "nse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/verifyLocalUserUnipersonal" +
            "Policy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/verifyLocalUserUni" +
            "personalPolicyResponse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/verifyLocalUserUnipersonal" +
            "Policy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/verifyLocalUserUni" +
            "personalPolicyResponse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getCredentialsRespons" +
            "e")]
        getCredentialsResponse2 getCredentials(getCredentialsRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getCredentialsRespons" +
            "e")]
        System.Threading.Tasks.Task<getCredentialsResponse2> getCredentialsAsync(getCredentialsRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/sendCertificateRespons" +
            "e")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/sendCertificateRespons" +
            "e")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/checkUpdateResponse" +
            "")]
        checkUpdateResponse2 checkUpdate(checkUpdateRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/checkUpdateResponse" +
            "")]
        System.Threading.Tasks.Task<checkUpdateResponse2> checkUpdateAsync(checkUpdateRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentSettings2Res" +
            "ponse")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentSettings2Res" +
            "ponse")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentSettingsRes" +
            "ponse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentSettingsRes" +
            "ponse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/loginResponse")]
        loginResponse2 login(loginRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/loginResponse")]
        System.Threading.Tasks.Task<loginResponse2> loginAsync(loginRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/changePasswordRes" +
            "ponse")]
        changePasswordResponse2 changePassword(changePasswordRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/changePasswordRes" +
            "ponse")]
        System.Threading.Tasks.Task<changePasswordResponse2> changePasswordAsync(changePasswordRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getCertHashListRe" +
            "sponse")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getCertHashListRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/sendReportResponse" +
            "")]
        sendReportResponse2 sendReport(sendReportRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/sendReportResponse" +
            "")]
        System.Threading.Tasks.Task<sendReportResponse2> sendReportAsync(sendReportRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentIdRespons" +
            "e")]
        getAgentIdResponse2 getAgentId(getAgentIdRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getAgentIdRespons" +
            "e")]
        System.Threading.Tasks.Task<getAgentIdResponse2> getAgentIdAsync(getAgentIdRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getPublicCertificat" +
            "eResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getPublicCertificat" +
            "eResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getActiveAppsRes" +
            "ponse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getActiveAppsRes" +
            "ponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getPersonalToken" +
            "Response")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/getPersonalToken" +
            "Response")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/initSessionResp" +
            "onse")]
        initSessionResponse1 initSession(initSessionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/initSessionResp" +
            "onse")]
        System.Threading.Tasks.Task<initSessionResponse1> initSessionAsync(initSessionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/auditActionResp" +
            "onse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/auditActionResp" +
            "onse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/allowSessionCache", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/allowSessionCacheR" +
            "esponse")]
        string allowSessionCache(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/allowSessionCache", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/allowSessionCacheR" +
            "esponse")]
        System.Threading.Tasks.Task<string> allowSessionCacheAsync(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/pkcs11ProxyRespons" +
            "e")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/pkcs11ProxyRespons" +
            "e")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/lunaProxyResponse" +
            "")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/lunaProxyResponse" +
            "")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/checkPINResponse" +
            "")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_22_1/RTAgentServices2_22_1/checkPINResponse" +
            "")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
    }
}
