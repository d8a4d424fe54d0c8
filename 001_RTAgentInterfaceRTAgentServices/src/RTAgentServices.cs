namespace RTAgentInterface.RTAgentServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class getCredentialsRequest2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string activationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=2)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=3)]
        public string password;
        
        public getCredentialsRequest2() {
        }
        
        public getCredentialsRequest2(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentialsResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class getCredentialsResponse2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public bool getCredentialsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=2)]
        public string password;
        
        public getCredentialsResponse2() {
        }
        
        public getCredentialsResponse2(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdate", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class checkUpdateRequest2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=2)]
        public byte[] installer;
        
        public checkUpdateRequest2() {
        }
        
        public checkUpdateRequest2(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdateResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class checkUpdateResponse2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public byte[] installer;
        
        public checkUpdateResponse2() {
        }
        
        public checkUpdateResponse2(RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class loginRequest2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=2)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=3)]
        public string token;
        
        public loginRequest2() {
        }
        
        public loginRequest2(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="loginResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class loginResponse2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public int loginResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string token;
        
        public loginResponse2() {
        }
        
        public loginResponse2(int loginResult, string token) {
            this.loginResult = loginResult;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePassword", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class changePasswordRequest2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string currentPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=2)]
        public string newPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=3)]
        public string token;
        
        public changePasswordRequest2() {
        }
        
        public changePasswordRequest2(string agentId, string currentPassword, string newPassword, string token) {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePasswordResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class changePasswordResponse2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public int changePasswordResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string token;
        
        public changePasswordResponse2() {
        }
        
        public changePasswordResponse2(int changePasswordResult, string token) {
            this.changePasswordResult = changePasswordResult;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReport", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class sendReportRequest2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=2)]
        public string report;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=3)]
        public string response;
        
        public sendReportRequest2() {
        }
        
        public sendReportRequest2(string clientId, string agentId, string report, string response) {
            this.clientId = clientId;
            this.agentId = agentId;
            this.report = report;
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReportResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class sendReportResponse2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public int sendReportResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string response;
        
        public sendReportResponse2() {
        }
        
        public sendReportResponse2(int sendReportResult, string response) {
            this.sendReportResult = sendReportResult;
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentId", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class getAgentIdRequest2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string agentId;
        
        public getAgentIdRequest2() {
        }
        
        public getAgentIdRequest2(string clientId, string agentId) {
            this.clientId = clientId;
            this.agentId = agentId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentIdResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class getAgentIdResponse2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public int getAgentIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string agentId;
        
        public getAgentIdResponse2() {
        }
        
        public getAgentIdResponse2(int getAgentIdResult, string agentId) {
            this.getAgentIdResult = getAgentIdResult;
            this.agentId = agentId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="initSession", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class initSessionRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string clientversion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=2)]
        public string secret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=3)]
        public string process;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=4)]
        public string commandLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=5)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=6)]
        public string certificatesHash;
        
        public initSessionRequest1() {
        }
        
        public initSessionRequest1(string agentId, string clientversion, string secret, string process, string commandLine, string token, string certificatesHash) {
            this.agentId = agentId;
            this.clientversion = clientversion;
            this.secret = secret;
            this.process = process;
            this.commandLine = commandLine;
            this.token = token;
            this.certificatesHash = certificatesHash;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="initSessionResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_22_1", IsWrapped=true)]
    public class initSessionResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=0)]
        public string initSessionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_22_1", Order=1)]
        public string certificatesHash;
        
        public initSessionResponse1() {
        }
        
        public initSessionResponse1(string initSessionResult, string certificatesHash) {
            this.initSessionResult = initSessionResult;
            this.certificatesHash = certificatesHash;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RTAgentServices2_11_1Client : System.ServiceModel.ClientBase<RTAgentServices2_11_1>, RTAgentServices2_11_1 {
        
        public RTAgentServices2_11_1Client() {
        }
        
        public RTAgentServices2_11_1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RTAgentServices2_11_1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices2_11_1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RTAgentServices2_11_1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        RTAgentInterface.RTAgentServices.getCredentialsResponse1 RTAgentInterface.RTAgentServices.RTAgentServices2_11_1.getCredentials(RTAgentInterface.RTAgentServices.getCredentialsRequest1 request) {
            return base.Channel.getCredentials(request);
        }
        
        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password) {
            RTAgentInterface.RTAgentServices.getCredentialsRequest1 inValue = new RTAgentInterface.RTAgentServices.getCredentialsRequest1();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            RTAgentInterface.RTAgentServices.getCredentialsResponse1 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_11_1)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getCredentialsResponse1> getCredentialsAsync(RTAgentInterface.RTAgentServices.getCredentialsRequest1 request) {
            return base.Channel.getCredentialsAsync(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash) {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.checkUpdateResponse1 RTAgentInterface.RTAgentServices.RTAgentServices2_11_1.checkUpdate(RTAgentInterface.RTAgentServices.checkUpdateRequest1 request) {
            return base.Channel.checkUpdate(request);
        }
        
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer) {
            RTAgentInterface.RTAgentServices.checkUpdateRequest1 inValue = new RTAgentInterface.RTAgentServices.checkUpdateRequest1();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            RTAgentInterface.RTAgentServices.checkUpdateResponse1 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_11_1)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkUpdateResponse1> checkUpdateAsync(RTAgentInterface.RTAgentServices.checkUpdateRequest1 request) {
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
        RTAgentInterface.RTAgentServices.loginResponse1 RTAgentInterface.RTAgentServices.RTAgentServices2_11_1.login(RTAgentInterface.RTAgentServices.loginRequest1 request) {
            return base.Channel.login(request);
        }
        
        public int login(string agentId, string username, string password, ref string token) {
            RTAgentInterface.RTAgentServices.loginRequest1 inValue = new RTAgentInterface.RTAgentServices.loginRequest1();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.loginResponse1 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_11_1)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.loginResponse1> loginAsync(RTAgentInterface.RTAgentServices.loginRequest1 request) {
            return base.Channel.loginAsync(request);
        }
        
        public int logout(string agentId, string token) {
            return base.Channel.logout(agentId, token);
        }
        
        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token) {
            return base.Channel.logoutAsync(agentId, token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.changePasswordResponse1 RTAgentInterface.RTAgentServices.RTAgentServices2_11_1.changePassword(RTAgentInterface.RTAgentServices.changePasswordRequest1 request) {
            return base.Channel.changePassword(request);
        }
        
        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token) {
            RTAgentInterface.RTAgentServices.changePasswordRequest1 inValue = new RTAgentInterface.RTAgentServices.changePasswordRequest1();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.changePasswordResponse1 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_11_1)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.changePasswordResponse1> changePasswordAsync(RTAgentInterface.RTAgentServices.changePasswordRequest1 request) {
            return base.Channel.changePasswordAsync(request);
        }
        
        public string getCertHashList(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }
        
        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel) {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.sendReportResponse1 RTAgentInterface.RTAgentServices.RTAgentServices2_11_1.sendReport(RTAgentInterface.RTAgentServices.sendReportRequest1 request) {
            return base.Channel.sendReport(request);
        }
        
        public int sendReport(string clientId, string agentId, string report, ref string response) {
            RTAgentInterface.RTAgentServices.sendReportRequest1 inValue = new RTAgentInterface.RTAgentServices.sendReportRequest1();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            RTAgentInterface.RTAgentServices.sendReportResponse1 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_11_1)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.sendReportResponse1> sendReportAsync(RTAgentInterface.RTAgentServices.sendReportRequest1 request) {
            return base.Channel.sendReportAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.getAgentIdResponse1 RTAgentInterface.RTAgentServices.RTAgentServices2_11_1.getAgentId(RTAgentInterface.RTAgentServices.getAgentIdRequest1 request) {
            return base.Channel.getAgentId(request);
        }
        
        public int getAgentId(string clientId, ref string agentId) {
            RTAgentInterface.RTAgentServices.getAgentIdRequest1 inValue = new RTAgentInterface.RTAgentServices.getAgentIdRequest1();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            RTAgentInterface.RTAgentServices.getAgentIdResponse1 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_11_1)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getAgentIdResponse1> getAgentIdAsync(RTAgentInterface.RTAgentServices.getAgentIdRequest1 request) {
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
        RTAgentInterface.RTAgentServices.initSessionResponse RTAgentInterface.RTAgentServices.RTAgentServices2_11_1.initSession(RTAgentInterface.RTAgentServices.initSessionRequest request) {
            return base.Channel.initSession(request);
        }
        
        public string initSession(string agentId, string clientversion, string secret, string process, string token, ref string certificatesHash) {
            RTAgentInterface.RTAgentServices.initSessionRequest inValue = new RTAgentInterface.RTAgentServices.initSessionRequest();
            inValue.agentId = agentId;
            inValue.clientversion = clientversion;
            inValue.secret = secret;
            inValue.process = process;
            inValue.token = token;
            inValue.certificatesHash = certificatesHash;
            RTAgentInterface.RTAgentServices.initSessionResponse retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices2_11_1)(this)).initSession(inValue);
            certificatesHash = retVal.certificatesHash;
            return retVal.initSessionResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.initSessionResponse> initSessionAsync(RTAgentInterface.RTAgentServices.initSessionRequest request) {
            return base.Channel.initSessionAsync(request);
        }
        
        public string auditAction(string info, string id_cert, string url, string ticket) {
            return base.Channel.auditAction(info, id_cert, url, ticket);
        }
        
        public System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket) {
            return base.Channel.auditActionAsync(info, id_cert, url, ticket);
        }
        
        public string allowSessionCache(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId) {
            return base.Channel.allowSessionCache(agentId, sessionId, currentUrl, authenticatedUrl, containerId);
        }
        
        public System.Threading.Tasks.Task<string> allowSessionCacheAsync(string agentId, string sessionId, string currentUrl, string authenticatedUrl, string containerId) {
            return base.Channel.allowSessionCacheAsync(agentId, sessionId, currentUrl, authenticatedUrl, containerId);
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
