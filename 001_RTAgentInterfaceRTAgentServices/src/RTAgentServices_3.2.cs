namespace RTAgentInterface.RTAgentServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", ConfigurationName="RTAgentServices.RTAgentServices_3")]
    public interface RTAgentServices_3 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/changeCertificatePINResponse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/changeCertificatePINResponse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/verifyLocalUserUnipersonalPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/verifyLocalUserUnipersonalPolicyResponse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/verifyLocalUserUnipersonalPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/verifyLocalUserUnipersonalPolicyResponse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getCredentialsResponse")]
        getCredentialsResponse12 getCredentials(getCredentialsRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getCredentialsResponse")]
        System.Threading.Tasks.Task<getCredentialsResponse12> getCredentialsAsync(getCredentialsRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/sendCertificateResponse")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/sendCertificateResponse")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        // CODEGEN: Generating message contract since the wrapper namespace (urn:dorteto:ellaren:agent:ws:3) of message checkUpdateRequest does not match the default value ()
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkUpdateResponse")]
        checkUpdateResponse12 checkUpdate(checkUpdateRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkUpdateResponse")]
        System.Threading.Tasks.Task<checkUpdateResponse12> checkUpdateAsync(checkUpdateRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentSettings2Response")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentSettings2Response")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentSettingsResponse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentSettingsResponse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        // CODEGEN: Generating message contract since the wrapper namespace (urn:dorteto:ellaren:agent:ws:3) of message loginRequest does not match the default value ()
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/login", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/loginResponse")]
        loginResponse12 login(loginRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/login", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/loginResponse")]
        System.Threading.Tasks.Task<loginResponse12> loginAsync(loginRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        // CODEGEN: Generating message contract since the wrapper namespace (urn:dorteto:ellaren:agent:ws:3) of message changePasswordRequest does not match the default value ()
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/changePasswordResponse")]
        changePasswordResponse12 changePassword(changePasswordRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/changePasswordResponse")]
        System.Threading.Tasks.Task<changePasswordResponse12> changePasswordAsync(changePasswordRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getCertHashListResponse")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getCertHashListResponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        // CODEGEN: Generating message contract since the wrapper namespace (urn:dorteto:ellaren:agent:ws:3) of message sendReportRequest does not match the default value ()
        // CODEGEN: Generating message contract since the wrapper namespace (urn:dorteto:ellaren:agent:ws:3) of message sendReportResponse does not match the default value ()
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/sendReportResponse")]
        sendReportResponse12 sendReport(sendReportRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/sendReportResponse")]
        System.Threading.Tasks.Task<sendReportResponse12> sendReportAsync(sendReportRequest12 request);
        
        // CODEGEN: Generating message contract since the wrapper namespace (urn:dorteto:ellaren:agent:ws:3) of message getAgentIdRequest does not match the default value ()
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentIdResponse")]
        getAgentIdResponse12 getAgentId(getAgentIdRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getAgentIdResponse")]
        System.Threading.Tasks.Task<getAgentIdResponse12> getAgentIdAsync(getAgentIdRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getPublicCertificateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getPublicCertificateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getActiveAppsResponse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getActiveAppsResponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getPersonalTokenResponse")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/getPersonalTokenResponse")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/initSessionResponse")]
        System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream> initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/initSessionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/registerAgentResponse")]
        bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/registerAgentResponse")]
        System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/auditActionResponse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/auditActionResponse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/allowUrlResponse")]
        allowUrlResponse8 allowUrl(allowUrlRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/allowUrlResponse")]
        System.Threading.Tasks.Task<allowUrlResponse8> allowUrlAsync(allowUrlRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/pkcs11ProxyResponse")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/pkcs11ProxyResponse")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/lunaProxyResponse")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/lunaProxyResponse")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/cspProxyResponse")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/cspProxyResponse")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkPINResponse")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkPINResponse")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/createSAMLAuthRequestResponse")]
        createSAMLAuthRequestResponse6 createSAMLAuthRequest(createSAMLAuthRequestRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/createSAMLAuthRequestResponse")]
        System.Threading.Tasks.Task<createSAMLAuthRequestResponse6> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest6 request);
        
        // CODEGEN: Generating message contract since the wrapper namespace (urn:dorteto:ellaren:agent:ws:3) of message checkSAMLAuthRequestRequest does not match the default value ()
        // CODEGEN: Generating message contract since the wrapper namespace (urn:dorteto:ellaren:agent:ws:3) of message checkSAMLAuthRequestResponse does not match the default value ()
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkSAMLAuthRequestResponse")]
        checkSAMLAuthRequestResponse6 checkSAMLAuthRequest(checkSAMLAuthRequestRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/checkSAMLAuthRequestResponse")]
        System.Threading.Tasks.Task<checkSAMLAuthRequestResponse6> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/heartbeat", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/heartbeatResponse")]
        int heartbeat(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/heartbeat", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/heartbeatResponse")]
        System.Threading.Tasks.Task<int> heartbeatAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/NCryptSignHash", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/NCryptSignHashResponse")]
        ReturnNcryptModel NCryptSignHash(NCryptSignHashModel nCryptSignHashModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/NCryptSignHash", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/NCryptSignHashResponse")]
        System.Threading.Tasks.Task<ReturnNcryptModel> NCryptSignHashAsync(NCryptSignHashModel nCryptSignHashModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/NCryptDecrypt", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/NCryptDecryptResponse")]
        ReturnNcryptModel NCryptDecrypt(NCryptDecryptModel nCryptDecryptModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/NCryptDecrypt", ReplyAction="urn:dorteto:ellaren:agent:ws:3/RTAgentServices_3/NCryptDecryptResponse")]
        System.Threading.Tasks.Task<ReturnNcryptModel> NCryptDecryptAsync(NCryptDecryptModel nCryptDecryptModel);
    }
}
