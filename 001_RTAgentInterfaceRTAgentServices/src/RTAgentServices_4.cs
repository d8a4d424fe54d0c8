namespace RTAgentInterface.RTAgentServices {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:4", ConfigurationName="RTAgentServices.RTAgentServices_4")]
    public interface RTAgentServices_4 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/changeCertificatePINResponse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/changeCertificatePINResponse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/verifyLocalUserUnipersona" +
            "lPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/verifyLocalUserUnipersonalPolicyRespo" +
            "nse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/verifyLocalUserUnipersona" +
            "lPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/verifyLocalUserUnipersonalPolicyRespo" +
            "nse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getCredentialsResponse")]
        getCredentialsResponse13 getCredentials(getCredentialsRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getCredentialsResponse")]
        System.Threading.Tasks.Task<getCredentialsResponse13> getCredentialsAsync(getCredentialsRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/sendCertificateResponse")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/sendCertificateResponse")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkUpdateResponse")]
        checkUpdateResponse13 checkUpdate(checkUpdateRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkUpdateResponse")]
        System.Threading.Tasks.Task<checkUpdateResponse13> checkUpdateAsync(checkUpdateRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentSettings2Response")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentSettings2Response")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentSettingsResponse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentSettingsResponse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/login", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/loginResponse")]
        loginResponse13 login(loginRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/login", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/loginResponse")]
        System.Threading.Tasks.Task<loginResponse13> loginAsync(loginRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/changePasswordResponse")]
        changePasswordResponse13 changePassword(changePasswordRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/changePasswordResponse")]
        System.Threading.Tasks.Task<changePasswordResponse13> changePasswordAsync(changePasswordRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getCertHashListResponse")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getCertHashListResponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/sendReportResponse")]
        sendReportResponse13 sendReport(sendReportRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/sendReportResponse")]
        System.Threading.Tasks.Task<sendReportResponse13> sendReportAsync(sendReportRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentIdResponse")]
        getAgentIdResponse13 getAgentId(getAgentIdRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getAgentIdResponse")]
        System.Threading.Tasks.Task<getAgentIdResponse13> getAgentIdAsync(getAgentIdRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getPublicCertificateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getPublicCertificateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getActiveAppsResponse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getActiveAppsResponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getPersonalTokenResponse")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/getPersonalTokenResponse")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/initSessionResponse")]
        System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream> initSession(string agentId, string clientversion, string secret, string browserType, string originalProcess, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/initSessionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string browserType, string originalProcess, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/registerAgentResponse")]
        bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/registerAgentResponse")]
        System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/auditActionResponse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/auditActionResponse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/allowUrlResponse")]
        allowUrlResponse9 allowUrl(allowUrlRequest9 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/allowUrlResponse")]
        System.Threading.Tasks.Task<allowUrlResponse9> allowUrlAsync(allowUrlRequest9 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/pkcs11ProxyResponse")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/pkcs11ProxyResponse")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/lunaProxyResponse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/lunaProxyResponse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/createSAMLAuthRequestResponse")]
        createSAMLAuthRequestResponse7 createSAMLAuthRequest(createSAMLAuthRequestRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/createSAMLAuthRequestResponse")]
        System.Threading.Tasks.Task<createSAMLAuthRequestResponse7> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkSAMLAuthRequestResponse")]
        checkSAMLAuthRequestResponse7 checkSAMLAuthRequest(checkSAMLAuthRequestRequest7 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/checkSAMLAuthRequestResponse")]
        System.Threading.Tasks.Task<checkSAMLAuthRequestResponse7> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest7 request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/heartbeat", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/heartbeatResponse")]
        int heartbeat(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/heartbeat", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/heartbeatResponse")]
        System.Threading.Tasks.Task<int> heartbeatAsync(string token);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/NCryptSignHash", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/NCryptSignHashResponse")]
        ReturnNcryptModel NCryptSignHash(NCryptSignHashModel nCryptSignHashModel);

        [System.ServiceModel.OperationContractAttribute(Action = "urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/NCryptSignHash", ReplyAction = "urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/NCryptSignHashResponse")]
        System.Threading.Tasks.Task<ReturnNcryptModel> NCryptSignHashAsync(NCryptSignHashModel nCryptSignHashModel);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/NCryptDecrypt", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/NCryptDecryptResponse")]
        ReturnNcryptModel NCryptDecrypt(NCryptDecryptModel nCryptDecryptModel);

        [System.ServiceModel.OperationContractAttribute(Action = "urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/NCryptDecrypt", ReplyAction = "urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/NCryptDecryptResponse")]
        System.Threading.Tasks.Task<ReturnNcryptModel> NCryptDecryptAsync(NCryptDecryptModel nCryptDecryptModel);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/CreateOAUTH2AuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/CreateOAUTH2AuthRequestResponse")]
        CreateOAUTH2AuthRequestResponse CreateOAUTH2AuthRequest(CreateOAUTH2AuthRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/CreateOAUTH2AuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/CreateOAUTH2AuthRequestResponse")]
        System.Threading.Tasks.Task<CreateOAUTH2AuthRequestResponse> CreateOAUTH2AuthRequestAsync(CreateOAUTH2AuthRequestRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/CheckOAUTH2AuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/CheckOAUTH2AuthRequestResponse")]
        CheckOAUTH2AuthRequestResponse CheckOAUTH2AuthRequest(CheckOAUTH2AuthRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/CheckOAUTH2AuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:4/RTAgentServices_4/CheckOAUTH2AuthRequestResponse")]
        System.Threading.Tasks.Task<CheckOAUTH2AuthRequestResponse> CheckOAUTH2AuthRequestAsync(CheckOAUTH2AuthRequestRequest request);
    }
}
