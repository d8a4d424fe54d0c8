namespace RTAgentInterface.RTAgentServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RTAgentServices_0Client : System.ServiceModel.ClientBase<RTAgentServices_0>, RTAgentServices_0 {
        
        public RTAgentServices_0Client() {
        }
        
        public RTAgentServices_0Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RTAgentServices_0Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices_0Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices_0Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        getCredentialsResponse9 RTAgentServices_0.getCredentials(getCredentialsRequest9 request) {
            return base.Channel.getCredentials(request);
        }
        
        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password) {
            getCredentialsRequest9 inValue = new getCredentialsRequest9();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            getCredentialsResponse9 retVal = ((RTAgentServices_0)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }
        
        public System.Threading.Tasks.Task<getCredentialsResponse9> getCredentialsAsync(getCredentialsRequest9 request) {
            return base.Channel.getCredentialsAsync(request);
        }
        
        public ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }
        
        public System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkUpdateResponse9 RTAgentServices_0.checkUpdate(checkUpdateRequest9 request) {
            return base.Channel.checkUpdate(request);
        }
        
        public ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer) {
            checkUpdateRequest9 inValue = new checkUpdateRequest9();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            checkUpdateResponse9 retVal = ((RTAgentServices_0)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }
        
        public System.Threading.Tasks.Task<checkUpdateResponse9> checkUpdateAsync(checkUpdateRequest9 request) {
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
        loginResponse9 RTAgentServices_0.login(loginRequest9 request) {
            return base.Channel.login(request);
        }
        
        public int login(string agentId, string username, string password, ref string token) {
            loginRequest9 inValue = new loginRequest9();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            loginResponse9 retVal = ((RTAgentServices_0)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }
        
        public System.Threading.Tasks.Task<loginResponse9> loginAsync(loginRequest9 request) {
            return base.Channel.loginAsync(request);
        }
        
        public int logout(string agentId, string token) {
            return base.Channel.logout(agentId, token);
        }
        
        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token) {
            return base.Channel.logoutAsync(agentId, token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        changePasswordResponse9 RTAgentServices_0.changePassword(changePasswordRequest9 request) {
            return base.Channel.changePassword(request);
        }
        
        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token) {
            changePasswordRequest9 inValue = new changePasswordRequest9();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            changePasswordResponse9 retVal = ((RTAgentServices_0)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }
        
        public System.Threading.Tasks.Task<changePasswordResponse9> changePasswordAsync(changePasswordRequest9 request) {
            return base.Channel.changePasswordAsync(request);
        }
        
        public string getCertHashList(string agentId, string secret, string token, CertificateType certLevel) {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }
        
        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel) {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendReportResponse9 RTAgentServices_0.sendReport(sendReportRequest9 request) {
            return base.Channel.sendReport(request);
        }
        
        public int sendReport(string clientId, string agentId, string report, ref string response) {
            sendReportRequest9 inValue = new sendReportRequest9();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            sendReportResponse9 retVal = ((RTAgentServices_0)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }
        
        public System.Threading.Tasks.Task<sendReportResponse9> sendReportAsync(sendReportRequest9 request) {
            return base.Channel.sendReportAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAgentIdResponse9 RTAgentServices_0.getAgentId(getAgentIdRequest9 request) {
            return base.Channel.getAgentId(request);
        }
        
        public int getAgentId(string clientId, ref string agentId) {
            getAgentIdRequest9 inValue = new getAgentIdRequest9();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            getAgentIdResponse9 retVal = ((RTAgentServices_0)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }
        
        public System.Threading.Tasks.Task<getAgentIdResponse9> getAgentIdAsync(getAgentIdRequest9 request) {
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
        allowUrlResponse5 RTAgentServices_0.allowUrl(allowUrlRequest5 request) {
            return base.Channel.allowUrl(request);
        }
        
        public ALLOW_URL allowUrl(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, string processName, ref string errorMessage) {
            allowUrlRequest5 inValue = new allowUrlRequest5();
            inValue.agentId = agentId;
            inValue.sessionId = sessionId;
            inValue.currentUrl = currentUrl;
            inValue.postData = postData;
            inValue.authenticatedUrl = authenticatedUrl;
            inValue.containerId = containerId;
            inValue.processName = processName;
            inValue.errorMessage = errorMessage;
            allowUrlResponse5 retVal = ((RTAgentServices_0)(this)).allowUrl(inValue);
            errorMessage = retVal.errorMessage;
            return retVal.allowUrlResult;
        }
        
        public System.Threading.Tasks.Task<allowUrlResponse5> allowUrlAsync(allowUrlRequest5 request) {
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
        createSAMLAuthRequestResponse3 RTAgentServices_0.createSAMLAuthRequest(createSAMLAuthRequestRequest3 request) {
            return base.Channel.createSAMLAuthRequest(request);
        }
        
        public int createSAMLAuthRequest(string agentId, string domain, ref string authRequest, ref string authRequestId) {
            createSAMLAuthRequestRequest3 inValue = new createSAMLAuthRequestRequest3();
            inValue.agentId = agentId;
            inValue.domain = domain;
            inValue.authRequest = authRequest;
            inValue.authRequestId = authRequestId;
            createSAMLAuthRequestResponse3 retVal = ((RTAgentServices_0)(this)).createSAMLAuthRequest(inValue);
            authRequest = retVal.authRequest;
            authRequestId = retVal.authRequestId;
            return retVal.createSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<createSAMLAuthRequestResponse3> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest3 request) {
            return base.Channel.createSAMLAuthRequestAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkSAMLAuthRequestResponse3 RTAgentServices_0.checkSAMLAuthRequest(checkSAMLAuthRequestRequest3 request) {
            return base.Channel.checkSAMLAuthRequest(request);
        }
        
        public int checkSAMLAuthRequest(string agentId, string authRequestId, ref string token) {
            checkSAMLAuthRequestRequest3 inValue = new checkSAMLAuthRequestRequest3();
            inValue.agentId = agentId;
            inValue.authRequestId = authRequestId;
            inValue.token = token;
            checkSAMLAuthRequestResponse3 retVal = ((RTAgentServices_0)(this)).checkSAMLAuthRequest(inValue);
            token = retVal.token;
            return retVal.checkSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<checkSAMLAuthRequestResponse3> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest3 request) {
            return base.Channel.checkSAMLAuthRequestAsync(request);
        }
        
        public int heartbeat(string token) {
            return base.Channel.heartbeat(token);
        }
        
        public System.Threading.Tasks.Task<int> heartbeatAsync(string token) {
            return base.Channel.heartbeatAsync(token);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class getCredentialsRequest10 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public string agentId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string activationCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string username;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=3)]
        public string password;
        
        /// <remarks/>
        public getCredentialsRequest10() {
        }
        
        /// <remarks/>
        public getCredentialsRequest10(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentialsResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class getCredentialsResponse10 
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public bool getCredentialsResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string username;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string password;
        
        /// <remarks/>
        public getCredentialsResponse10() {
        }
        
        /// <remarks/>
        public getCredentialsResponse10(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdate", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class checkUpdateRequest10 
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public string agentId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string clientId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public byte[] installer;
        
        /// <remarks/>
        public checkUpdateRequest10() {
        }
        
        /// <remarks/>
        public checkUpdateRequest10(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdateResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class checkUpdateResponse10 
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public ReturnCode checkUpdateResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public byte[] installer;
        
        /// <remarks/>
        public checkUpdateResponse10() {
        }
        
        /// <remarks/>
        public checkUpdateResponse10(ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class loginRequest10 
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public string agentId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string username;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string password;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=3)]
        public string token;
        
        /// <remarks/>
        public loginRequest10() {
        }
        
        /// <remarks/>
        public loginRequest10(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="loginResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class loginResponse10 {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public int loginResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string token;
        
        /// <remarks/>
        public loginResponse10() {
        }
        
        /// <remarks/>
        public loginResponse10(int loginResult, string token) {
            this.loginResult = loginResult;
            this.token = token;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePassword", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class changePasswordRequest10 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string currentPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string newPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=3)]
        public string token;
        
        /// <remarks/>
        public changePasswordRequest10() {
        }
        
        /// <remarks/>
        public changePasswordRequest10(string agentId, string currentPassword, string newPassword, string token) {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePasswordResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class changePasswordResponse10 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public int changePasswordResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string token;
        
        /// <remarks/>
        public changePasswordResponse10() {
        }
        
        /// <remarks/>
        public changePasswordResponse10(int changePasswordResult, string token) {
            this.changePasswordResult = changePasswordResult;
            this.token = token;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReport", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class sendReportRequest10 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public string clientId;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string agentId;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string report;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=3)]
        public string response;
        
        /// <remarks/>
        public sendReportRequest10() {
        }
        
        /// <remarks/>
        public sendReportRequest10(string clientId, string agentId, string report, string response) {
            this.clientId = clientId;
            this.agentId = agentId;
            this.report = report;
            this.response = response;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReportResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class sendReportResponse10 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public int sendReportResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string response;
        
        /// <remarks/>
        public sendReportResponse10() {
        }
        
        /// <remarks/>
        public sendReportResponse10(int sendReportResult, string response) {
            this.sendReportResult = sendReportResult;
            this.response = response;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentId", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class getAgentIdRequest10 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public string clientId;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string agentId;
        
        /// <remarks/>
        public getAgentIdRequest10() {
        }
        
        /// <remarks/>
        public getAgentIdRequest10(string clientId, string agentId) {
            this.clientId = clientId;
            this.agentId = agentId;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentIdResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class getAgentIdResponse10 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public int getAgentIdResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string agentId;
        
        /// <remarks/>
        public getAgentIdResponse10() {
        }
        
        /// <remarks/>
        public getAgentIdResponse10(int getAgentIdResult, string agentId) {
            this.getAgentIdResult = getAgentIdResult;
            this.agentId = agentId;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="allowUrl", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class allowUrlRequest6
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string sessionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string currentUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=3)]
        public string postData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=4)]
        public string authenticatedUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=5)]
        public string containerId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=6)]
        public string processName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=7)]
        public string errorMessage;
        
        /// <remarks/>
        public allowUrlRequest6() {
        }
        
        /// <remarks/>
        public allowUrlRequest6(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, string processName, string errorMessage) {
            this.agentId = agentId;
            this.sessionId = sessionId;
            this.currentUrl = currentUrl;
            this.postData = postData;
            this.authenticatedUrl = authenticatedUrl;
            this.containerId = containerId;
            this.processName = processName;
            this.errorMessage = errorMessage;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="allowUrlResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class allowUrlResponse6 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public ALLOW_URL allowUrlResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string errorMessage;
        
        /// <remarks/>
        public allowUrlResponse6() {
        }
        
        /// <remarks/>
        public allowUrlResponse6(ALLOW_URL allowUrlResult, string errorMessage) {
            this.allowUrlResult = allowUrlResult;
            this.errorMessage = errorMessage;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:1", IsWrapped=true)]
    public class createSAMLAuthRequestRequest4 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=0)]
        public string agentId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=1)]
        public string domain;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=2)]
        public string authRequest;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:1", Order=3)]
        public string authRequestId;
        
        /// <remarks/>
        public createSAMLAuthRequestRequest4() {
        }
        
        /// <remarks/>
        public createSAMLAuthRequestRequest4(string agentId, string domain, string authRequest, string authRequestId) {
            this.agentId = agentId;
            this.domain = domain;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }
}
