namespace RTAgentInterface.RTAgentServices {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", ConfigurationName="RTAgentServices.RTAgentServices3_30_1")]
    public interface RTAgentServices3_30_1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/changeCertificatePINResponse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/changeCertificatePINResponse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/verifyLocalUserUnipersonalPo" +
            "licy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/verifyLocalUserUnipersonalPo" +
            "licyResponse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/verifyLocalUserUnipersonalPo" +
            "licy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/verifyLocalUserUnipersonalPo" +
            "licyResponse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getCredentialsResponse")]
        getCredentialsResponse6 getCredentials(getCredentialsRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getCredentialsResponse")]
        System.Threading.Tasks.Task<getCredentialsResponse6> getCredentialsAsync(getCredentialsRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/sendCertificateResponse")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/sendCertificateResponse")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkUpdateResponse")]
        checkUpdateResponse6 checkUpdate(checkUpdateRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkUpdateResponse")]
        System.Threading.Tasks.Task<checkUpdateResponse6> checkUpdateAsync(checkUpdateRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentSettings2Res" +
            "ponse")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentSettings2Res" +
            "ponse")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentSettingsResp" +
            "onse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentSettingsResp" +
            "onse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/loginResponse")]
        loginResponse6 login(loginRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/loginResponse")]
        System.Threading.Tasks.Task<loginResponse6> loginAsync(loginRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/changePasswordRes" +
            "ponse")]
        changePasswordResponse6 changePassword(changePasswordRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/changePasswordRes" +
            "ponse")]
        System.Threading.Tasks.Task<changePasswordResponse6> changePasswordAsync(changePasswordRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getCertHashListRes" +
            "ponse")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getCertHashListRes" +
            "ponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/sendReportRespo" +
            "nse")]
        sendReportResponse6 sendReport(sendReportRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/sendReportRespo" +
            "nse")]
        System.Threading.Tasks.Task<sendReportResponse6> sendReportAsync(sendReportRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentIdResponse" +
            "")]
        getAgentIdResponse6 getAgentId(getAgentIdRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getAgentIdResponse" +
            "")]
        System.Threading.Tasks.Task<getAgentIdResponse6> getAgentIdAsync(getAgentIdRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getPublicCertificat" +
            "eResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getPublicCertificat" +
            "eResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getActiveAppsRespon" +
            "se")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getActiveAppsRespon" +
            "se")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getPersonalTokenRespons" +
            "e")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/getPersonalTokenRespons" +
            "e")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/initSessionResponse" +
            "")]
        initSessionResponse5 initSession(initSessionRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/initSessionResponse" +
            "")]
        System.Threading.Tasks.Task<initSessionResponse5> initSessionAsync(initSessionRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/registerAgentResp" +
            "onse")]
        bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/registerAgentResp" +
            "onse")]
        System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/auditActionRes" +
            "ponse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/auditActionRes" +
            "ponse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/allowUrlRespo" +
            "nse")]
        allowUrlResponse2 allowUrl(allowUrlRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/allowUrlRespo" +
            "nse")]
        System.Threading.Tasks.Task<allowUrlResponse2> allowUrlAsync(allowUrlRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/pkcs11ProxyResp" +
            "onse")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/pkcs11ProxyResp" +
            "onse")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/lunaProxyRespo" +
            "nse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/lunaProxyRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/cspProxyRespon" +
            "se")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/cspProxyRespon" +
            "se")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkPINResponse" +
            "")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkPINResponse" +
            "")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/createSAMLAuthReque" +
            "stResponse")]
        createSAMLAuthRequestResponse createSAMLAuthRequest(createSAMLAuthRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/createSAMLAuthReque" +
            "stResponse")]
        System.Threading.Tasks.Task<createSAMLAuthRequestResponse> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkSAMLAuthReque" +
            "stResponse")]
        checkSAMLAuthRequestResponse checkSAMLAuthRequest(checkSAMLAuthRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3.30.1/RTAgentServices3_30_1/checkSAMLAuthReque" +
            "stResponse")]
        System.Threading.Tasks.Task<checkSAMLAuthRequestResponse> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest request);
    }
}
