#pragma warning disable 1591

namespace RTAgentInterface.RTAgentServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class getCredentialsRequest6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string activationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=3)]
        public string password;
        
        public getCredentialsRequest6() {
        }
        
        public getCredentialsRequest6(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentialsResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class getCredentialsResponse6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public bool getCredentialsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string password;
        
        public getCredentialsResponse6() {
        }
        
        public getCredentialsResponse6(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdate", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class checkUpdateRequest6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public byte[] installer;
        
        public checkUpdateRequest6() {
        }
        
        public checkUpdateRequest6(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdateResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class checkUpdateResponse6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public byte[] installer;
        
        public checkUpdateResponse6() {
        }
        
        public checkUpdateResponse6(RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class loginRequest6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=3)]
        public string token;
        
        public loginRequest6() {
        }
        
        public loginRequest6(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="loginResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class loginResponse6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public int loginResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string token;
        
        public loginResponse6() {
        }
        
        public loginResponse6(int loginResult, string token) {
            this.loginResult = loginResult;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePassword", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class changePasswordRequest6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string currentPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string newPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=3)]
        public string token;
        
        public changePasswordRequest6() {
        }
        
        public changePasswordRequest6(string agentId, string currentPassword, string newPassword, string token) {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePasswordResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class changePasswordResponse6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public int changePasswordResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string token;
        
        public changePasswordResponse6() {
        }
        
        public changePasswordResponse6(int changePasswordResult, string token) {
            this.changePasswordResult = changePasswordResult;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReport", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class sendReportRequest6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string report;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=3)]
        public string response;
        
        public sendReportRequest6() {
        }
        
        public sendReportRequest6(string clientId, string agentId, string report, string response) {
            this.clientId = clientId;
            this.agentId = agentId;
            this.report = report;
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReportResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class sendReportResponse6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public int sendReportResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string response;
        
        public sendReportResponse6() {
        }
        
        public sendReportResponse6(int sendReportResult, string response) {
            this.sendReportResult = sendReportResult;
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentId", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class getAgentIdRequest6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string agentId;
        
        public getAgentIdRequest6() {
        }
        
        public getAgentIdRequest6(string clientId, string agentId) {
            this.clientId = clientId;
            this.agentId = agentId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentIdResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class getAgentIdResponse6 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public int getAgentIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string agentId;
        
        public getAgentIdResponse6() {
        }
        
        public getAgentIdResponse6(int getAgentIdResult, string agentId) {
            this.getAgentIdResult = getAgentIdResult;
            this.agentId = agentId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="initSession", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class initSessionRequest5 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string clientversion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string secret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=3)]
        public string process;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=4)]
        public string commandLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=5)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=6)]
        public string systemDataReport;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=7)]
        public string certificatesHash;
        
        public initSessionRequest5() {
        }
        
        public initSessionRequest5(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, string certificatesHash) {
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="initSessionResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class initSessionResponse5 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string initSessionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string certificatesHash;
        
        public initSessionResponse5() {
        }
        
        public initSessionResponse5(string initSessionResult, string certificatesHash) {
            this.initSessionResult = initSessionResult;
            this.certificatesHash = certificatesHash;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="allowUrl", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class allowUrlRequest2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string sessionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string currentUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=3)]
        public string postData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=4)]
        public string authenticatedUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=5)]
        public string containerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=6)]
        public string errorMessage;
        
        public allowUrlRequest2() {
        }
        
        public allowUrlRequest2(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, string errorMessage) {
            this.agentId = agentId;
            this.sessionId = sessionId;
            this.currentUrl = currentUrl;
            this.postData = postData;
            this.authenticatedUrl = authenticatedUrl;
            this.containerId = containerId;
            this.errorMessage = errorMessage;
        }
    }
}
#pragma warning restore 1591
