namespace RTAgentInterface.RTAgentServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="allowUrl", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class allowUrlRequest7 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string sessionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string currentUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=3)]
        public string postData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=4)]
        public string authenticatedUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=5)]
        public string containerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=6)]
        public string processName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=7)]
        public string authSAMLRequestOrigin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=8)]
        public string errorMessage;
        
        public allowUrlRequest7() {
        }
        
        public allowUrlRequest7(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, string processName, string authSAMLRequestOrigin, string errorMessage) {
            this.agentId = agentId;
            this.sessionId = sessionId;
            this.currentUrl = currentUrl;
            this.postData = postData;
            this.authenticatedUrl = authenticatedUrl;
            this.containerId = containerId;
            this.processName = processName;
            this.authSAMLRequestOrigin = authSAMLRequestOrigin;
            this.errorMessage = errorMessage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="allowUrlResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class allowUrlResponse7 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public RTAgentInterface.RTAgentServices.ALLOW_URL allowUrlResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string errorMessage;
        
        public allowUrlResponse7() {
        }
        
        public allowUrlResponse7(RTAgentInterface.RTAgentServices.ALLOW_URL allowUrlResult, string errorMessage) {
            this.allowUrlResult = allowUrlResult;
            this.errorMessage = errorMessage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class createSAMLAuthRequestRequest5 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string domain;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string authRequest;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=3)]
        public string authRequestId;
        
        public createSAMLAuthRequestRequest5() {
        }
        
        public createSAMLAuthRequestRequest5(string agentId, string domain, string authRequest, string authRequestId) {
            this.agentId = agentId;
            this.domain = domain;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class createSAMLAuthRequestResponse5 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public int createSAMLAuthRequestResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string authRequest;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string authRequestId;
        
        public createSAMLAuthRequestResponse5() {
        }
        
        public createSAMLAuthRequestResponse5(int createSAMLAuthRequestResult, string authRequest, string authRequestId) {
            this.createSAMLAuthRequestResult = createSAMLAuthRequestResult;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class checkSAMLAuthRequestRequest5 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string authRequestId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=3)]
        public string username;
        
        public checkSAMLAuthRequestRequest5() {
        }
        
        public checkSAMLAuthRequestRequest5(string agentId, string authRequestId, string token, string username) {
            this.agentId = agentId;
            this.authRequestId = authRequestId;
            this.token = token;
            this.username = username;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2", IsWrapped=true)]
    public partial class checkSAMLAuthRequestResponse5 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=0)]
        public int checkSAMLAuthRequestResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=1)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2", Order=2)]
        public string username;
        
        public checkSAMLAuthRequestResponse5() {
        }
        
        public checkSAMLAuthRequestResponse5(int checkSAMLAuthRequestResult, string token, string username) {
            this.checkSAMLAuthRequestResult = checkSAMLAuthRequestResult;
            this.token = token;
            this.username = username;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RTAgentServices_2Client : System.ServiceModel.ClientBase<RTAgentServices_2>, RTAgentServices_2 {
        
        public RTAgentServices_2Client() {
        }
        
        public RTAgentServices_2Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RTAgentServices_2Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices_2Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices_2Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.getCredentialsResponse11 RTAgentInterface.RTAgentServices.RTAgentServices_2.getCredentials(RTAgentInterface.RTAgentServices.getCredentialsRequest11 request) {
            return base.Channel.getCredentials(request);
        }
        
        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password) {
            RTAgentInterface.RTAgentServices.getCredentialsRequest11 inValue = new RTAgentInterface.RTAgentServices.getCredentialsRequest11();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            RTAgentInterface.RTAgentServices.getCredentialsResponse11 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices_2)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getCredentialsResponse11> getCredentialsAsync(RTAgentInterface.RTAgentServices.getCredentialsRequest11 request) {
            return base.Channel.getCredentialsAsync(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.checkUpdateResponse11 RTAgentInterface.RTAgentServices.RTAgentServices_2.checkUpdate(RTAgentInterface.RTAgentServices.checkUpdateRequest11 request) {
            return base.Channel.checkUpdate(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer) {
            RTAgentInterface.RTAgentServices.checkUpdateRequest11 inValue = new RTAgentInterface.RTAgentServices.checkUpdateRequest11();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            RTAgentInterface.RTAgentServices.checkUpdateResponse11 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices_2)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkUpdateResponse11> checkUpdateAsync(RTAgentInterface.RTAgentServices.checkUpdateRequest11 request) {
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

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.loginResponse11 RTAgentInterface.RTAgentServices.RTAgentServices_2.login(RTAgentInterface.RTAgentServices.loginRequest11 request) {
            return base.Channel.login(request);
        }
        
        public int login(string agentId, string username, string password, ref string token) {
            RTAgentInterface.RTAgentServices.loginRequest11 inValue = new RTAgentInterface.RTAgentServices.loginRequest11();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.loginResponse11 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices_2)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.loginResponse11> loginAsync(RTAgentInterface.RTAgentServices.loginRequest11 request) {
            return base.Channel.loginAsync(request);
        }
        
        public int logout(string agentId, string token) {
            return base.Channel.logout(agentId, token);
        }
        
        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token) {
            return base.Channel.logoutAsync(agentId, token);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.changePasswordResponse11 RTAgentInterface.RTAgentServices.RTAgentServices_2.changePassword(RTAgentInterface.RTAgentServices.changePasswordRequest11 request) {
            return base.Channel.changePassword(request);
        }
        
        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token) {
            RTAgentInterface.RTAgentServices.changePasswordRequest11 inValue = new RTAgentInterface.RTAgentServices.changePasswordRequest11();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.changePasswordResponse11 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices_2)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.changePasswordResponse11> changePasswordAsync(RTAgentInterface.RTAgentServices.changePasswordRequest11 request) {
            return base.Channel.changePasswordAsync(request);
        }
        
        public string getCertHashList(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }
        
        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.sendReportResponse11 RTAgentInterface.RTAgentServices.RTAgentServices_2.sendReport(RTAgentInterface.RTAgentServices.sendReportRequest11 request) {
            return base.Channel.sendReport(request);
        }
        
        public int sendReport(string clientId, string agentId, string report, ref string response) {
            RTAgentInterface.RTAgentServices.sendReportRequest11 inValue = new RTAgentInterface.RTAgentServices.sendReportRequest11();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            RTAgentInterface.RTAgentServices.sendReportResponse11 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices_2)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.sendReportResponse11> sendReportAsync(RTAgentInterface.RTAgentServices.sendReportRequest11 request) {
            return base.Channel.sendReportAsync(request);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.getAgentIdResponse11 RTAgentInterface.RTAgentServices.RTAgentServices_2.getAgentId(RTAgentInterface.RTAgentServices.getAgentIdRequest11 request) {
            return base.Channel.getAgentId(request);
        }
        
        public int getAgentId(string clientId, ref string agentId) {
            RTAgentInterface.RTAgentServices.getAgentIdRequest11 inValue = new RTAgentInterface.RTAgentServices.getAgentIdRequest11();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            RTAgentInterface.RTAgentServices.getAgentIdResponse11 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices_2)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getAgentIdResponse11> getAgentIdAsync(RTAgentInterface.RTAgentServices.getAgentIdRequest11 request) {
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

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.allowUrlResponse7 RTAgentInterface.RTAgentServices.RTAgentServices_2.allowUrl(RTAgentInterface.RTAgentServices.allowUrlRequest7 request) {
            return base.Channel.allowUrl(request);
        }
        
        public RTAgentInterface.RTAgentServices.ALLOW_URL allowUrl(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, string processName, string authSAMLRequestOrigin, ref string errorMessage) {
            RTAgentInterface.RTAgentServices.allowUrlRequest7 inValue = new RTAgentInterface.RTAgentServices.allowUrlRequest7();
            inValue.agentId = agentId;
            inValue.sessionId = sessionId;
            inValue.currentUrl = currentUrl;
            inValue.postData = postData;
            inValue.authenticatedUrl = authenticatedUrl;
            inValue.containerId = containerId;
            inValue.processName = processName;
            inValue.authSAMLRequestOrigin = authSAMLRequestOrigin;
            inValue.errorMessage = errorMessage;
            RTAgentInterface.RTAgentServices.allowUrlResponse7 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices_2)(this)).allowUrl(inValue);
            errorMessage = retVal.errorMessage;
            return retVal.allowUrlResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.allowUrlResponse7> allowUrlAsync(RTAgentInterface.RTAgentServices.allowUrlRequest7 request) {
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

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse5 RTAgentInterface.RTAgentServices.RTAgentServices_2.createSAMLAuthRequest(RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest5 request) {
            return base.Channel.createSAMLAuthRequest(request);
        }
        
        public int createSAMLAuthRequest(string agentId, string domain, ref string authRequest, ref string authRequestId) {
            RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest5 inValue = new RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest5();
            inValue.agentId = agentId;
            inValue.domain = domain;
            inValue.authRequest = authRequest;
            inValue.authRequestId = authRequestId;
            RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse5 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices_2)(this)).createSAMLAuthRequest(inValue);
            authRequest = retVal.authRequest;
            authRequestId = retVal.authRequestId;
            return retVal.createSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse5> createSAMLAuthRequestAsync(RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest5 request) {
            return base.Channel.createSAMLAuthRequestAsync(request);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse5 RTAgentInterface.RTAgentServices.RTAgentServices_2.checkSAMLAuthRequest(RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest5 request) {
            return base.Channel.checkSAMLAuthRequest(request);
        }
        
        public int checkSAMLAuthRequest(string agentId, string authRequestId, ref string token, ref string username) {
            RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest5 inValue = new RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest5();
            inValue.agentId = agentId;
            inValue.authRequestId = authRequestId;
            inValue.token = token;
            inValue.username = username;
            RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse5 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices_2)(this)).checkSAMLAuthRequest(inValue);
            token = retVal.token;
            username = retVal.username;
            return retVal.checkSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse5> checkSAMLAuthRequestAsync(RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest5 request) {
            return base.Channel.checkSAMLAuthRequestAsync(request);
        }

        public int heartbeat(string token) {
            return base.Channel.heartbeat(token);
        }
        
        public System.Threading.Tasks.Task<int> heartbeatAsync(string token) {
            return base.Channel.heartbeatAsync(token);
        }
    }
}
