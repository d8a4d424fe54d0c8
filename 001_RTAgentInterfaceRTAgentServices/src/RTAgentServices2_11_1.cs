namespace RTAgentInterface.RTAgentServices {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", ConfigurationName="RTAgentServices.RTAgentServices2_11_1")]
    public interface RTAgentServices2_11_1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/changeCertificatePINRe" +
            "sponse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/changeCertificatePINRe" +
            "sponse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/verifyLocalUserUnipers" +
            "onalPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/verifyLocalUserUnipersonalPolicyRes" +
            "ponse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/verifyLocalUserUnipers" +
            "onalPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/verifyLocalUserUnipersonalPolicyRes" +
            "ponse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getCredentialsRespon" +
            "se")]
        getCredentialsResponse1 getCredentials(getCredentialsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getCredentialsRespon" +
            "se")]
        System.Threading.Tasks.Task<getCredentialsResponse1> getCredentialsAsync(getCredentialsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/sendCertificateRespon" +
            "se")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/sendCertificateRespon" +
            "se")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/checkUpdateRespons" +
            "e")]
        checkUpdateResponse1 checkUpdate(checkUpdateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/checkUpdateRespons" +
            "e")]
        System.Threading.Tasks.Task<checkUpdateResponse1> checkUpdateAsync(checkUpdateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentSettings2Res" +
            "ponse")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentSettings2Res" +
            "ponse")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentSettingsResp" +
            "onse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentSettingsResp" +
            "onse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/loginResponse")]
        loginResponse1 login(loginRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/loginResponse")]
        System.Threading.Tasks.Task<loginResponse1> loginAsync(loginRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/changePasswordRespon" +
            "se")]
        changePasswordResponse1 changePassword(changePasswordRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/changePasswordRespon" +
            "se")]
        System.Threading.Tasks.Task<changePasswordResponse1> changePasswordAsync(changePasswordRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getCertHashListRespo" +
            "nse")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getCertHashListRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/sendReportResponse" +
            "")]
        sendReportResponse1 sendReport(sendReportRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/sendReportResponse" +
            "")]
        System.Threading.Tasks.Task<sendReportResponse1> sendReportAsync(sendReportRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentIdResponse" +
            "")]
        getAgentIdResponse1 getAgentId(getAgentIdRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getAgentIdResponse" +
            "")]
        System.Threading.Tasks.Task<getAgentIdResponse1> getAgentIdAsync(getAgentIdRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getPublicCertificate" +
            "", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getPublicCertificateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getPublicCertificate" +
            "", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getPublicCertificateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getActiveAppsResp" +
            "onse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getActiveAppsResp" +
            "onse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getPersonalTokenRes" +
            "ponse")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/getPersonalTokenRes" +
            "ponse")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/initSessionResponse" +
            "")]
        initSessionResponse initSession(initSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/initSessionResponse" +
            "")]
        System.Threading.Tasks.Task<initSessionResponse> initSessionAsync(initSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/auditActionResponse" +
            "")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/auditActionResponse" +
            "")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/allowSessionCache", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/allowSessionCacheResp" +
            "onse")]
        string allowSessionCache(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/allowSessionCache", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/allowSessionCacheResp" +
            "onse")]
        System.Threading.Tasks.Task<string> allowSessionCacheAsync(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/pkcs11ProxyResponse" +
            "")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/pkcs11ProxyResponse" +
            "")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/lunaProxyResponse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/lunaProxyResponse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_11_1/RTAgentServices2_11_1/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
    }
}
