namespace RTAgentInterface.RTAgentServices {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ALLOW_URL", Namespace="http://schemas.datacontract.org/2004/07/vhsvcore32.AgentInterface")]
    public enum ALLOW_URL : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="ALLOW_URL")]
        ALLOW_URLMember = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BLOCK_URL = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SESSION_EXPIRED = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INTERNAL_ERROR = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CertificateType", Namespace="http://schemas.datacontract.org/2004/07/vhsvcore32.Modules")]
    public enum CertificateType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CA_ROOT = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PRIVATE = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PUBLIC_KEY_EMAIL = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LOCAL_CA_ROOT = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PRELOADED = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVER_CERTIFICATE = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ENROLL = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckIDPRequestResult", Namespace="http://schemas.datacontract.org/2004/07/RTDomain.Enums")]
    public enum CheckIDPRequestResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AUTHNREQUEST_EXISTS_NO_USER = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AUTHNREQUEST_NOT_EXISTS = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        USER_NOT_EXISTS_OR_DISABLED = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN_ERROR = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_HA_STATE = 15,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateIDPRequestResult", Namespace="http://schemas.datacontract.org/2004/07/RTDomain.Enums")]
    public enum CreateIDPRequestResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_DOMAIN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN_ERROR = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_HA_STATE = 15,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtensionState", Namespace="http://schemas.datacontract.org/2004/07/vhsvcore32.Security.Agents")]
    public enum ExtensionState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOT_INSTALLED = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INSTALLED_ENABLED = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INSTALLED_DISABLED = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INSTALLED_MANIPULATED = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INSTALLED_WRONG_VERSION = 16,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RTAgentServices_4Client : System.ServiceModel.ClientBase<RTAgentServices_4>, RTAgentServices_4 {
        
        public RTAgentServices_4Client() {
        }
        
        public RTAgentServices_4Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RTAgentServices_4Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices_4Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices_4Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token) {
            return base.Channel.changeCertificatePIN(agentId, certificateIdstr, oldPIN, newPIN, token);
        }
        
        public System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token) {
            return base.Channel.changeCertificatePINAsync(agentId, certificateIdstr, oldPIN, newPIN, token);
        }
        
        public int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId) {
            return base.Channel.verifyLocalUserUnipersonalPolicy(isNewUser, policyId, userFullName, userPassword, certificatePin, userEmail, token, templateId);
        }
        
        public System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId) {
            return base.Channel.verifyLocalUserUnipersonalPolicyAsync(isNewUser, policyId, userFullName, userPassword, certificatePin, userEmail, token, templateId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCredentialsResponse13 RTAgentServices_4.getCredentials(getCredentialsRequest13 request) {
            return base.Channel.getCredentials(request);
        }
        
        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password) {
            getCredentialsRequest13 inValue = new getCredentialsRequest13();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            getCredentialsResponse13 retVal = ((RTAgentServices_4)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }
        
        public System.Threading.Tasks.Task<getCredentialsResponse13> getCredentialsAsync(getCredentialsRequest13 request) {
            return base.Channel.getCredentialsAsync(request);
        }
        
        public ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }
        
        public System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkUpdateResponse13 RTAgentServices_4.checkUpdate(checkUpdateRequest13 request) {
            return base.Channel.checkUpdate(request);
        }
        
        public ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer) {
            checkUpdateRequest13 inValue = new checkUpdateRequest13();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            checkUpdateResponse13 retVal = ((RTAgentServices_4)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }
        
        public System.Threading.Tasks.Task<checkUpdateResponse13> checkUpdateAsync(checkUpdateRequest13 request) {
            return base.Channel.checkUpdateAsync(request);
        }
        
        public int getAgentSettings2(string clientId, string token) {
            return base.Channel.getAgentSettings2(clientId, token);
        }
        
        public System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token) {
            return base.Channel.getAgentSettings2Async(clientId, token);
        }
        
        public int getAgentSettings(string clientId) {
            return base.Channel.getAgentSettings(clientId);
        }
        
        public System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId) {
            return base.Channel.getAgentSettingsAsync(clientId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        loginResponse13 RTAgentServices_4.login(loginRequest13 request) {
            return base.Channel.login(request);
        }
        
        public int login(string agentId, string username, string password, ref string token) {
            loginRequest13 inValue = new loginRequest13();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            loginResponse13 retVal = ((RTAgentServices_4)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }
        
        public System.Threading.Tasks.Task<loginResponse13> loginAsync(loginRequest13 request) {
            return base.Channel.loginAsync(request);
        }
        
        public int logout(string agentId, string token) {
            return base.Channel.logout(agentId, token);
        }
        
        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token) {
            return base.Channel.logoutAsync(agentId, token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        changePasswordResponse13 RTAgentServices_4.changePassword(changePasswordRequest13 request) {
            return base.Channel.changePassword(request);
        }
        
        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token) {
            changePasswordRequest13 inValue = new changePasswordRequest13();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            changePasswordResponse13 retVal = ((RTAgentServices_4)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }
        
        public System.Threading.Tasks.Task<changePasswordResponse13> changePasswordAsync(changePasswordRequest13 request) {
            return base.Channel.changePasswordAsync(request);
        }
        
        public string getCertHashList(string agentId, string secret, string token, CertificateType certLevel) {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }
        
        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel) {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendReportResponse13 RTAgentServices_4.sendReport(sendReportRequest13 request) {
            return base.Channel.sendReport(request);
        }
        
        public int sendReport(string clientId, string agentId, string report, ref string response) {
            sendReportRequest13 inValue = new sendReportRequest13();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            sendReportResponse13 retVal = ((RTAgentServices_4)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }
        
        public System.Threading.Tasks.Task<sendReportResponse13> sendReportAsync(sendReportRequest13 request) {
            return base.Channel.sendReportAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAgentIdResponse13 RTAgentServices_4.getAgentId(getAgentIdRequest13 request) {
            return base.Channel.getAgentId(request);
        }
        
        public int getAgentId(string clientId, ref string agentId) {
            getAgentIdRequest13 inValue = new getAgentIdRequest13();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            getAgentIdResponse13 retVal = ((RTAgentServices_4)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }
        
        public System.Threading.Tasks.Task<getAgentIdResponse13> getAgentIdAsync(getAgentIdRequest13 request) {
            return base.Channel.getAgentIdAsync(request);
        }
        
        public string getPublicCertificate(string agentId, string hash, string secret, string token) {
            return base.Channel.getPublicCertificate(agentId, hash, secret, token);
        }
        
        public System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token) {
            return base.Channel.getPublicCertificateAsync(agentId, hash, secret, token);
        }
        
        public string[] getActiveApps(string secret, string token) {
            return base.Channel.getActiveApps(secret, token);
        }
        
        public System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token) {
            return base.Channel.getActiveAppsAsync(secret, token);
        }
        
        public string getPersonalToken(string secret, string token) {
            return base.Channel.getPersonalToken(secret, token);
        }
        
        public System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token) {
            return base.Channel.getPersonalTokenAsync(secret, token);
        }
        
        public System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream> initSession(string agentId, string clientversion, string secret, string browserType, string originalProcess, string process, string commandLine, string token, string systemDataReport, bool stream) {
            return base.Channel.initSession(agentId, clientversion, secret, browserType, originalProcess, process, commandLine, token, systemDataReport, stream);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string browserType, string originalProcess, string process, string commandLine, string token, string systemDataReport, bool stream) {
            return base.Channel.initSessionAsync(agentId, clientversion, secret, browserType, originalProcess, process, commandLine, token, systemDataReport, stream);
        }
        
        public bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport) {
            return base.Channel.registerAgent(agentId, clientversion, secret, systemDataReport);
        }
        
        public System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport) {
            return base.Channel.registerAgentAsync(agentId, clientversion, secret, systemDataReport);
        }
        
        public string auditAction(string info, string id_cert, string url, string ticket) {
            return base.Channel.auditAction(info, id_cert, url, ticket);
        }
        
        public System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket) {
            return base.Channel.auditActionAsync(info, id_cert, url, ticket);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        allowUrlResponse9 RTAgentServices_4.allowUrl(allowUrlRequest9 request) {
            return base.Channel.allowUrl(request);
        }
        
        public ALLOW_URL allowUrl(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, string browserType, string originalProcessName, string processName, string authSAMLRequestOrigin, ref string errorMessage) {
            allowUrlRequest9 inValue = new allowUrlRequest9();
            inValue.agentId = agentId;
            inValue.sessionId = sessionId;
            inValue.currentUrl = currentUrl;
            inValue.postData = postData;
            inValue.authenticatedUrl = authenticatedUrl;
            inValue.containerId = containerId;
            inValue.browserType = browserType;
            inValue.originalProcessName = originalProcessName;
            inValue.processName = processName;
            inValue.authSAMLRequestOrigin = authSAMLRequestOrigin;
            inValue.errorMessage = errorMessage;
            allowUrlResponse9 retVal = ((RTAgentServices_4)(this)).allowUrl(inValue);
            errorMessage = retVal.errorMessage;
            return retVal.allowUrlResult;
        }
        
        public System.Threading.Tasks.Task<allowUrlResponse9> allowUrlAsync(allowUrlRequest9 request) {
            return base.Channel.allowUrlAsync(request);
        }
        
        public string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall) {
            return base.Channel.pkcs11Proxy(agentId, sessionId, pkcs11ProxyFunctionCall);
        }
        
        public System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall) {
            return base.Channel.pkcs11ProxyAsync(agentId, sessionId, pkcs11ProxyFunctionCall);
        }
        
        public string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall) {
            return base.Channel.lunaProxy(agentId, sessionId, lunaProxyFunctionCall);
        }
        
        public System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall) {
            return base.Channel.lunaProxyAsync(agentId, sessionId, lunaProxyFunctionCall);
        }
        
        public string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall) {
            return base.Channel.cspProxy(agentId, sessionId, cspProxyFunctionCall);
        }
        
        public System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall) {
            return base.Channel.cspProxyAsync(agentId, sessionId, cspProxyFunctionCall);
        }
        
        public bool checkPIN(string sessionId, string certificateHandle, string pin) {
            return base.Channel.checkPIN(sessionId, certificateHandle, pin);
        }
        
        public System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin) {
            return base.Channel.checkPINAsync(sessionId, certificateHandle, pin);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createSAMLAuthRequestResponse7 RTAgentServices_4.createSAMLAuthRequest(createSAMLAuthRequestRequest7 request) {
            return base.Channel.createSAMLAuthRequest(request);
        }
        
        public int createSAMLAuthRequest(string agentId, string domain, ref string authRequest, ref string authRequestId) {
            createSAMLAuthRequestRequest7 inValue = new createSAMLAuthRequestRequest7();
            inValue.agentId = agentId;
            inValue.domain = domain;
            inValue.authRequest = authRequest;
            inValue.authRequestId = authRequestId;
            createSAMLAuthRequestResponse7 retVal = ((RTAgentServices_4)(this)).createSAMLAuthRequest(inValue);
            authRequest = retVal.authRequest;
            authRequestId = retVal.authRequestId;
            return retVal.createSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<createSAMLAuthRequestResponse7> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest7 request) {
            return base.Channel.createSAMLAuthRequestAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkSAMLAuthRequestResponse7 RTAgentServices_4.checkSAMLAuthRequest(checkSAMLAuthRequestRequest7 request) {
            return base.Channel.checkSAMLAuthRequest(request);
        }
        
        public int checkSAMLAuthRequest(string agentId, string authRequestId, ref string token, ref string username) {
            checkSAMLAuthRequestRequest7 inValue = new checkSAMLAuthRequestRequest7();
            inValue.agentId = agentId;
            inValue.authRequestId = authRequestId;
            inValue.token = token;
            inValue.username = username;
            checkSAMLAuthRequestResponse7 retVal = ((RTAgentServices_4)(this)).checkSAMLAuthRequest(inValue);
            token = retVal.token;
            username = retVal.username;
            return retVal.checkSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<checkSAMLAuthRequestResponse7> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest7 request) {
            return base.Channel.checkSAMLAuthRequestAsync(request);
        }
        
        public int heartbeat(string token) {
            return base.Channel.heartbeat(token);
        }
        
        public System.Threading.Tasks.Task<int> heartbeatAsync(string token) {
            return base.Channel.heartbeatAsync(token);
        }

        public ReturnNcryptModel NCryptSignHash(NCryptSignHashModel nCryptSignHashModel) {
            return base.Channel.NCryptSignHash(nCryptSignHashModel);
        }

        public System.Threading.Tasks.Task<ReturnNcryptModel> NCryptSignHashAsync(NCryptSignHashModel nCryptSignHashModel) {
            return base.Channel.NCryptSignHashAsync(nCryptSignHashModel);
        }

        public ReturnNcryptModel NCryptDecrypt(NCryptDecryptModel nCryptDecryptModel) {
            return base.Channel.NCryptDecrypt(nCryptDecryptModel);
        }

        public System.Threading.Tasks.Task<ReturnNcryptModel> NCryptDecryptAsync(NCryptDecryptModel nCryptDecryptModel) {
            return base.Channel.NCryptDecryptAsync(nCryptDecryptModel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateOAUTH2AuthRequestResponse RTAgentServices_4.CreateOAUTH2AuthRequest(CreateOAUTH2AuthRequestRequest request) {
            return base.Channel.CreateOAUTH2AuthRequest(request);
        }
        
        public CreateIDPRequestResult CreateOAUTH2AuthRequest(string agentId, string domain, ref string authRequest, ref string authRequestId) {
            CreateOAUTH2AuthRequestRequest inValue = new CreateOAUTH2AuthRequestRequest();
            inValue.agentId = agentId;
            inValue.domain = domain;
            inValue.authRequest = authRequest;
            inValue.authRequestId = authRequestId;
            CreateOAUTH2AuthRequestResponse retVal = ((RTAgentServices_4)(this)).CreateOAUTH2AuthRequest(inValue);
            authRequest = retVal.authRequest;
            authRequestId = retVal.authRequestId;
            return retVal.CreateOAUTH2AuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<CreateOAUTH2AuthRequestResponse> CreateOAUTH2AuthRequestAsync(CreateOAUTH2AuthRequestRequest request) {
            return base.Channel.CreateOAUTH2AuthRequestAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckOAUTH2AuthRequestResponse RTAgentServices_4.CheckOAUTH2AuthRequest(CheckOAUTH2AuthRequestRequest request) {
            return base.Channel.CheckOAUTH2AuthRequest(request);
        }
        
        public CheckIDPRequestResult CheckOAUTH2AuthRequest(string agentId, string authRequestId, ref string token, ref string username) {
            CheckOAUTH2AuthRequestRequest inValue = new CheckOAUTH2AuthRequestRequest();
            inValue.agentId = agentId;
            inValue.authRequestId = authRequestId;
            inValue.token = token;
            inValue.username = username;
            CheckOAUTH2AuthRequestResponse retVal = ((RTAgentServices_4)(this)).CheckOAUTH2AuthRequest(inValue);
            token = retVal.token;
            username = retVal.username;
            return retVal.CheckOAUTH2AuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<CheckOAUTH2AuthRequestResponse> CheckOAUTH2AuthRequestAsync(CheckOAUTH2AuthRequestRequest request) {
            return base.Channel.CheckOAUTH2AuthRequestAsync(request);
        }
    }
}
