#pragma warning disable 1591

namespace RTAgentInterface.RTAgentServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RTAgentServices2_90_1Client : System.ServiceModel.ClientBase<RTAgentServices2_90_1>, RTAgentServices2_90_1 {
        public RTAgentServices2_90_1Client() {
        }
        
        public RTAgentServices2_90_1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RTAgentServices2_90_1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices2_90_1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices2_90_1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        RTAgentInterface.RTAgentServices.getCredentialsResponse5 RTAgentInterface.RTAgentServices.RTAgentServices2_90_1.getCredentials(RTAgentInterface.RTAgentServices.getCredentialsRequest5 request) {
            return base.Channel.getCredentials(request);
        }
        
        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password) {
            RTAgentInterface.RTAgentServices.getCredentialsRequest5 inValue = new RTAgentInterface.RTAgentServices.getCredentialsRequest5();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            RTAgentInterface.RTAgentServices.getCredentialsResponse5 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_90_1)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getCredentialsResponse5> getCredentialsAsync(RTAgentInterface.RTAgentServices.getCredentialsRequest5 request) {
            return base.Channel.getCredentialsAsync(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.checkUpdateResponse5 RTAgentInterface.RTAgentServices.RTAgentServices2_90_1.checkUpdate(RTAgentInterface.RTAgentServices.checkUpdateRequest5 request) {
            return base.Channel.checkUpdate(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer) {
            RTAgentInterface.RTAgentServices.checkUpdateRequest5 inValue = new RTAgentInterface.RTAgentServices.checkUpdateRequest5();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            RTAgentInterface.RTAgentServices.checkUpdateResponse5 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_90_1)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkUpdateResponse5> checkUpdateAsync(RTAgentInterface.RTAgentServices.checkUpdateRequest5 request) {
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
        RTAgentInterface.RTAgentServices.loginResponse5 RTAgentInterface.RTAgentServices.RTAgentServices2_90_1.login(RTAgentInterface.RTAgentServices.loginRequest5 request) {
            return base.Channel.login(request);
        }
        
        public int login(string agentId, string username, string password, ref string token) {
            RTAgentInterface.RTAgentServices.loginRequest5 inValue = new RTAgentInterface.RTAgentServices.loginRequest5();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.loginResponse5 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_90_1)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.loginResponse5> loginAsync(RTAgentInterface.RTAgentServices.loginRequest5 request) {
            return base.Channel.loginAsync(request);
        }
        
        public int logout(string agentId, string token) {
            return base.Channel.logout(agentId, token);
        }
        
        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token) {
            return base.Channel.logoutAsync(agentId, token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.changePasswordResponse5 RTAgentInterface.RTAgentServices.RTAgentServices2_90_1.changePassword(RTAgentInterface.RTAgentServices.changePasswordRequest5 request) {
            return base.Channel.changePassword(request);
        }
        
        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token) {
            RTAgentInterface.RTAgentServices.changePasswordRequest5 inValue = new RTAgentInterface.RTAgentServices.changePasswordRequest5();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.changePasswordResponse5 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_90_1)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.changePasswordResponse5> changePasswordAsync(RTAgentInterface.RTAgentServices.changePasswordRequest5 request) {
            return base.Channel.changePasswordAsync(request);
        }
        
        public string getCertHashList(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }
        
        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.sendReportResponse5 RTAgentInterface.RTAgentServices.RTAgentServices2_90_1.sendReport(RTAgentInterface.RTAgentServices.sendReportRequest5 request) {
            return base.Channel.sendReport(request);
        }
        
        public int sendReport(string clientId, string agentId, string report, ref string response) {
            RTAgentInterface.RTAgentServices.sendReportRequest5 inValue = new RTAgentInterface.RTAgentServices.sendReportRequest5();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            RTAgentInterface.RTAgentServices.sendReportResponse5 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_90_1)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.sendReportResponse5> sendReportAsync(RTAgentInterface.RTAgentServices.sendReportRequest5 request) {
            return base.Channel.sendReportAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.getAgentIdResponse5 RTAgentInterface.RTAgentServices.RTAgentServices2_90_1.getAgentId(RTAgentInterface.RTAgentServices.getAgentIdRequest5 request) {
            return base.Channel.getAgentId(request);
        }
        
        public int getAgentId(string clientId, ref string agentId) {
            RTAgentInterface.RTAgentServices.getAgentIdRequest5 inValue = new RTAgentInterface.RTAgentServices.getAgentIdRequest5();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            RTAgentInterface.RTAgentServices.getAgentIdResponse5 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_90_1)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getAgentIdResponse5> getAgentIdAsync(RTAgentInterface.RTAgentServices.getAgentIdRequest5 request) {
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
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.initSessionResponse4 RTAgentInterface.RTAgentServices.RTAgentServices2_90_1.initSession(RTAgentInterface.RTAgentServices.initSessionRequest4 request) {
            return base.Channel.initSession(request);
        }
        
        public string initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, ref string certificatesHash) {
            RTAgentInterface.RTAgentServices.initSessionRequest4 inValue = new RTAgentInterface.RTAgentServices.initSessionRequest4();
            inValue.agentId = agentId;
            inValue.clientversion = clientversion;
            inValue.secret = secret;
            inValue.process = process;
            inValue.commandLine = commandLine;
            inValue.token = token;
            inValue.systemDataReport = systemDataReport;
            inValue.certificatesHash = certificatesHash;
            RTAgentInterface.RTAgentServices.initSessionResponse4 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_90_1)(this)).initSession(inValue);
            certificatesHash = retVal.certificatesHash;
            return retVal.initSessionResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.initSessionResponse4> initSessionAsync(RTAgentInterface.RTAgentServices.initSessionRequest4 request) {
            return base.Channel.initSessionAsync(request);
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
        RTAgentInterface.RTAgentServices.allowUrlResponse1 RTAgentInterface.RTAgentServices.RTAgentServices2_90_1.allowUrl(RTAgentInterface.RTAgentServices.allowUrlRequest1 request) {
            return base.Channel.allowUrl(request);
        }
        
        public RTAgentInterface.RTAgentServices.ALLOW_URL allowUrl(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, ref string errorMessage) {
            RTAgentInterface.RTAgentServices.allowUrlRequest1 inValue = new RTAgentInterface.RTAgentServices.allowUrlRequest1();
            inValue.agentId = agentId;
            inValue.sessionId = sessionId;
            inValue.currentUrl = currentUrl;
            inValue.postData = postData;
            inValue.authenticatedUrl = authenticatedUrl;
            inValue.containerId = containerId;
            inValue.errorMessage = errorMessage;
            RTAgentInterface.RTAgentServices.allowUrlResponse1 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_90_1)(this)).allowUrl(inValue);
            errorMessage = retVal.errorMessage;
            return retVal.allowUrlResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.allowUrlResponse1> allowUrlAsync(RTAgentInterface.RTAgentServices.allowUrlRequest1 request) {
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
    }
}
#pragma warning restore 1591
