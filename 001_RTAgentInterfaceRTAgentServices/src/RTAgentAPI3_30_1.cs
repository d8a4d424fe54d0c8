namespace RTAgentInterface.RTAgentServices
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="allowUrlResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class allowUrlResponse2
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public ALLOW_URL allowUrlResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string errorMessage;

        public allowUrlResponse2() {}

        public allowUrlResponse2(ALLOW_URL allowUrlResult, string errorMessage)
        {
            this.allowUrlResult = allowUrlResult;
            this.errorMessage = errorMessage;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class createSAMLAuthRequestRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string domain;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string authRequest;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=3)]
        public string authRequestId;

        public createSAMLAuthRequestRequest() {}
        
        public createSAMLAuthRequestRequest(string agentId, string domain, string authRequest, string authRequestId)
        {
            this.agentId = agentId;
            this.domain = domain;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class createSAMLAuthRequestResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public int createSAMLAuthRequestResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string authRequest;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string authRequestId;

        public createSAMLAuthRequestResponse() {}
        
        public createSAMLAuthRequestResponse(int createSAMLAuthRequestResult, string authRequest, string authRequestId)
        {
            this.createSAMLAuthRequestResult = createSAMLAuthRequestResult;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class checkSAMLAuthRequestRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string authRequestId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=2)]
        public string token;

        public checkSAMLAuthRequestRequest() {}
        
        public checkSAMLAuthRequestRequest(string agentId, string authRequestId, string token)
        {
            this.agentId = agentId;
            this.authRequestId = authRequestId;
            this.token = token;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.30.1", IsWrapped=true)]
    public class checkSAMLAuthRequestResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=0)]
        public int checkSAMLAuthRequestResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.30.1", Order=1)]
        public string token;

        public checkSAMLAuthRequestResponse() {}
        
        public checkSAMLAuthRequestResponse(int checkSAMLAuthRequestResult, string token)
        {
            this.checkSAMLAuthRequestResult = checkSAMLAuthRequestResult;
            this.token = token;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RTAgentServices3_30_1Client : System.ServiceModel.ClientBase<RTAgentServices3_30_1>, RTAgentServices3_30_1
    {
        public RTAgentServices3_30_1Client()
        {
        }

        public RTAgentServices3_30_1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public RTAgentServices3_30_1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public RTAgentServices3_30_1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public RTAgentServices3_30_1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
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
        RTAgentInterface.RTAgentServices.getCredentialsResponse6 RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.getCredentials(RTAgentInterface.RTAgentServices.getCredentialsRequest6 request)
        {
            return base.Channel.getCredentials(request);
        }

        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password)
        {
            RTAgentInterface.RTAgentServices.getCredentialsRequest6 inValue = new RTAgentInterface.RTAgentServices.getCredentialsRequest6();
            inValue.agentId = agentId;
            inValue.activationCode = activationCode;
            inValue.username = username;
            inValue.password = password;
            RTAgentInterface.RTAgentServices.getCredentialsResponse6 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).getCredentials(inValue);
            username = retVal.username;
            password = retVal.password;
            return retVal.getCredentialsResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getCredentialsResponse6> getCredentialsAsync(RTAgentInterface.RTAgentServices.getCredentialsRequest6 request)
        {
            return base.Channel.getCredentialsAsync(request);
        }
        
        public ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash)
        {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }
        
        public System.Threading.Tasks.Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash)
        {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.checkUpdateResponse6 RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.checkUpdate(RTAgentInterface.RTAgentServices.checkUpdateRequest6 request)
        {
            return base.Channel.checkUpdate(request);
        }

        public ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer)
        {
            RTAgentInterface.RTAgentServices.checkUpdateRequest6 inValue = new RTAgentInterface.RTAgentServices.checkUpdateRequest6();
            inValue.agentId = agentId;
            inValue.clientId = clientId;
            inValue.installer = installer;
            RTAgentInterface.RTAgentServices.checkUpdateResponse6 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).checkUpdate(inValue);
            installer = retVal.installer;
            return retVal.checkUpdateResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkUpdateResponse6> checkUpdateAsync(RTAgentInterface.RTAgentServices.checkUpdateRequest6 request)
        {
            return base.Channel.checkUpdateAsync(request);
        }
        
        public int getAgentSettings2(string clientId, string token)
        {
            return base.Channel.getAgentSettings2(clientId, token);
        }
        
        public System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token)
        {
            return base.Channel.getAgentSettings2Async(clientId, token);
        }
        
        public int getAgentSettings(string clientId)
        {
            return base.Channel.getAgentSettings(clientId);
        }
        
        public System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId)
        {
            return base.Channel.getAgentSettingsAsync(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.loginResponse6 RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.login(RTAgentInterface.RTAgentServices.loginRequest6 request)
        {
            return base.Channel.login(request);
        }

        public int login(string agentId, string username, string password, ref string token)
        {
            RTAgentInterface.RTAgentServices.loginRequest6 inValue = new RTAgentInterface.RTAgentServices.loginRequest6();
            inValue.agentId = agentId;
            inValue.username = username;
            inValue.password = password;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.loginResponse6 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).login(inValue);
            token = retVal.token;
            return retVal.loginResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.loginResponse6> loginAsync(RTAgentInterface.RTAgentServices.loginRequest6 request)
        {
            return base.Channel.loginAsync(request);
        }
        
        public int logout(string agentId, string token)
        {
            return base.Channel.logout(agentId, token);
        }
        
        public System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token)
        {
            return base.Channel.logoutAsync(agentId, token);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.changePasswordResponse6 RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.changePassword(RTAgentInterface.RTAgentServices.changePasswordRequest6 request)
        {
            return base.Channel.changePassword(request);
        }

        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token)
        {
            RTAgentInterface.RTAgentServices.changePasswordRequest6 inValue = new RTAgentInterface.RTAgentServices.changePasswordRequest6();
            inValue.agentId = agentId;
            inValue.currentPassword = currentPassword;
            inValue.newPassword = newPassword;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.changePasswordResponse6 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).changePassword(inValue);
            token = retVal.token;
            return retVal.changePasswordResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.changePasswordResponse6> changePasswordAsync(RTAgentInterface.RTAgentServices.changePasswordRequest6 request)
        {
            return base.Channel.changePasswordAsync(request);
        }
        
        public string getCertHashList(string agentId, string secret, string token, CertificateType certLevel)
        {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }
        
        public System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel)
        {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.sendReportResponse6 RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.sendReport(RTAgentInterface.RTAgentServices.sendReportRequest6 request)
        {
            return base.Channel.sendReport(request);
        }

        public int sendReport(string clientId, string agentId, string report, ref string response)
        {
            RTAgentInterface.RTAgentServices.sendReportRequest6 inValue = new RTAgentInterface.RTAgentServices.sendReportRequest6();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            inValue.report = report;
            inValue.response = response;
            RTAgentInterface.RTAgentServices.sendReportResponse6 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).sendReport(inValue);
            response = retVal.response;
            return retVal.sendReportResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.sendReportResponse6> sendReportAsync(RTAgentInterface.RTAgentServices.sendReportRequest6 request)
        {
            return base.Channel.sendReportAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.getAgentIdResponse6 RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.getAgentId(RTAgentInterface.RTAgentServices.getAgentIdRequest6 request)
        {
            return base.Channel.getAgentId(request);
        }

        public int getAgentId(string clientId, ref string agentId)
        {
            RTAgentInterface.RTAgentServices.getAgentIdRequest6 inValue = new RTAgentInterface.RTAgentServices.getAgentIdRequest6();
            inValue.clientId = clientId;
            inValue.agentId = agentId;
            RTAgentInterface.RTAgentServices.getAgentIdResponse6 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).getAgentId(inValue);
            agentId = retVal.agentId;
            return retVal.getAgentIdResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getAgentIdResponse6> getAgentIdAsync(RTAgentInterface.RTAgentServices.getAgentIdRequest6 request)
        {
            return base.Channel.getAgentIdAsync(request);
        }
        
        public string getPublicCertificate(string agentId, string hash, string secret, string token)
        {
            return base.Channel.getPublicCertificate(agentId, hash, secret, token);
        }
        
        public System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token)
        {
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

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.initSessionResponse5 RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.initSession(RTAgentInterface.RTAgentServices.initSessionRequest5 request)
        {
            return base.Channel.initSession(request);
        }

        public string initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, ref string certificatesHash)
        {
            RTAgentInterface.RTAgentServices.initSessionRequest5 inValue = new RTAgentInterface.RTAgentServices.initSessionRequest5();
            inValue.agentId = agentId;
            inValue.clientversion = clientversion;
            inValue.secret = secret;
            inValue.process = process;
            inValue.commandLine = commandLine;
            inValue.token = token;
            inValue.systemDataReport = systemDataReport;
            inValue.certificatesHash = certificatesHash;
            RTAgentInterface.RTAgentServices.initSessionResponse5 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).initSession(inValue);
            certificatesHash = retVal.certificatesHash;
            return retVal.initSessionResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.initSessionResponse5> initSessionAsync(RTAgentInterface.RTAgentServices.initSessionRequest5 request)
        {
            return base.Channel.initSessionAsync(request);
        }
        
        public bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport)
        {
            return base.Channel.registerAgent(agentId, clientversion, secret, systemDataReport);
        }
        
        public System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport)
        {
            return base.Channel.registerAgentAsync(agentId, clientversion, secret, systemDataReport);
        }
        
        public string auditAction(string info, string id_cert, string url, string ticket)
        {
            return base.Channel.auditAction(info, id_cert, url, ticket);
        }
        
        public System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket)
        {
            return base.Channel.auditActionAsync(info, id_cert, url, ticket);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.allowUrlResponse2 RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.allowUrl(RTAgentInterface.RTAgentServices.allowUrlRequest2 request)
        {
            return base.Channel.allowUrl(request);
        }

        public ALLOW_URL allowUrl(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, ref string errorMessage)
        {
            RTAgentInterface.RTAgentServices.allowUrlRequest2 inValue = new RTAgentInterface.RTAgentServices.allowUrlRequest2();
            inValue.agentId = agentId;
            inValue.sessionId = sessionId;
            inValue.currentUrl = currentUrl;
            inValue.postData = postData;
            inValue.authenticatedUrl = authenticatedUrl;
            inValue.containerId = containerId;
            inValue.errorMessage = errorMessage;
            RTAgentInterface.RTAgentServices.allowUrlResponse2 retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).allowUrl(inValue);
            errorMessage = retVal.errorMessage;
            return retVal.allowUrlResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.allowUrlResponse2> allowUrlAsync(RTAgentInterface.RTAgentServices.allowUrlRequest2 request)
        {
            return base.Channel.allowUrlAsync(request);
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

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.createSAMLAuthRequest(RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest request)
        {
            return base.Channel.createSAMLAuthRequest(request);
        }

        public int createSAMLAuthRequest(string agentId, string domain, ref string authRequest, ref string authRequestId)
        {
            RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest inValue = new RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest();
            inValue.agentId = agentId;
            inValue.domain = domain;
            inValue.authRequest = authRequest;
            inValue.authRequestId = authRequestId;
            RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).createSAMLAuthRequest(inValue);
            authRequest = retVal.authRequest;
            authRequestId = retVal.authRequestId;
            return retVal.createSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse> createSAMLAuthRequestAsync(RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest request)
        {
            return base.Channel.createSAMLAuthRequestAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse RTAgentInterface.RTAgentServices.RTAgentServices3_30_1.checkSAMLAuthRequest(RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest request)
        {
            return base.Channel.checkSAMLAuthRequest(request);
        }

        public int checkSAMLAuthRequest(string agentId, string authRequestId, ref string token)
        {
            RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest inValue = new RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest();
            inValue.agentId = agentId;
            inValue.authRequestId = authRequestId;
            inValue.token = token;
            RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse retVal = ((RTAgentInterface.RTAgentServices.RTAgentServices3_30_1)(this)).checkSAMLAuthRequest(inValue);
            token = retVal.token;
            return retVal.checkSAMLAuthRequestResult;
        }
        
        public System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse> checkSAMLAuthRequestAsync(RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest request)
        {
            return base.Channel.checkSAMLAuthRequestAsync(request);
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class getCredentialsRequest7
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string activationCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=3)]
        public string password;

        public getCredentialsRequest7() {}

        public getCredentialsRequest7(string agentId, string activationCode, string username, string password) {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCredentialsResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class getCredentialsResponse7
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public bool getCredentialsResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public string password;
  
        public getCredentialsResponse7() {}

        public getCredentialsResponse7(bool getCredentialsResult, string username, string password) {
            this.getCredentialsResult = getCredentialsResult;
            this.username = username;
            this.password = password;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdate", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class checkUpdateRequest7
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public byte[] installer;
        
        public checkUpdateRequest7() {
        }
        
        public checkUpdateRequest7(string agentId, string clientId, byte[] installer) {
            this.agentId = agentId;
            this.clientId = clientId;
            this.installer = installer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUpdateResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class checkUpdateResponse7
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public ReturnCode checkUpdateResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public byte[] installer;

        public checkUpdateResponse7() {
        }
        
        public checkUpdateResponse7(ReturnCode checkUpdateResult, byte[] installer) {
            this.checkUpdateResult = checkUpdateResult;
            this.installer = installer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class loginRequest7
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public string password;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=3)]
        public string token;

        public loginRequest7() {
        }
        
        public loginRequest7(string agentId, string username, string password, string token) {
            this.agentId = agentId;
            this.username = username;
            this.password = password;
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="loginResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class loginResponse7
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public int loginResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string token;

        public loginResponse7() {
        }
        
        public loginResponse7(int loginResult, string token) {
            this.loginResult = loginResult;
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePassword", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class changePasswordRequest7
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string currentPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public string newPassword;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=3)]
        public string token;

        public changePasswordRequest7() {
        }
        
        public changePasswordRequest7(string agentId, string currentPassword, string newPassword, string token) {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="changePasswordResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class changePasswordResponse7
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public int changePasswordResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string token;

        public changePasswordResponse7() {
        }
        
        public changePasswordResponse7(int changePasswordResult, string token) {
            this.changePasswordResult = changePasswordResult;
            this.token = token;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendReport", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.31.9", IsWrapped=true)]
    public class sendReportRequest7
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=0)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=1)]
        public string agentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=2)]
        public string report;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:dorteto:ellaren:agent:ws:3.31.9", Order=3)]
        public string response;

        public sendReportRequest7() {
        }
        
        public sendReportRequest7(string clientId, string agentId, string report, string response) {
            this.clientId = clientId;
            this.agentId = agentId;
            this.report = report;
            this.response = response;
        }
    }
}
