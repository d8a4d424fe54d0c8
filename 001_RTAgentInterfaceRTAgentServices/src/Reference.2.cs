namespace RTAgentInterface.RTAgentServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RTAgentServices2_72_2Client : System.ServiceModel.ClientBase<RTAgentServices2_72_2>,
                                               RTAgentServices2_72_2 {
        public RTAgentServices2_72_2Client() {
        }

        public RTAgentServices2_72_2Client(string endpointConfigurationName) : base(endpointConfigurationName) {
        }

        public RTAgentServices2_72_2Client(string endpointConfigurationName, string remoteAddress) : base(
            endpointConfigurationName, remoteAddress) {
        }

        public RTAgentServices2_72_2Client(string endpointConfigurationName,
            System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        public RTAgentServices2_72_2Client(System.ServiceModel.Channels.Binding binding,
            System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        public int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN,
            string token) {
            return base.Channel.changeCertificatePIN(agentId, certificateIdstr, oldPIN, newPIN, token);
        }

        public System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr,
            string oldPIN, string newPIN, string token) {
            return base.Channel.changeCertificatePINAsync(agentId, certificateIdstr, oldPIN, newPIN, token);
        }

        public int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName,
            string userPassword, string certificatePin, string userEmail, string token, int templateId) {
            return base.Channel.verifyLocalUserUnipersonalPolicy(isNewUser, policyId, userFullName, userPassword,
                certificatePin, userEmail, token, templateId);
        }

        public System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId,
            string userFullName, string userPassword, string certificatePin, string userEmail, string token,
            int templateId) {
            return base.Channel.verifyLocalUserUnipersonalPolicyAsync(isNewUser, policyId, userFullName, userPassword,
                certificatePin, userEmail, token, templateId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCredentialsResponse4
            RTAgentServices2_72_2.getCredentials(getCredentialsRequest4 request) {
            return base.Channel.getCredentials(request);
        }

        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password) {
            getCredentialsRequest4 inValue = new getCredentialsRequest4();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            getCredentialsResponse4 retVal = ((RTAgentServices2_72_2)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }

        public System.Threading.Tasks.Task<getCredentialsResponse4>
            getCredentialsAsync(getCredentialsRequest4 request) {
            return base.Channel.getCredentialsAsync(request);
        }

        public ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }

        public System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId,
            string certificate, string certificateHash) {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkUpdateResponse4
            RTAgentServices2_72_2.checkUpdate(checkUpdateRequest4 request) {
            return base.Channel.checkUpdate(request);
        }

        public ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer) {
            checkUpdateRequest4 inValue = new checkUpdateRequest4();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            checkUpdateResponse4 retVal = ((RTAgentServices2_72_2)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }

        public System.Threading.Tasks.Task<checkUpdateResponse4> checkUpdateAsync(checkUpdateRequest4 request) {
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
        loginResponse4
            RTAgentServices2_72_2.login(loginRequest4 request) {
            return base.Channel.login(request);
        }

        public int login(string agentId, string username, string password, ref string token) {
            loginRequest4 inValue = new loginRequest4();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            loginResponse4 retVal = ((RTAgentServices2_72_2)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }

        public System.Threading.Tasks.Task<loginResponse4> loginAsync(loginRequest4 request) {
            return base.Channel.loginAsync(request);
        }

        public int logout(string agentId, string token) {
            return base.Channel.logout(agentId, token);
        }

        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token) {
            return base.Channel.logoutAsync(agentId, token);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        changePasswordResponse4
            RTAgentServices2_72_2.changePassword(changePasswordRequest4 request) {
            return base.Channel.changePassword(request);
        }

        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token) {
            changePasswordRequest4 inValue = new changePasswordRequest4();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            changePasswordResponse4 retVal = ((RTAgentServices2_72_2)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }

        public System.Threading.Tasks.Task<changePasswordResponse4>
            changePasswordAsync(changePasswordRequest4 request) {
            return base.Channel.changePasswordAsync(request);
        }

        public string getCertHashList(string agentId, string secret, string token, CertificateType certLevel) {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }

        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token,
            CertificateType certLevel) {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendReportResponse4
            RTAgentServices2_72_2.sendReport(sendReportRequest4 request) {
            return base.Channel.sendReport(request);
        }

        public int sendReport(string clientId, string agentId, string report, ref string response) {
            sendReportRequest4 inValue = new sendReportRequest4();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            sendReportResponse4 retVal = ((RTAgentServices2_72_2)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }

        public System.Threading.Tasks.Task<sendReportResponse4> sendReportAsync(sendReportRequest4 request) {
            return base.Channel.sendReportAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAgentIdResponse4
            RTAgentServices2_72_2.getAgentId(getAgentIdRequest4 request) {
            return base.Channel.getAgentId(request);
        }

        public int getAgentId(string clientId, ref string agentId) {
            getAgentIdRequest4 inValue = new getAgentIdRequest4();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            getAgentIdResponse4 retVal = ((RTAgentServices2_72_2)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }

        public System.Threading.Tasks.Task<getAgentIdResponse4> getAgentIdAsync(getAgentIdRequest4 request) {
            return base.Channel.getAgentIdAsync(request);
        }

        public string getPublicCertificate(string agentId, string hash, string secret, string token) {
            return base.Channel.getPublicCertificate(agentId, hash, secret, token);
        }

        public System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret,
            string token) {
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

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        initSessionResponse3
            RTAgentServices2_72_2.initSession(initSessionRequest3 request) {
            return base.Channel.initSession(request);
        }

        public string initSession(string agentId, string clientversion, string secret, string process,
            string commandLine, string token, ref string certificatesHash) {
            initSessionRequest3 inValue = new initSessionRequest3();
            inValue.agentId = agentId;
            inValue.clientversion = clientversion;
            inValue.secret = secret;
            inValue.process = process;
            inValue.commandLine = commandLine;
            inValue.token = token;
            inValue.certificatesHash = certificatesHash;
            initSessionResponse3 retVal = ((RTAgentServices2_72_2)(this)).initSession(inValue);
            certificatesHash = retVal.certificatesHash;
            return retVal.initSessionResult;
        }

        public System.Threading.Tasks.Task<initSessionResponse3> initSessionAsync(initSessionRequest3 request) {
            return base.Channel.initSessionAsync(request);
        }

        public string auditAction(string info, string id_cert, string url, string ticket) {
            return base.Channel.auditAction(info, id_cert, url, ticket);
        }

        public System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url,
            string ticket) {
            return base.Channel.auditActionAsync(info, id_cert, url, ticket);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        allowUrlResponse
            RTAgentServices2_72_2.allowUrl(allowUrlRequest request) {
            return base.Channel.allowUrl(request);
        }

        public ALLOW_URL allowUrl(string agentId, string sessionId, string currentUrl, string postData,
            string authenticatedUrl, string containerId, ref string errorMessage) {
            allowUrlRequest inValue = new allowUrlRequest();
            inValue.agentId = agentId;
            inValue.sessionId = sessionId;
            inValue.currentUrl = currentUrl;
            inValue.postData = postData;
            inValue.authenticatedUrl = authenticatedUrl;
            inValue.containerId = containerId;
            inValue.errorMessage = errorMessage;
            allowUrlResponse retVal = ((RTAgentServices2_72_2)(this)).allowUrl(inValue);
            errorMessage = retVal.errorMessage;
            return retVal.allowUrlResult;
        }

        public System.Threading.Tasks.Task<allowUrlResponse> allowUrlAsync(allowUrlRequest request) {
            return base.Channel.allowUrlAsync(request);
        }

        public string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall) {
            return base.Channel.pkcs11Proxy(agentId, sessionId, pkcs11ProxyFunctionCall);
        }

        public System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId,
            string pkcs11ProxyFunctionCall) {
            return base.Channel.pkcs11ProxyAsync(agentId, sessionId, pkcs11ProxyFunctionCall);
        }

        public string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall) {
            return base.Channel.lunaProxy(agentId, sessionId, lunaProxyFunctionCall);
        }

        public System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId,
            string lunaProxyFunctionCall) {
            return base.Channel.lunaProxyAsync(agentId, sessionId, lunaProxyFunctionCall);
        }

        public string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall) {
            return base.Channel.cspProxy(agentId, sessionId, cspProxyFunctionCall);
        }

        public System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId,
            string cspProxyFunctionCall) {
            return base.Channel.cspProxyAsync(agentId, sessionId, cspProxyFunctionCall);
        }

        public bool checkPIN(string sessionId, string certificateHandle, string pin) {
            return base.Channel.checkPIN(sessionId, certificateHandle, pin);
        }

        public System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin) {
            return base.Channel.checkPINAsync(sessionId, certificateHandle, pin);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "getCredentials",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class getCredentialsRequest5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public string agentId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string activationCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 2)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 3)]
        public string password;

        public getCredentialsRequest5() {
        }

        public getCredentialsRequest5(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "getCredentialsResponse",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class getCredentialsResponse5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public bool getCredentialsResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 2)]
        public string password;

        public getCredentialsResponse5() {
        }

        public getCredentialsResponse5(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "checkUpdate",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class checkUpdateRequest5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public string agentId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string clientId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 2)]
        public byte[] installer;

        public checkUpdateRequest5() {
        }

        public checkUpdateRequest5(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "checkUpdateResponse",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class checkUpdateResponse5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public ReturnCode checkUpdateResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public byte[] installer;

        public checkUpdateResponse5() {
        }

        public checkUpdateResponse5(ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "login",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class loginRequest5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public string agentId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 2)]
        public string password;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 3)]
        public string token;

        public loginRequest5() {
        }

        public loginRequest5(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "loginResponse",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class loginResponse5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public int loginResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string token;

        public loginResponse5() {
        }

        public loginResponse5(int loginResult, string token) {
            this.loginResult = loginResult;
            this.token = token;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "changePassword",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class changePasswordRequest5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public string agentId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string currentPassword;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 2)]
        public string newPassword;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 3)]
        public string token;

        public changePasswordRequest5() {
        }

        public changePasswordRequest5(string agentId, string currentPassword, string newPassword, string token) {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "changePasswordResponse",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class changePasswordResponse5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public int changePasswordResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string token;

        public changePasswordResponse5() {
        }

        public changePasswordResponse5(int changePasswordResult, string token) {
            this.changePasswordResult = changePasswordResult;
            this.token = token;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "sendReport",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class sendReportRequest5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public string clientId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string agentId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 2)]
        public string report;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 3)]
        public string response;

        public sendReportRequest5() {
        }

        public sendReportRequest5(string clientId, string agentId, string report, string response) {
            this.clientId = clientId;
            this.agentId = agentId;
            this.report = report;
            this.response = response;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "sendReportResponse",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class sendReportResponse5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public int sendReportResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string response;

        public sendReportResponse5() {
        }

        public sendReportResponse5(int sendReportResult, string response) {
            this.sendReportResult = sendReportResult;
            this.response = response;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "getAgentId",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class getAgentIdRequest5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public string clientId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string agentId;

        public getAgentIdRequest5() {
        }

        public getAgentIdRequest5(string clientId, string agentId) {
            this.clientId = clientId;
            this.agentId = agentId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "getAgentIdResponse",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class getAgentIdResponse5 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public int getAgentIdResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string agentId;

        public getAgentIdResponse5() {
        }

        public getAgentIdResponse5(int getAgentIdResult, string agentId) {
            this.getAgentIdResult = getAgentIdResult;
            this.agentId = agentId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "initSession",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class initSessionRequest4 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public string agentId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string clientversion;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 2)]
        public string secret;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 3)]
        public string process;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 4)]
        public string commandLine;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 5)]
        public string token;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 6)]
        public string systemDataReport;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 7)]
        public string certificatesHash;

        public initSessionRequest4() {
        }

        public initSessionRequest4(string agentId, string clientversion, string secret, string process,
            string commandLine, string token, string systemDataReport, string certificatesHash) {
            this.agentId = agentId;
            this.clientversion = clientversion;
            this.secret = secret;
            this.process = process;
            this.commandLine = commandLine;
            this.token = token;
            this.systemDataReport = systemDataReport;
            this.certificatesHash = certificatesHash;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "initSessionResponse",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class initSessionResponse4 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public string initSessionResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string certificatesHash;

        public initSessionResponse4() {
        }

        public initSessionResponse4(string initSessionResult, string certificatesHash) {
            this.initSessionResult = initSessionResult;
            this.certificatesHash = certificatesHash;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "allowUrl",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class allowUrlRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public string agentId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string sessionId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 2)]
        public string currentUrl;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 3)]
        public string postData;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 4)]
        public string authenticatedUrl;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 5)]
        public string containerId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 6)]
        public string errorMessage;

        public allowUrlRequest1() {
        }

        public allowUrlRequest1(string agentId, string sessionId, string currentUrl, string postData,
            string authenticatedUrl, string containerId, string errorMessage) {
            this.agentId = agentId;
            this.sessionId = sessionId;
            this.currentUrl = currentUrl;
            this.postData = postData;
            this.authenticatedUrl = authenticatedUrl;
            this.containerId = containerId;
            this.errorMessage = errorMessage;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "allowUrlResponse",
        WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_90_1", IsWrapped = true)]
    public class allowUrlResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 0)]
        public ALLOW_URL allowUrlResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_90_1", Order = 1)]
        public string errorMessage;

        public allowUrlResponse1() {
        }

        public allowUrlResponse1(ALLOW_URL allowUrlResult, string errorMessage) {
            this.allowUrlResult = allowUrlResult;
            this.errorMessage = errorMessage;
        }
    }
}
