namespace RTAgentInterface.RTAgentServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public partial class createSAMLAuthRequestResponse4 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public int createSAMLAuthRequestResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string authRequest;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string authRequestId;
        
        public createSAMLAuthRequestResponse4() {
        }
        
        public createSAMLAuthRequestResponse4(int createSAMLAuthRequestResult, string authRequest, string authRequestId) {
            this.createSAMLAuthRequestResult = createSAMLAuthRequestResult;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public partial class checkSAMLAuthRequestRequest4 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string authRequestId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=3)]
        public string username;
        
        public checkSAMLAuthRequestRequest4() {
        }
        
        public checkSAMLAuthRequestRequest4(string agentId, string authRequestId, string token, string username) {
            this.agentId = agentId;
            this.authRequestId = authRequestId;
            this.token = token;
            this.username = username;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public partial class checkSAMLAuthRequestResponse4 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public int checkSAMLAuthRequestResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string username;
        
        public checkSAMLAuthRequestResponse4() {
        }
        
        public checkSAMLAuthRequestResponse4(int checkSAMLAuthRequestResult, string token, string username) {
            this.checkSAMLAuthRequestResult = checkSAMLAuthRequestResult;
            this.token = token;
            this.username = username;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RTAgentServices_1Client : System.ServiceModel.ClientBase<RTAgentServices_1>, RTAgentServices_1 {

        public RTAgentServices_1Client() {
        }

        public RTAgentServices_1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public RTAgentServices_1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public RTAgentServices_1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public RTAgentServices_1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        getCredentialsResponse10 RTAgentServices_1.getCredentials(getCredentialsRequest10 request) {
            return base.Channel.getCredentials(request);
        }

        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password) {
            getCredentialsRequest10 inValue = new getCredentialsRequest10();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            getCredentialsResponse10 retVal = ((RTAgentServices_1)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }

        public System.Threading.Tasks.Task<getCredentialsResponse10> getCredentialsAsync(getCredentialsRequest10 request) {
            return base.Channel.getCredentialsAsync(request);
        }

        public ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }

        public System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkUpdateResponse10 RTAgentServices_1.checkUpdate(checkUpdateRequest10 request) {
            return base.Channel.checkUpdate(request);
        }

        public ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer) {
            checkUpdateRequest10 inValue = new checkUpdateRequest10();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            checkUpdateResponse10 retVal = ((RTAgentServices_1)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }

        public System.Threading.Tasks.Task<checkUpdateResponse10> checkUpdateAsync(checkUpdateRequest10 request) {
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
        loginResponse10 RTAgentServices_1.login(loginRequest10 request) {
            return base.Channel.login(request);
        }

        public int login(string agentId, string username, string password, ref string token) {
            loginRequest10 inValue = new loginRequest10();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            loginResponse10 retVal = ((RTAgentServices_1)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }

        public System.Threading.Tasks.Task<loginResponse10> loginAsync(loginRequest10 request) {
            return base.Channel.loginAsync(request);
        }

        public int logout(string agentId, string token) {
            return base.Channel.logout(agentId, token);
        }

        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token) {
            return base.Channel.logoutAsync(agentId, token);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        changePasswordResponse10 RTAgentServices_1.changePassword(changePasswordRequest10 request) {
            return base.Channel.changePassword(request);
        }

        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token) {
            changePasswordRequest10 inValue = new changePasswordRequest10();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            changePasswordResponse10 retVal = ((RTAgentServices_1)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }

        public System.Threading.Tasks.Task<changePasswordResponse10> changePasswordAsync(changePasswordRequest10 request) {
            return base.Channel.changePasswordAsync(request);
        }

        public string getCertHashList(string agentId, string secret, string token, CertificateType certLevel) {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }

        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel) {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendReportResponse10 RTAgentServices_1.sendReport(sendReportRequest10 request) {
            return base.Channel.sendReport(request);
        }

        public int sendReport(string clientId, string agentId, string report, ref string response) {
            sendReportRequest10 inValue = new sendReportRequest10();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            sendReportResponse10 retVal = ((RTAgentServices_1)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }

        public System.Threading.Tasks.Task<sendReportResponse10> sendReportAsync(sendReportRequest10 request) {
            return base.Channel.sendReportAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAgentIdResponse10 RTAgentServices_1.getAgentId(getAgentIdRequest10 request) {
            return base.Channel.getAgentId(request);
        }

        public int getAgentId(string clientId, ref string agentId) {
            getAgentIdRequest10 inValue = new getAgentIdRequest10();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            getAgentIdResponse10 retVal = ((RTAgentServices_1)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }

        public System.Threading.Tasks.Task<getAgentIdResponse10> getAgentIdAsync(getAgentIdRequest10 request) {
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

        public System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream> initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream) {
            return base.Channel.initSession(agentId, clientversion, secret, process, commandLine, token, systemDataReport, stream);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream) {
            return base.Channel.initSessionAsync(agentId, clientversion, secret, process, commandLine, token, systemDataReport, stream);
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
        allowUrlResponse6 RTAgentServices_1.allowUrl(allowUrlRequest6 request) {
            return base.Channel.allowUrl(request);
        }

        public ALLOW_URL allowUrl(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, string processName, ref string errorMessage) {
            allowUrlRequest6 inValue = new allowUrlRequest6();
            inValue.agentId = agentId;
            inValue.sessionId = sessionId;
            inValue.currentUrl = currentUrl;
            inValue.postData = postData;
            inValue.authenticatedUrl = authenticatedUrl;
            inValue.containerId = containerId;
            inValue.processName = processName;
            inValue.errorMessage = errorMessage;
            allowUrlResponse6 retVal = ((RTAgentServices_1)(this)).allowUrl(inValue);
            errorMessage = retVal.errorMessage;
            return retVal.allowUrlResult;
        }

        public System.Threading.Tasks.Task<allowUrlResponse6> allowUrlAsync(allowUrlRequest6 request) {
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
        createSAMLAuthRequestResponse4 RTAgentServices_1.createSAMLAuthRequest(createSAMLAuthRequestRequest4 request) {
            return base.Channel.createSAMLAuthRequest(request);
        }

        public int createSAMLAuthRequest(string agentId, string domain, ref string authRequest, ref string authRequestId) {
            createSAMLAuthRequestRequest4 inValue = new createSAMLAuthRequestRequest4();
            inValue.agentId = agentId;
            inValue.domain = domain;
            inValue.authRequest = authRequest;
            inValue.authRequestId = authRequestId;
            createSAMLAuthRequestResponse4 retVal = ((RTAgentServices_1)(this)).createSAMLAuthRequest(inValue);
            authRequest = retVal.authRequest;
            authRequestId = retVal.authRequestId;
            return retVal.createSAMLAuthRequestResult;
        }

        public System.Threading.Tasks.Task<createSAMLAuthRequestResponse4> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest4 request) {
            return base.Channel.createSAMLAuthRequestAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkSAMLAuthRequestResponse4 RTAgentServices_1.checkSAMLAuthRequest(checkSAMLAuthRequestRequest4 request) {
            return base.Channel.checkSAMLAuthRequest(request);
        }

        public int checkSAMLAuthRequest(string agentId, string authRequestId, ref string token, ref string username) {
            checkSAMLAuthRequestRequest4 inValue = new checkSAMLAuthRequestRequest4();
            inValue.agentId = agentId;
            inValue.authRequestId = authRequestId;
            inValue.token = token;
            inValue.username = username;
            checkSAMLAuthRequestResponse4 retVal = ((RTAgentServices_1)(this)).checkSAMLAuthRequest(inValue);
            token = retVal.token;
            username = retVal.username;
            return retVal.checkSAMLAuthRequestResult;
        }

        public System.Threading.Tasks.Task<checkSAMLAuthRequestResponse4> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest4 request) {
            return base.Channel.checkSAMLAuthRequestAsync(request);
        }

        public int heartbeat(string token) {
            return base.Channel.heartbeat(token);
        }

        public System.Threading.Tasks.Task<int> heartbeatAsync(string token) {
            return base.Channel.heartbeatAsync(token);
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class getCredentialsRequest11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string activationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=3)]
        public string password;
        
        public getCredentialsRequest11() {
        }
        
        public getCredentialsRequest11(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentialsResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class getCredentialsResponse11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public bool getCredentialsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string password;
        
        public getCredentialsResponse11() {
        }
        
        public getCredentialsResponse11(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdate", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class checkUpdateRequest11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public byte[] installer;
        
        public checkUpdateRequest11() {
        }
        
        public checkUpdateRequest11(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdateResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class checkUpdateResponse11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public ReturnCode checkUpdateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public byte[] installer;
        
        public checkUpdateResponse11() {
        }
        
        public checkUpdateResponse11(ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class loginRequest11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=3)]
        public string token;
        
        public loginRequest11() {
        }
        
        public loginRequest11(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="loginResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class loginResponse11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public int loginResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string token;
        
        public loginResponse11() {
        }
        
        public loginResponse11(int loginResult, string token) {
            this.loginResult = loginResult;
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePassword", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class changePasswordRequest11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string currentPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string newPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=3)]
        public string token;
        
        public changePasswordRequest11() {
        }
        
        public changePasswordRequest11(string agentId, string currentPassword, string newPassword, string token) {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePasswordResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class changePasswordResponse11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public int changePasswordResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string token;
        
        public changePasswordResponse11() {
        }
        
        public changePasswordResponse11(int changePasswordResult, string token) {
            this.changePasswordResult = changePasswordResult;
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReport", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class sendReportRequest11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string report;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=3)]
        public string response;
        
        public sendReportRequest11() {
        }
        
        public sendReportRequest11(string clientId, string agentId, string report, string response) {
            this.clientId = clientId;
            this.agentId = agentId;
            this.report = report;
            this.response = response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReportResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class sendReportResponse11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public int sendReportResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string response;
        
        public sendReportResponse11() {
        }
        
        public sendReportResponse11(int sendReportResult, string response) {
            this.sendReportResult = sendReportResult;
            this.response = response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentId", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class getAgentIdRequest11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string agentId;
        
        public getAgentIdRequest11() {
        }
        
        public getAgentIdRequest11(string clientId, string agentId) {
            this.clientId = clientId;
            this.agentId = agentId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentIdResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class getAgentIdResponse11 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public int getAgentIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string agentId;
        
        public getAgentIdResponse11() {
        }
        
        public getAgentIdResponse11(int getAgentIdResult, string agentId) {
            this.getAgentIdResult = getAgentIdResult;
            this.agentId = agentId;
        }
    }
}
