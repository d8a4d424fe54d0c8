// The 12 message contracts of version 2_1 that its interface (RTAgentServices.3.cs) and client
// (RTAgentServises.cs) name: the shape of their 2_11_1 counterparts, in the 2_1 namespace.
namespace RTAgentInterface.RTAgentServices {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class getCredentialsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string activationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=2)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=3)]
        public string password;
        
        public getCredentialsRequest() {
        }
        
        public getCredentialsRequest(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentialsResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class getCredentialsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public bool getCredentialsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=2)]
        public string password;
        
        public getCredentialsResponse() {
        }
        
        public getCredentialsResponse(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdate", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class checkUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=2)]
        public byte[] installer;
        
        public checkUpdateRequest() {
        }
        
        public checkUpdateRequest(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdateResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class checkUpdateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public byte[] installer;
        
        public checkUpdateResponse() {
        }
        
        public checkUpdateResponse(RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class loginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=2)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=3)]
        public string token;
        
        public loginRequest() {
        }
        
        public loginRequest(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="loginResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class loginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public int loginResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string token;
        
        public loginResponse() {
        }
        
        public loginResponse(int loginResult, string token) {
            this.loginResult = loginResult;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePassword", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class changePasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string currentPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=2)]
        public string newPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=3)]
        public string token;
        
        public changePasswordRequest() {
        }
        
        public changePasswordRequest(string agentId, string currentPassword, string newPassword, string token) {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePasswordResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class changePasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public int changePasswordResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string token;
        
        public changePasswordResponse() {
        }
        
        public changePasswordResponse(int changePasswordResult, string token) {
            this.changePasswordResult = changePasswordResult;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReport", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class sendReportRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=2)]
        public string report;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=3)]
        public string response;
        
        public sendReportRequest() {
        }
        
        public sendReportRequest(string clientId, string agentId, string report, string response) {
            this.clientId = clientId;
            this.agentId = agentId;
            this.report = report;
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReportResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class sendReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public int sendReportResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string response;
        
        public sendReportResponse() {
        }
        
        public sendReportResponse(int sendReportResult, string response) {
            this.sendReportResult = sendReportResult;
            this.response = response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentId", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class getAgentIdRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string agentId;
        
        public getAgentIdRequest() {
        }
        
        public getAgentIdRequest(string clientId, string agentId) {
            this.clientId = clientId;
            this.agentId = agentId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAgentIdResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:2_1", IsWrapped=true)]
    public class getAgentIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=0)]
        public int getAgentIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:2_1", Order=1)]
        public string agentId;
        
        public getAgentIdResponse() {
        }
        
        public getAgentIdResponse(int getAgentIdResult, string agentId) {
            this.getAgentIdResult = getAgentIdResult;
            this.agentId = agentId;
        }
    }
}
