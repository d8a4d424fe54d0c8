namespace RTAgentInterface.RTAgentServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3", IsWrapped=true)]
    public partial class getCredentialsRequest12 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=1)]
        public string activationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=2)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=3)]
        public string password;
        
        public getCredentialsRequest12() {
        }
        
        public getCredentialsRequest12(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentialsResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3", IsWrapped=true)]
    public partial class getCredentialsResponse12 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=0)]
        public bool getCredentialsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=2)]
        public string password;
        
        public getCredentialsResponse12() {
        }
        
        public getCredentialsResponse12(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdate", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3", IsWrapped=true)]
    public partial class checkUpdateRequest12 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=1)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=2)]
        public byte[] installer;
        
        public checkUpdateRequest12() {
        }
        
        public checkUpdateRequest12(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdateResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3", IsWrapped=true)]
    public partial class checkUpdateResponse12 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=0)]
        public RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=1)]
        public byte[] installer;
        
        public checkUpdateResponse12() {
        }
        
        public checkUpdateResponse12(RTAgentInterface.RTAgentServices.ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3", IsWrapped=true)]
    public partial class loginRequest12 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=2)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=3)]
        public string token;
        
        public loginRequest12() {
        }
        
        public loginRequest12(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="loginResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3", IsWrapped=true)]
    public partial class loginResponse12 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=0)]
        public int loginResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=1)]
        public string token;
        
        public loginResponse12() {
        }
        
        public loginResponse12(int loginResult, string token) {
            this.loginResult = loginResult;
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePassword", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3", IsWrapped=true)]
    public partial class changePasswordRequest12 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=1)]
        public string currentPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=2)]
        public string newPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3", Order=3)]
        public string token;
        
        public changePasswordRequest12() {
        }
        
        public changePasswordRequest12(string agentId, string currentPassword, string newPassword, string token) {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }
}
