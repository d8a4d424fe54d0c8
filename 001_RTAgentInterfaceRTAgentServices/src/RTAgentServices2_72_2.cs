namespace RTAgentInterface.RTAgentServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_72_2", ConfigurationName="RTAgentServices.RTAgentServices2_72_2")]
    public interface RTAgentServices2_72_2 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/changeCertificatePINResponse" +
            "")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/changeCertificatePINResponse" +
            "")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/verifyLocalUserUnipersonalPo" +
            "licy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/verifyLocalUserUnipersonalPolicyResp" +
            "onse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/verifyLocalUserUnipersonalPo" +
            "licy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/verifyLocalUserUnipersonalPolicyResp" +
            "onse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getCredentialsResponse" +
            "")]
        getCredentialsResponse4 getCredentials(getCredentialsRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getCredentialsResponse" +
            "")]
        System.Threading.Tasks.Task<getCredentialsResponse4> getCredentialsAsync(getCredentialsRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/sendCertificateResponse" +
            "")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/sendCertificateResponse" +
            "")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/checkUpdateResponse" +
            "")]
        checkUpdateResponse4 checkUpdate(checkUpdateRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/checkUpdateResponse" +
            "")]
        System.Threading.Tasks.Task<checkUpdateResponse4> checkUpdateAsync(checkUpdateRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentSettings2Response" +
            "")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentSettings2Response" +
            "")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentSettingsResponse" +
            "")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentSettingsResponse" +
            "")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/loginResponse")]
        loginResponse4 login(loginRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/loginResponse")]
        System.Threading.Tasks.Task<loginResponse4> loginAsync(loginRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/changePasswordResponse" +
            "")]
        changePasswordResponse4 changePassword(changePasswordRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/changePasswordResponse" +
            "")]
        System.Threading.Tasks.Task<changePasswordResponse4> changePasswordAsync(changePasswordRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getCertHashListResponse" +
            "")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getCertHashListResponse" +
            "")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/sendReportResponse" +
            "")]
        sendReportResponse4 sendReport(sendReportRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/sendReportResponse" +
            "")]
        System.Threading.Tasks.Task<sendReportResponse4> sendReportAsync(sendReportRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentIdResponse" +
            "")]
        getAgentIdResponse4 getAgentId(getAgentIdRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getAgentIdResponse" +
            "")]
        System.Threading.Tasks.Task<getAgentIdResponse4> getAgentIdAsync(getAgentIdRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getPublicCertificateRes" +
            "ponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getPublicCertificateRes" +
            "ponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getActiveAppsResponse" +
            "")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getActiveAppsResponse" +
            "")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getPersonalTokenRespon" +
            "se")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/getPersonalTokenRespon" +
            "se")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/initSessionResponse" +
            "")]
        initSessionResponse3 initSession(initSessionRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/initSessionResponse" +
            "")]
        System.Threading.Tasks.Task<initSessionResponse3> initSessionAsync(initSessionRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/auditActionResponse" +
            "")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/auditActionResponse" +
            "")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/allowUrlResponse")]
        allowUrlResponse allowUrl(allowUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/allowUrlResponse")]
        System.Threading.Tasks.Task<allowUrlResponse> allowUrlAsync(allowUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/pkcs11ProxyResponse" +
            "")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/pkcs11ProxyResponse" +
            "")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/lunaProxyResponse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/lunaProxyResponse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2_72_2/RTAgentServices2_72_2/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
    }
}
