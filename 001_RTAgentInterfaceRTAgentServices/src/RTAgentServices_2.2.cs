namespace RTAgentInterface.RTAgentServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", ConfigurationName="RTAgentServices.RTAgentServices_2")]
    public interface RTAgentServices_2 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/changeCertificatePINResponse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/changeCertificatePINResponse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/verifyLocalUserUnipersonalPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/verifyLocalUserUnipersonalPolicyResponse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/verifyLocalUserUnipersonalPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/verifyLocalUserUnipersonalPolicyResponse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getCredentialsResponse")]
        getCredentialsResponse11 getCredentials(getCredentialsRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getCredentialsResponse")]
        System.Threading.Tasks.Task<getCredentialsResponse11> getCredentialsAsync(getCredentialsRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/sendCertificateResponse")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/sendCertificateResponse")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkUpdateResponse")]
        checkUpdateResponse11 checkUpdate(checkUpdateRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkUpdateResponse")]
        System.Threading.Tasks.Task<checkUpdateResponse11> checkUpdateAsync(checkUpdateRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentSettings2Response")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentSettings2Response")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentSettingsResponse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentSettingsResponse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/loginResponse")]
        loginResponse11 login(loginRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/login", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/loginResponse")]
        System.Threading.Tasks.Task<loginResponse11> loginAsync(loginRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/changePasswordResponse")]
        changePasswordResponse11 changePassword(changePasswordRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/changePasswordResponse")]
        System.Threading.Tasks.Task<changePasswordResponse11> changePasswordAsync(changePasswordRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getCertHashListResponse")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getCertHashListResponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/sendReportResponse")]
        sendReportResponse11 sendReport(sendReportRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/sendReportResponse")]
        System.Threading.Tasks.Task<sendReportResponse11> sendReportAsync(sendReportRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentIdResponse")]
        getAgentIdResponse11 getAgentId(getAgentIdRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getAgentIdResponse")]
        System.Threading.Tasks.Task<getAgentIdResponse11> getAgentIdAsync(getAgentIdRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getPublicCertificateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getPublicCertificateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getActiveAppsResponse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getActiveAppsResponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getPersonalTokenResponse")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/getPersonalTokenResponse")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/initSessionResponse")]
        System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream> initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/initSessionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/registerAgentResponse")]
        bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/registerAgentResponse")]
        System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/auditActionResponse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/auditActionResponse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/allowUrlResponse")]
        allowUrlResponse7 allowUrl(allowUrlRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/allowUrlResponse")]
        System.Threading.Tasks.Task<allowUrlResponse7> allowUrlAsync(allowUrlRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/pkcs11ProxyResponse")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/pkcs11ProxyResponse")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/lunaProxyResponse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/lunaProxyResponse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/createSAMLAuthRequestResponse")]
        createSAMLAuthRequestResponse5 createSAMLAuthRequest(createSAMLAuthRequestRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/createSAMLAuthRequestResponse")]
        System.Threading.Tasks.Task<createSAMLAuthRequestResponse5> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkSAMLAuthRequestResponse")]
        checkSAMLAuthRequestResponse5 checkSAMLAuthRequest(checkSAMLAuthRequestRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/checkSAMLAuthRequestResponse")]
        System.Threading.Tasks.Task<checkSAMLAuthRequestResponse5> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/heartbeat", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/heartbeatResponse")]
        int heartbeat(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/heartbeat", ReplyAction="urn:dorteto:ellaren:agent:ws:2/RTAgentServices_2/heartbeatResponse")]
        System.Threading.Tasks.Task<int> heartbeatAsync(string token);
    }
}
