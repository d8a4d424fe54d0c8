#pragma warning disable 1591

namespace RTAgentInterface.RTAgentServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", ConfigurationName="RTAgentServices.RTAgentServices")]
    public interface RTAgentServices {

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/changeCertificatePINResponse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/changeCertificatePINResponse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/verifyLocalUserUnipersonalPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/verifyLocalUserUnipersonalPolicyRespo" +
            "nse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/verifyLocalUserUnipersonalPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/verifyLocalUserUnipersonalPolicyRespo" +
            "nse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getCredentialsResponse")]
        getCredentialsResponse getCredentials(getCredentialsRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getCredentialsResponse")]
        System.Threading.Tasks.Task<getCredentialsResponse> getCredentialsAsync(getCredentialsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/sendCertificateResponse")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/sendCertificateResponse")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/checkUpdateResponse")]
        checkUpdateResponse checkUpdate(checkUpdateRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/checkUpdateResponse")]
        System.Threading.Tasks.Task<checkUpdateResponse> checkUpdateAsync(checkUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentSettings2Response")]
        int getAgentSettings2(string clientId, string token);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentSettings2Response")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentSettingsResponse")]
        int getAgentSettings(string clientId);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentSettingsResponse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/loginResponse")]
        loginResponse login(loginRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/loginResponse")]
        System.Threading.Tasks.Task<loginResponse> loginAsync(loginRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/logoutResponse")]
        int logout(string agentId, string token);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/changePasswordResponse")]
        changePasswordResponse changePassword(changePasswordRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/changePasswordResponse")]
        System.Threading.Tasks.Task<changePasswordResponse> changePasswordAsync(changePasswordRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getCertHashListResponse")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getCertHashListResponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/sendReportResponse")]
        sendReportResponse sendReport(sendReportRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/sendReportResponse")]
        System.Threading.Tasks.Task<sendReportResponse> sendReportAsync(sendReportRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentIdResponse")]
        getAgentIdResponse getAgentId(getAgentIdRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getAgentIdResponse")]
        System.Threading.Tasks.Task<getAgentIdResponse> getAgentIdAsync(getAgentIdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getPublicCertificateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getPublicCertificateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getActiveAppsResponse")]
        string[] getActiveApps(string secret, string token);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getActiveAppsResponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getPersonalTokenResponse")]
        string getPersonalToken(string secret, string token);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/getPersonalTokenResponse")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/initSessionResponse")]
        string initSession(string agentId, string clientversion, string secret, string process, string token);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/initSessionResponse")]
        System.Threading.Tasks.Task<string> initSessionAsync(string agentId, string clientversion, string secret, string process, string token);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/auditActionResponse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/auditActionResponse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/allowSessionCache", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/allowSessionCacheResponse")]
        string allowSessionCache(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/allowSessionCache", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/allowSessionCacheResponse")]
        System.Threading.Tasks.Task<string> allowSessionCacheAsync(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/pkcs11ProxyResponse")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/pkcs11ProxyResponse")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/lunaProxyResponse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/lunaProxyResponse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_1/RTAgentServices/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
    }
}

#pragma warning restore 1591
