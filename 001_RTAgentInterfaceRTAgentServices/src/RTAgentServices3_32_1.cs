namespace RTAgentInterface.RTAgentServices {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", ConfigurationName="RTAgentServices.RTAgentServices3_32_1")]
    public interface RTAgentServices3_32_1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/changeCertificatePINRes" +
            "ponse")]
        int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/changeCertificatePINRes" +
            "ponse")]
        System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/verifyLocalUserUnipersona" +
            "lPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/verifyLocalUserUnipersona" +
            "lPolicyResponse")]
        int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/verifyLocalUserUnipersona" +
            "lPolicy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/verifyLocalUserUnipersona" +
            "lPolicyResponse")]
        System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getCredentialsResponse")]
        getCredentialsResponse8 getCredentials(getCredentialsRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getCredentials", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getCredentialsResponse")]
        System.Threading.Tasks.Task<getCredentialsResponse8> getCredentialsAsync(getCredentialsRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/sendCertificateRespo" +
            "nse")]
        ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/sendCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/sendCertificateRespo" +
            "nse")]
        System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkUpdateResponse")]
        checkUpdateResponse8 checkUpdate(checkUpdateRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkUpdate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkUpdateResponse")]
        System.Threading.Tasks.Task<checkUpdateResponse8> checkUpdateAsync(checkUpdateRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentSettings2R" +
            "esponse")]
        int getAgentSettings2(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentSettings2", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentSettings2R" +
            "esponse")]
        System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentSettingsRe" +
            "sponse")]
        int getAgentSettings(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentSettings", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentSettingsRe" +
            "sponse")]
        System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/loginResponse")]
        loginResponse8 login(loginRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/login", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/loginResponse")]
        System.Threading.Tasks.Task<loginResponse8> loginAsync(loginRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/logoutResponse")]
        int logout(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/logout", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/logoutResponse")]
        System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/changePasswordRe" +
            "sponse")]
        changePasswordResponse8 changePassword(changePasswordRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/changePassword", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/changePasswordRe" +
            "sponse")]
        System.Threading.Tasks.Task<changePasswordResponse8> changePasswordAsync(changePasswordRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getCertHashListRe" +
            "sponse")]
        string getCertHashList(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getCertHashList", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getCertHashListRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/sendReportResp" +
            "onse")]
        sendReportResponse8 sendReport(sendReportRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/sendReport", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/sendReportResp" +
            "onse")]
        System.Threading.Tasks.Task<sendReportResponse8> sendReportAsync(sendReportRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentIdResp" +
            "onse")]
        getAgentIdResponse8 getAgentId(getAgentIdRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentId", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getAgentIdResp" +
            "onse")]
        System.Threading.Tasks.Task<getAgentIdResponse8> getAgentIdAsync(getAgentIdRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getPublicCertific" +
            "ateResponse")]
        string getPublicCertificate(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getPublicCertific" +
            "ateResponse")]
        System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getActiveAppsRe" +
            "sponse")]
        string[] getActiveApps(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getActiveApps", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getActiveAppsRe" +
            "sponse")]
        System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getPersonalToken" +
            "Response")]
        string getPersonalToken(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/getPersonalToken" +
            "Response")]
        System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/initSessionResp" +
            "onse")]
        System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream> initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/initSession", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/initSessionResp" +
            "onse")]
        System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/registerAgentRes" +
            "ponse")]
        bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/registerAgent", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/registerAgentRes" +
            "ponse")]
        System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/auditActionRe" +
            "sponse")]
        string auditAction(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/auditAction", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/auditActionRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/allowUrlResponse" +
            "")]
        allowUrlResponse4 allowUrl(allowUrlRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/allowUrl", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/allowUrlResponse" +
            "")]
        System.Threading.Tasks.Task<allowUrlResponse4> allowUrlAsync(allowUrlRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/pkcs11ProxyResp" +
            "onse")]
        string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/pkcs11Proxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/pkcs11ProxyResp" +
            "onse")]
        System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/lunaProxyResponse" +
            "")]
        string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/lunaProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/lunaProxyResponse" +
            "")]
        System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/cspProxyRespons" +
            "e")]
        string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/cspProxy", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/cspProxyRespons" +
            "e")]
        System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkPINResponse" +
            "")]
        bool checkPIN(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkPIN", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkPINResponse" +
            "")]
        System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/createSAMLAuthReques" +
            "t", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/createSAMLAuthRequestRespons" +
            "e")]
        createSAMLAuthRequestResponse2 createSAMLAuthRequest(createSAMLAuthRequestRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/createSAMLAuthReques" +
            "t", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/createSAMLAuthRequestRespons" +
            "e")]
        System.Threading.Tasks.Task<createSAMLAuthRequestResponse2> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkSAMLAuthRequest" +
            "", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkSAMLAuthRequestRe" +
            "sponse")]
        checkSAMLAuthRequestResponse2 checkSAMLAuthRequest(checkSAMLAuthRequestRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkSAMLAuthRequest" +
            "", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/checkSAMLAuthRequestRe" +
            "sponse")]
        System.Threading.Tasks.Task<checkSAMLAuthRequestResponse2> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/heartbeat", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/heartbeatResponse" +
            "")]
        int heartbeat(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/heartbeat", ReplyAction="urn:dorteto:ellaren:agent:ws:3.32.1/RTAgentServices3_32_1/heartbeatResponse" +
            "")]
        System.Threading.Tasks.Task<int> heartbeatAsync(string token);
    }
}
