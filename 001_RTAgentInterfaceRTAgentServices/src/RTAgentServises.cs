namespace RTAgentInterface.RTAgentServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RTAgentServicesClient : System.ServiceModel.ClientBase<RTAgentInterface.RTAgentServices.RTAgentServices>, RTAgentInterface.RTAgentServices.RTAgentServices {
        public RTAgentServicesClient() {
        }
        
        public RTAgentServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RTAgentServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

		public int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token)
		{
			return base.Channel.changeCertificatePIN(agentId, certificateIdstr, oldPIN, newPIN, token);
		}
		
		public System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token)
		{
			return base.Channel.changeCertificatePINAsync(agentId, certificateIdstr, oldPIN, newPIN, token);
		}
		
		public int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId)
		{
			return base.Channel.verifyLocalUserUnipersonalPolicy(isNewUser, policyId, userFullName, userPassword, certificatePin, userEmail, token, templateId);
		}
		
		public System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId)
		{
			return base.Channel.verifyLocalUserUnipersonalPolicyAsync(isNewUser, policyId, userFullName, userPassword, certificatePin, userEmail, token, templateId);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.getCredentialsResponse RTAgentInterface.RTAgentServices.RTAgentServices.getCredentials(RTAgentInterface.RTAgentServices.getCredentialsRequest request) {
            return base.Channel.getCredentials(request);
        }
        
        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password) {
            RTAgentInterface.RTAgentServices.getCredentialsRequest inValue = new RTAgentInterface.RTAgentServices.getCredentialsRequest();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            RTAgentInterface.RTAgentServices.getCredentialsResponse retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getCredentialsResponse> getCredentialsAsync(RTAgentInterface.RTAgentServices.getCredentialsRequest request) {
            return base.Channel.getCredentialsAsync(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.checkUpdateResponse RTAgentInterface.RTAgentServices.RTAgentServices.checkUpdate(RTAgentInterface.RTAgentServices.checkUpdateRequest request) {
            return base.Channel.checkUpdate(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer) {
            RTAgentInterface.RTAgentServices.checkUpdateRequest inValue = new RTAgentInterface.RTAgentServices.checkUpdateRequest();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            RTAgentInterface.RTAgentServices.checkUpdateResponse retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkUpdateResponse> checkUpdateAsync(RTAgentInterface.RTAgentServices.checkUpdateRequest request) {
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
        RTAgentInterface.RTAgentServices.loginResponse RTAgentInterface.RTAgentServices.RTAgentServices.login(RTAgentInterface.RTAgentServices.loginRequest request) {
            return base.Channel.login(request);
        }
        
        public int login(string agentId, string username, string password, ref string token) {
            RTAgentInterface.RTAgentServices.loginRequest inValue = new RTAgentInterface.RTAgentServices.loginRequest();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.loginResponse retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.loginResponse> loginAsync(RTAgentInterface.RTAgentServices.loginRequest request) {
            return base.Channel.loginAsync(request);
        }
        
        public int logout(string agentId, string token) {
            return base.Channel.logout(agentId, token);
        }
        
        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token) {
            return base.Channel.logoutAsync(agentId, token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.changePasswordResponse RTAgentInterface.RTAgentServices.RTAgentServices.changePassword(RTAgentInterface.RTAgentServices.changePasswordRequest request) {
            return base.Channel.changePassword(request);
        }
        
        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token) {
            RTAgentInterface.RTAgentServices.changePasswordRequest inValue = new RTAgentInterface.RTAgentServices.changePasswordRequest();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.changePasswordResponse retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.changePasswordResponse> changePasswordAsync(RTAgentInterface.RTAgentServices.changePasswordRequest request) {
            return base.Channel.changePasswordAsync(request);
        }
        
        public string getCertHashList(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }
        
        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.sendReportResponse RTAgentInterface.RTAgentServices.RTAgentServices.sendReport(RTAgentInterface.RTAgentServices.sendReportRequest request) {
            return base.Channel.sendReport(request);
        }
        
        public int sendReport(string clientId, string agentId, string report, ref string response) {
            RTAgentInterface.RTAgentServices.sendReportRequest inValue = new RTAgentInterface.RTAgentServices.sendReportRequest();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            RTAgentInterface.RTAgentServices.sendReportResponse retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.sendReportResponse> sendReportAsync(RTAgentInterface.RTAgentServices.sendReportRequest request) {
            return base.Channel.sendReportAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.getAgentIdResponse RTAgentInterface.RTAgentServices.RTAgentServices.getAgentId(RTAgentInterface.RTAgentServices.getAgentIdRequest request) {
            return base.Channel.getAgentId(request);
        }
        
        public int getAgentId(string clientId, ref string agentId) {
            RTAgentInterface.RTAgentServices.getAgentIdRequest inValue = new RTAgentInterface.RTAgentServices.getAgentIdRequest();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            RTAgentInterface.RTAgentServices.getAgentIdResponse retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getAgentIdResponse> getAgentIdAsync(RTAgentInterface.RTAgentServices.getAgentIdRequest request) {
            return base.Channel.getAgentIdAsync(request);
        }
        
        public string getPublicCertificate(string agentId, string hash, string secret, string token) {
            return base.Channel.getPublicCertificate(agentId, hash, secret, token);
        }
        
        public System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token) {
            return base.Channel.getPublicCertificateAsync(agentId, hash, secret, token);
        }

        public string[] getActiveApps(string secret, string token)
        {
            return base.Channel.getActiveApps(secret, token);
        }

        public System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token)
        {
            return base.Channel.getActiveAppsAsync(secret, token);
        }

        public string getPersonalToken(string secret, string token)
        {
            return base.Channel.getPersonalToken(secret, token);
        }

        public System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token)
        {
            return base.Channel.getPersonalTokenAsync(secret, token);
        }

        public string initSession(string agentId, string clientversion, string secret, string process, string token)
        {
            return base.Channel.initSession(agentId, clientversion, secret, process, token);
        }

		public System.Threading.Tasks.Task<string> initSessionAsync(string agentId, string clientversion, string secret, string process, string token)
		{
            return base.Channel.initSessionAsync(agentId, clientversion, secret, process, token);
        }

        public string auditAction(string info, string id_cert, string url, string ticket)
		{
            return base.Channel.auditAction(info, id_cert, url, ticket);
        }

        public System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket)
        {
            return base.Channel.auditActionAsync(info, id_cert, url, ticket);
        }

        public string allowSessionCache(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId)
        {
            return base.Channel.allowSessionCache(agentId, sessionId, currentUrl, authenticatedUrl, containerId);
        }

        public System.Threading.Tasks.Task<string> allowSessionCacheAsync(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId)
        {
            return base.Channel.allowSessionCacheAsync(agentId, sessionId, currentUrl, authenticatedUrl, containerId);
        }

        public string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall)
        {
            return base.Channel.pkcs11Proxy(agentId, sessionId, pkcs11ProxyFunctionCall);
        }

        public System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall)
        {
            return base.Channel.pkcs11ProxyAsync(agentId, sessionId, pkcs11ProxyFunctionCall);
        }
        
        public string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall)
        {
            return base.Channel.lunaProxy(agentId, sessionId, lunaProxyFunctionCall);
        }

        public System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall)
        {
            return base.Channel.lunaProxyAsync(agentId, sessionId, lunaProxyFunctionCall);
        }

        public string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall)
        {
            return base.Channel.cspProxy(agentId, sessionId, cspProxyFunctionCall);
        }

        public System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall)
        {
            return base.Channel.cspProxyAsync(agentId, sessionId, cspProxyFunctionCall);
        }

        public bool checkPIN(string sessionId, string certificateHandle, string pin)
        {
            return base.Channel.checkPIN(sessionId, certificateHandle, pin);
        }

        public System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin)
        {
            return base.Channel.checkPINAsync(sessionId, certificateHandle, pin);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class getCredentialsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string activationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=2)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=3)]
        public string password;
        
        public getCredentialsRequest1() {
        }
        
        public getCredentialsRequest1(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentialsResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class getCredentialsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public bool getCredentialsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=2)]
        public string password;
        
        public getCredentialsResponse1() {
        }
        
        public getCredentialsResponse1(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdate", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class checkUpdateRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=2)]
        public byte[] installer;
        
        public checkUpdateRequest1() {
        }
        
        public checkUpdateRequest1(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdateResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class checkUpdateResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public byte[] installer;
        
        public checkUpdateResponse1() {
        }
        
        public checkUpdateResponse1(RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class loginRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=2)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=3)]
        public string token;
        
        public loginRequest1() {
        }
        
        public loginRequest1(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="loginResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class loginResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public int loginResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string token;
        
        public loginResponse1() {
        }
        
        public loginResponse1(int loginResult, string token) {
            this.loginResult = loginResult;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePassword", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class changePasswordRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string currentPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=2)]
        public string newPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=3)]
        public string token;
        
        public changePasswordRequest1() {
        }
        
        public changePasswordRequest1(string agentId, string currentPassword, string newPassword, string token) {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePasswordResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class changePasswordResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public int changePasswordResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string token;
        
        public changePasswordResponse1() {
        }
        
        public changePasswordResponse1(int changePasswordResult, string token) {
            this.changePasswordResult = changePasswordResult;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReport", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class sendReportRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=2)]
        public string report;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=3)]
        public string response;
        
        public sendReportRequest1() {
        }
        
        public sendReportRequest1(string clientId, string agentId, string report, string response) {
            this.clientId = clientId;
            this.agentId = agentId;
            this.report = report;
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReportResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class sendReportResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public int sendReportResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string response;
        
        public sendReportResponse1() {
        }
        
        public sendReportResponse1(int sendReportResult, string response) {
            this.sendReportResult = sendReportResult;
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentId", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class getAgentIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string agentId;
        
        public getAgentIdRequest1() {
        }
        
        public getAgentIdRequest1(string clientId, string agentId) {
            this.clientId = clientId;
            this.agentId = agentId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentIdResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped=true)]
    public class getAgentIdResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=0)]
        public int getAgentIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_11_1", Order=1)]
        public string agentId;
        
        public getAgentIdResponse1() {
        }
        
        public getAgentIdResponse1(int getAgentIdResult, string agentId) {
            this.getAgentIdResult = getAgentIdResult;
            this.agentId = agentId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "initSession", WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped = true)]
    public class initSessionRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_11_1", Order = 0)]
        public string agentId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_11_1", Order = 1)]
        public string clientversion;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_11_1", Order = 2)]
        public string secret;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_11_1", Order = 3)]
        public string process;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_11_1", Order = 4)]
        public string token;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_11_1", Order = 5)]
        public string certificatesHash;

        public initSessionRequest()
        {
        }

        public initSessionRequest(string agentId, string clientversion, string secret, string process, string token, string certificatesHash)
        {
            this.agentId = agentId;
            this.clientversion = clientversion;
            this.secret = secret;
            this.process = process;
            this.token = token;
            this.certificatesHash = certificatesHash;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "initSessionResponse", WrapperNamespace = "urn:dorteto:ellaren:agent:ws:2_11_1", IsWrapped = true)]
    public class initSessionResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_11_1", Order = 0)]
        public string initSessionResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:dorteto:ellaren:agent:ws:2_11_1", Order = 1)]
        public string certificatesHash;

        public initSessionResponse()
        {
        }

        public initSessionResponse(string initSessionResult, string certificatesHash)
        {
            this.initSessionResult = initSessionResult;
            this.certificatesHash = certificatesHash;
        }
    }
}
