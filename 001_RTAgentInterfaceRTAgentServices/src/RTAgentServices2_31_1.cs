#pragma warning disable 1591

namespace RTAgentInterface.RTAgentServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_31_1", ConfigurationName="RTAgentServices.RTAgentServices2_31_1")]
    public interface RTAgentServices2_31_1
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/changeCertificatePINRespons" +
            "e")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/changeCertificatePINRespons" +
            "e")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/verifyLocalUserUnipersonalPoli" +
            "cy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/verifyLocalUserUnipersonalPoli" +
            "cyResponse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/verifyLocalUserUnipersonalPoli" +
            "cy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/verifyLocalUserUnipersonalPoli" +
            "cyResponse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getCredentialsRespon" +
            "se")]
        getCredentialsResponse3 getCredentials(getCredentialsRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getCredentialsRespon" +
            "se")]
        System.Threading.Tasks.Task<getCredentialsResponse3> getCredentialsAsync(getCredentialsRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/sendCertificateResp" +
            "onse")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/sendCertificateResp" +
            "onse")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/checkUpdateResponse")]
        checkUpdateResponse3 checkUpdate(checkUpdateRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/checkUpdateResponse")]
        System.Threading.Tasks.Task<checkUpdateResponse3> checkUpdateAsync(checkUpdateRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentSettings2" +
            "Response")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentSettings2" +
            "Response")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentSettingsRes" +
            "ponse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentSettingsRes" +
            "ponse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/loginResponse")]
        loginResponse3 login(loginRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/loginResponse")]
        System.Threading.Tasks.Task<loginResponse3> loginAsync(loginRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/logoutRespons" +
            "e")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/logoutRespons" +
            "e")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/changePasswordRe" +
            "sponse")]
        changePasswordResponse3 changePassword(changePasswordRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/changePasswordRe" +
            "sponse")]
        System.Threading.Tasks.Task<changePasswordResponse3> changePasswordAsync(changePasswordRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getCertHashListR" +
            "esponse")]
        string getCertHashList(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getCertHashListR" +
            "esponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/sendReportResp" +
            "onse")]
        sendReportResponse3 sendReport(sendReportRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/sendReportResp" +
            "onse")]
        System.Threading.Tasks.Task<sendReportResponse3> sendReportAsync(sendReportRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentIdResponse")]
        getAgentIdResponse3 getAgentId(getAgentIdRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getAgentIdResponse")]
        System.Threading.Tasks.Task<getAgentIdResponse3> getAgentIdAsync(getAgentIdRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getPublicCertif" +
            "icateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getPublicCertif" +
            "icateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getActiveAppsRes" +
            "ponse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getActiveAppsRes" +
            "ponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getPersonalToke" +
            "nResponse")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/getPersonalToke" +
            "nResponse")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/initSessionRespo" +
            "nse")]
        initSessionResponse2 initSession(initSessionRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/initSessionRespo" +
            "nse")]
        System.Threading.Tasks.Task<initSessionResponse2> initSessionAsync(initSessionRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/auditActionRes" +
            "ponse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/auditActionRes" +
            "ponse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/allowSessionCache", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/allowSessionCach" +
            "eResponse")]
        allowSessionCacheResponse allowSessionCache(allowSessionCacheRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/allowSessionCache", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/allowSessionCach" +
            "eResponse")]
        System.Threading.Tasks.Task<allowSessionCacheResponse> allowSessionCacheAsync(allowSessionCacheRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/pkcs11ProxyResp" +
            "onse")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/pkcs11ProxyResp" +
            "onse")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/lunaProxyResp" +
            "onse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/lunaProxyResp" +
            "onse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/cspProxyRespo" +
            "nse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/cspProxyRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_31_1/RTAgentServices2_31_1/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
    }
}
#pragma warning restore 1591
