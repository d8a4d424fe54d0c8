namespace RTAgentInterface.RTAgentServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReportResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class sendReportResponse7 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public int sendReportResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string response;
        
        public sendReportResponse7() {
        }
        
        public sendReportResponse7(int sendReportResult, string response) {
            this.sendReportResult = sendReportResult;
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentId", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class getAgentIdRequest7 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string agentId;
        
        public getAgentIdRequest7() {
        }
        
        public getAgentIdRequest7(string clientId, string agentId) {
            this.clientId = clientId;
            this.agentId = agentId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentIdResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class getAgentIdResponse7 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public int getAgentIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string agentId;
        
        public getAgentIdResponse7() {
        }
        
        public getAgentIdResponse7(int getAgentIdResult, string agentId) {
            this.getAgentIdResult = getAgentIdResult;
            this.agentId = agentId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="allowUrl", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class allowUrlRequest3 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string sessionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public string currentUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=3)]
        public string postData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=4)]
        public string authenticatedUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=5)]
        public string containerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=6)]
        public string errorMessage;
        
        public allowUrlRequest3() {
        }
        
        public allowUrlRequest3(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, string errorMessage) {
            this.agentId = agentId;
            this.sessionId = sessionId;
            this.currentUrl = currentUrl;
            this.postData = postData;
            this.authenticatedUrl = authenticatedUrl;
            this.containerId = containerId;
            this.errorMessage = errorMessage;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="allowUrlResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class allowUrlResponse3 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public RTAgentInterface.RTAgentServices.ALLOW_URL allowUrlResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string errorMessage;
        
        public allowUrlResponse3() {
        }
        
        public allowUrlResponse3(RTAgentInterface.RTAgentServices.ALLOW_URL allowUrlResult, string errorMessage) {
            this.allowUrlResult = allowUrlResult;
            this.errorMessage = errorMessage;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class createSAMLAuthRequestRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string domain;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public string authRequest;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=3)]
        public string authRequestId;
        
        public createSAMLAuthRequestRequest1() {
        }
        
        public createSAMLAuthRequestRequest1(string agentId, string domain, string authRequest, string authRequestId) {
            this.agentId = agentId;
            this.domain = domain;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class createSAMLAuthRequestResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public int createSAMLAuthRequestResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string authRequest;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public string authRequestId;
        
        public createSAMLAuthRequestResponse1() {
        }
        
        public createSAMLAuthRequestResponse1(int createSAMLAuthRequestResult, string authRequest, string authRequestId) {
            this.createSAMLAuthRequestResult = createSAMLAuthRequestResult;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class checkSAMLAuthRequestRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string authRequestId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public string token;
        
        public checkSAMLAuthRequestRequest1() {
        }
        
        public checkSAMLAuthRequestRequest1(string agentId, string authRequestId, string token) {
            this.agentId = agentId;
            this.authRequestId = authRequestId;
            this.token = token;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class checkSAMLAuthRequestResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public int checkSAMLAuthRequestResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string token;
        
        public checkSAMLAuthRequestResponse1() {
        }
        
        public checkSAMLAuthRequestResponse1(int checkSAMLAuthRequestResult, string token) {
            this.checkSAMLAuthRequestResult = checkSAMLAuthRequestResult;
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RTAgentServices3_31_9Client : System.ServiceModel.ClientBase<RTAgentInterface.RTAgentServices.RTAgentServices3_31_9>, RTAgentInterface.RTAgentServices.RTAgentServices3_31_9 {
        
        public RTAgentServices3_31_9Client() {
        }
        
        public RTAgentServices3_31_9Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RTAgentServices3_31_9Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices3_31_9Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices3_31_9Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        getCredentialsResponse7 RTAgentInterface.RTAgentServices.RTAgentServices3_31_9.getCredentials(getCredentialsRequest7 request) {
            return base.Channel.getCredentials(request);
        }
        
        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password) {
            getCredentialsRequest7 inValue = new getCredentialsRequest7();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            getCredentialsResponse7 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_31_9)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getCredentialsResponse7> getCredentialsAsync(RTAgentInterface.RTAgentServices.getCredentialsRequest7 request) {
            return base.Channel.getCredentialsAsync(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkUpdateResponse7 RTAgentInterface.RTAgentServices.RTAgentServices3_31_9.checkUpdate(checkUpdateRequest7 request) {
            return base.Channel.checkUpdate(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer) {
            checkUpdateRequest7 inValue = new checkUpdateRequest7();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            checkUpdateResponse7 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_31_9)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkUpdateResponse7> checkUpdateAsync(RTAgentInterface.RTAgentServices.checkUpdateRequest7 request) {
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
        RTAgentInterface.RTAgentServices.loginResponse7 RTAgentInterface.RTAgentServices.RTAgentServices3_31_9.login(RTAgentInterface.RTAgentServices.loginRequest7 request) {
            return base.Channel.login(request);
        }
        
        public int login(string agentId, string username, string password, ref string token) {
            loginRequest7 inValue = new loginRequest7();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            loginResponse7 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_31_9)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.loginResponse7> loginAsync(RTAgentInterface.RTAgentServices.loginRequest7 request) {
            return base.Channel.loginAsync(request);
        }
        
        public int logout(string agentId, string token) {
            return base.Channel.logout(agentId, token);
        }
        
        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token) {
            return base.Channel.logoutAsync(agentId, token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.changePasswordResponse7 RTAgentInterface.RTAgentServices.RTAgentServices3_31_9.changePassword(RTAgentInterface.RTAgentServices.changePasswordRequest7 request) {
            return base.Channel.changePassword(request);
        }
        
        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token) {
            changePasswordRequest7 inValue = new changePasswordRequest7();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            changePasswordResponse7 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_31_9)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.changePasswordResponse7> changePasswordAsync(RTAgentInterface.RTAgentServices.changePasswordRequest7 request) {
            return base.Channel.changePasswordAsync(request);
        }
        
        public string getCertHashList(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }
        
        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendReportResponse7 RTAgentInterface.RTAgentServices.RTAgentServices3_31_9.sendReport(sendReportRequest7 request) {
            return base.Channel.sendReport(request);
        }
        
        public int sendReport(string clientId, string agentId, string report, ref string response) {
            sendReportRequest7 inValue = new sendReportRequest7();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            sendReportResponse7 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_31_9)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.sendReportResponse7> sendReportAsync(RTAgentInterface.RTAgentServices.sendReportRequest7 request) {
            return base.Channel.sendReportAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAgentIdResponse7 RTAgentInterface.RTAgentServices.RTAgentServices3_31_9.getAgentId(getAgentIdRequest7 request) {
            return base.Channel.getAgentId(request);
        }
        
        public int getAgentId(string clientId, ref string agentId) {
            getAgentIdRequest7 inValue = new getAgentIdRequest7();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            getAgentIdResponse7 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_31_9)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getAgentIdResponse7> getAgentIdAsync(RTAgentInterface.RTAgentServices.getAgentIdRequest7 request) {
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
        RTAgentInterface.RTAgentServices.allowUrlResponse3 RTAgentInterface.RTAgentServices.RTAgentServices3_31_9.allowUrl(RTAgentInterface.RTAgentServices.allowUrlRequest3 request) {
            return base.Channel.allowUrl(request);
        }
        
        public RTAgentInterface.RTAgentServices.ALLOW_URL allowUrl(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, ref string errorMessage) {
            allowUrlRequest3 inValue = new allowUrlRequest3();
            inValue.agentId = agentId;
            inValue.sessionId = sessionId;
            inValue.currentUrl = currentUrl;
            inValue.postData = postData;
            inValue.authenticatedUrl = authenticatedUrl;
            inValue.containerId = containerId;
            inValue.errorMessage = errorMessage;
            allowUrlResponse3 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_31_9)(this)).allowUrl(inValue);
            errorMessage = retVal.errorMessage;
            return retVal.allowUrlResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.allowUrlResponse3> allowUrlAsync(RTAgentInterface.RTAgentServices.allowUrlRequest3 request) {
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
        RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse1 RTAgentInterface.RTAgentServices.RTAgentServices3_31_9.createSAMLAuthRequest(RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest1 request) {
            return base.Channel.createSAMLAuthRequest(request);
        }
        
        public int createSAMLAuthRequest(string agentId, string domain, ref string authRequest, ref string authRequestId) {
            createSAMLAuthRequestRequest1 inValue = new createSAMLAuthRequestRequest1();
            inValue.agentId = agentId;
            inValue.domain = domain;
            inValue.authRequest = authRequest;
            inValue.authRequestId = authRequestId;
            createSAMLAuthRequestResponse1 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_31_9)(this)).createSAMLAuthRequest(inValue);
            authRequest = retVal.authRequest;
            authRequestId = retVal.authRequestId;
            return retVal.createSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse1> createSAMLAuthRequestAsync(RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest1 request) {
            return base.Channel.createSAMLAuthRequestAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse1 RTAgentInterface.RTAgentServices.RTAgentServices3_31_9.checkSAMLAuthRequest(RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest1 request) {
            return base.Channel.checkSAMLAuthRequest(request);
        }
        
        public int checkSAMLAuthRequest(string agentId, string authRequestId, ref string token) {
            checkSAMLAuthRequestRequest1 inValue = new checkSAMLAuthRequestRequest1();
            inValue.agentId = agentId;
            inValue.authRequestId = authRequestId;
            inValue.token = token;
            checkSAMLAuthRequestResponse1 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_31_9)(this)).checkSAMLAuthRequest(inValue);
            token = retVal.token;
            return retVal.checkSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse1> checkSAMLAuthRequestAsync(RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest1 request) {
            return base.Channel.checkSAMLAuthRequestAsync(request);
        }
    }
}

// ------------------------------------------------------------------------------
//  <auto-generated>
//      Este código fue generado por una herramienta.
//
//      Las modificaciones en este archivo pueden causar un comportamiento incorrecto y se perderán si
//      se vuelve a generar el código.
//  </auto-generated>
// ------------------------------------------------------------------------------

namespace RTAgentInterface.RTAgentServices {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class getCredentialsRequest8 {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public string agentId;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string activationCode;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public string username;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=3)]
        public string password;
        
        public getCredentialsRequest8() {
        }
        
        public getCredentialsRequest8(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="getCredentialsResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class getCredentialsResponse8 {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public bool getCredentialsResult;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string username;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public string password;
        
        public getCredentialsResponse8() {
        }
        
        public getCredentialsResponse8(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdate", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class checkUpdateRequest8 {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public string agentId;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string clientId;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public byte[] installer;
        
        public checkUpdateRequest8() {
        }
        
        public checkUpdateRequest8(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdateResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class checkUpdateResponse8 {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public byte[] installer;
        
        public checkUpdateResponse8() {
        }
        
        public checkUpdateResponse8(RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class loginRequest8 {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public string agentId;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string username;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public string password;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=3)]
        public string token;
        
        public loginRequest8() {
        }
        
        public loginRequest8(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }
}
