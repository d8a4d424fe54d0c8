namespace RTAgentInterface.RTAgentServices {
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", ConfigurationName="RTAgentServices.RTAgentServices3_31_9")]
    public interface RTAgentServices3_31_9 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/changeCertificatePINRespo" +
            "nse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/changeCertificatePINRespo" +
            "nse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/verifyLocalUserUnipersonalPol" +
            "icy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/verifyLocalUserUnipersonalPol" +
            "icyResponse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/verifyLocalUserUnipersonalPol" +
            "icy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/verifyLocalUserUnipersonalPol" +
            "icyResponse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getCredentialsResponse")]
        getCredentialsResponse7 getCredentials(getCredentialsRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getCredentialsResponse")]
        System.Threading.Tasks.Task<getCredentialsResponse7> getCredentialsAsync(getCredentialsRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/sendCertificateResponse")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/sendCertificateResponse")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkUpdateResponse")]
        checkUpdateResponse7 checkUpdate(checkUpdateRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkUpdateResponse")]
        System.Threading.Tasks.Task<checkUpdateResponse7> checkUpdateAsync(checkUpdateRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentSettings2" +
            "Response")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentSettings2" +
            "Response")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentSettingsRespon" +
            "se")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentSettingsRespon" +
            "se")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/login", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/loginResponse")]
        loginResponse7 login(loginRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/login", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/loginResponse")]
        System.Threading.Tasks.Task<loginResponse7> loginAsync(loginRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/changePasswordResponse")]
        changePasswordResponse7 changePassword(changePasswordRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/changePasswordResponse")]
        System.Threading.Tasks.Task<changePasswordResponse7> changePasswordAsync(changePasswordRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getCertHashListRespon" +
            "se")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getCertHashListRespon" +
            "se")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/sendReportResponse")]
        sendReportResponse7 sendReport(sendReportRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/sendReportResponse")]
        System.Threading.Tasks.Task<sendReportResponse7> sendReportAsync(sendReportRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentIdResponse")]
        getAgentIdResponse7 getAgentId(getAgentIdRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getAgentIdResponse")]
        System.Threading.Tasks.Task<getAgentIdResponse7> getAgentIdAsync(getAgentIdRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getPublicCertificateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getPublicCertificateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getActiveAppsResponse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getActiveAppsResponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getPersonalTokenRespon" +
            "se")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/getPersonalTokenRespon" +
            "se")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/initSessionResponse")]
        System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream> initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/initSessionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/registerAgentRespons" +
            "e")]
        bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/registerAgentRespons" +
            "e")]
        System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/auditActionRespon" +
            "se")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/auditActionRespon" +
            "se")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/allowUrlResponse")]
        allowUrlResponse3 allowUrl(allowUrlRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/allowUrlResponse")]
        System.Threading.Tasks.Task<allowUrlResponse3> allowUrlAsync(allowUrlRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/pkcs11ProxyRespons" +
            "e")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/pkcs11ProxyRespons" +
            "e")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/lunaProxyResponse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/lunaProxyResponse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/createSAMLAuthReque" +
            "stResponse")]
        createSAMLAuthRequestResponse1 createSAMLAuthRequest(createSAMLAuthRequestRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/createSAMLAuthReque" +
            "stResponse")]
        System.Threading.Tasks.Task<createSAMLAuthRequestResponse1> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkSAMLAuthReques" +
            "tResponse")]
        checkSAMLAuthRequestResponse1 checkSAMLAuthRequest(checkSAMLAuthRequestRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3.31.9/RTAgentServices3_31_9/checkSAMLAuthReques" +
            "tResponse")]
        System.Threading.Tasks.Task<checkSAMLAuthRequestResponse1> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest1 request);
    }
}
