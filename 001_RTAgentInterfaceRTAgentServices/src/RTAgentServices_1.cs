namespace RTAgentInterface.RTAgentServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", ConfigurationName="RTAgentServices.RTAgentServices_1")]
    public interface RTAgentServices_1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/changeCertificatePINResponse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/changeCertificatePINResponse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/verifyLocalUserUnipersonalP" +
            "olicy", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/verifyLocalUserUnipersonalPolicyRespo" +
            "nse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/verifyLocalUserUnipersonalP" +
            "olicy", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/verifyLocalUserUnipersonalPolicyRespo" +
            "nse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getCredentialsResponse")]
        getCredentialsResponse10 getCredentials(getCredentialsRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getCredentialsResponse")]
        System.Threading.Tasks.Task<getCredentialsResponse10> getCredentialsAsync(getCredentialsRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/sendCertificateResponse")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/sendCertificateResponse")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkUpdateResponse")]
        checkUpdateResponse10 checkUpdate(checkUpdateRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkUpdateResponse")]
        System.Threading.Tasks.Task<checkUpdateResponse10> checkUpdateAsync(checkUpdateRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentSettings2Response")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentSettings2Response")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentSettingsResponse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentSettingsResponse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/loginResponse")]
        loginResponse10 login(loginRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/loginResponse")]
        System.Threading.Tasks.Task<loginResponse10> loginAsync(loginRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/changePasswordResponse")]
        changePasswordResponse10 changePassword(changePasswordRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/changePasswordResponse")]
        System.Threading.Tasks.Task<changePasswordResponse10> changePasswordAsync(changePasswordRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getCertHashListResponse")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getCertHashListResponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/sendReportResponse")]
        sendReportResponse10 sendReport(sendReportRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/sendReportResponse")]
        System.Threading.Tasks.Task<sendReportResponse10> sendReportAsync(sendReportRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentIdResponse")]
        getAgentIdResponse10 getAgentId(getAgentIdRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getAgentIdResponse")]
        System.Threading.Tasks.Task<getAgentIdResponse10> getAgentIdAsync(getAgentIdRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getPublicCertificateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getPublicCertificateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getActiveAppsResponse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getActiveAppsResponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getPersonalTokenResponse")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/getPersonalTokenResponse")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/initSessionResponse")]
        System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream> initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/initSessionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/registerAgentResponse")]
        bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/registerAgentResponse")]
        System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/auditActionResponse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/auditActionResponse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/allowUrlResponse")]
        allowUrlResponse6 allowUrl(allowUrlRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/allowUrlResponse")]
        System.Threading.Tasks.Task<allowUrlResponse6> allowUrlAsync(allowUrlRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/pkcs11ProxyResponse")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/pkcs11ProxyResponse")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/lunaProxyResponse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/lunaProxyResponse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/createSAMLAuthRequestResponse")]
        createSAMLAuthRequestResponse4 createSAMLAuthRequest(createSAMLAuthRequestRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/createSAMLAuthRequestResponse")]
        System.Threading.Tasks.Task<createSAMLAuthRequestResponse4> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkSAMLAuthRequestResponse")]
        checkSAMLAuthRequestResponse4 checkSAMLAuthRequest(checkSAMLAuthRequestRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/checkSAMLAuthRequestResponse")]
        System.Threading.Tasks.Task<checkSAMLAuthRequestResponse4> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest4 request);

        [System.ServiceModel.OperationContractAttribute(Action = "urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/heartbeat", ReplyAction = "urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/heartbeatResponse")]
        int heartbeat(string token);

        [System.ServiceModel.OperationContractAttribute(Action = "urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/heartbeat", ReplyAction = "urn:dorteto:ellaren:agent:ws:1/RTAgentServices_1/heartbeatResponse")]
        System.Threading.Tasks.Task<int> heartbeatAsync(string token);
    }
}
