using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace RTAgentInterface.RTAgentServices
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="loginResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class loginResponse8
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public int loginResult;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string token;

        public loginResponse8()
        {
        }

        public loginResponse8(int loginResult, string token)
        {
            this.loginResult = loginResult;
            this.token = token;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="changePassword", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class changePasswordRequest8
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public string agentId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string currentPassword;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public string newPassword;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=3)]
        public string token;

        public changePasswordRequest8()
        {
        }

        public changePasswordRequest8(string agentId, string currentPassword, string newPassword, string token)
        {
            this.agentId = agentId;
            this.currentPassword = currentPassword;
            this.newPassword = newPassword;
            this.token = token;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="changePasswordResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class changePasswordResponse8
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public int changePasswordResult;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string token;

        public changePasswordResponse8()
        {
        }

        public changePasswordResponse8(int changePasswordResult, string token)
        {
            this.changePasswordResult = changePasswordResult;
            this.token = token;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="sendReport", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class sendReportRequest8
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public string clientId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string agentId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public string report;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=3)]
        public string response;

        public sendReportRequest8()
        {
        }

        public sendReportRequest8(string clientId, string agentId, string report, string response)
        {
            this.clientId = clientId;
            this.agentId = agentId;
            this.report = report;
            this.response = response;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="sendReportResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class sendReportResponse8
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public int sendReportResult;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string response;

        public sendReportResponse8()
        {
        }

        public sendReportResponse8(int sendReportResult, string response)
        {
            this.sendReportResult = sendReportResult;
            this.response = response;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="getAgentId", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class getAgentIdRequest8
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public string clientId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string agentId;

        public getAgentIdRequest8()
        {
        }

        public getAgentIdRequest8(string clientId, string agentId)
        {
            this.clientId = clientId;
            this.agentId = agentId;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="getAgentIdResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class getAgentIdResponse8
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public int getAgentIdResult;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string agentId;

        public getAgentIdResponse8()
        {
        }

        public getAgentIdResponse8(int getAgentIdResult, string agentId)
        {
            this.getAgentIdResult = getAgentIdResult;
            this.agentId = agentId;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="allowUrl", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class allowUrlRequest4
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public string agentId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string sessionId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public string currentUrl;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=3)]
        public string postData;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=4)]
        public string authenticatedUrl;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=5)]
        public string containerId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=6)]
        public string errorMessage;

        public allowUrlRequest4()
        {
        }

        public allowUrlRequest4(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, string errorMessage)
        {
            this.agentId = agentId;
            this.sessionId = sessionId;
            this.currentUrl = currentUrl;
            this.postData = postData;
            this.authenticatedUrl = authenticatedUrl;
            this.containerId = containerId;
            this.errorMessage = errorMessage;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="allowUrlResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class allowUrlResponse4
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public ALLOW_URL allowUrlResult;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string errorMessage;

        public allowUrlResponse4()
        {
        }

        public allowUrlResponse4(ALLOW_URL allowUrlResult, string errorMessage)
        {
            this.allowUrlResult = allowUrlResult;
            this.errorMessage = errorMessage;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="createSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class createSAMLAuthRequestRequest2
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public string agentId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string domain;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public string authRequest;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=3)]
        public string authRequestId;

        public createSAMLAuthRequestRequest2()
        {
        }

        public createSAMLAuthRequestRequest2(string agentId, string domain, string authRequest, string authRequestId)
        {
            this.agentId = agentId;
            this.domain = domain;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="createSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class createSAMLAuthRequestResponse2
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public int createSAMLAuthRequestResult;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string authRequest;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public string authRequestId;

        public createSAMLAuthRequestResponse2()
        {
        }

        public createSAMLAuthRequestResponse2(int createSAMLAuthRequestResult, string authRequest, string authRequestId)
        {
            this.createSAMLAuthRequestResult = createSAMLAuthRequestResult;
            this.authRequest = authRequest;
            this.authRequestId = authRequestId;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="checkSAMLAuthRequest", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class checkSAMLAuthRequestRequest2
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public string agentId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string authRequestId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=2)]
        public string token;

        public checkSAMLAuthRequestRequest2()
        {
        }

        public checkSAMLAuthRequestRequest2(string agentId, string authRequestId, string token)
        {
            this.agentId = agentId;
            this.authRequestId = authRequestId;
            this.token = token;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="checkSAMLAuthRequestResponse", WrapperNamespace="urn:dorteto:ellaren:agent:ws:3.32.1", IsWrapped=true)]
    public class checkSAMLAuthRequestResponse2
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=0)]
        public int checkSAMLAuthRequestResult;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:3.32.1", Order=1)]
        public string token;

        public checkSAMLAuthRequestResponse2()
        {
        }

        public checkSAMLAuthRequestResponse2(int checkSAMLAuthRequestResult, string token)
        {
            this.checkSAMLAuthRequestResult = checkSAMLAuthRequestResult;
            this.token = token;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class RTAgentServices3_32_1Client : ClientBase<RTAgentServices3_32_1>, RTAgentServices3_32_1
    {
        public RTAgentServices3_32_1Client()
        {
        }

        public RTAgentServices3_32_1Client(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public RTAgentServices3_32_1Client(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public RTAgentServices3_32_1Client(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public RTAgentServices3_32_1Client(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token)
        {
            return base.Channel.changeCertificatePIN(agentId, certificateIdstr, oldPIN, newPIN, token);
        }

        public Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token)
        {
            return base.Channel.changeCertificatePINAsync(agentId, certificateIdstr, oldPIN, newPIN, token);
        }

        public int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId)
        {
            return base.Channel.verifyLocalUserUnipersonalPolicy(isNewUser, policyId, userFullName, userPassword, certificatePin, userEmail, token, templateId);
        }

        public Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId)
        {
            return base.Channel.verifyLocalUserUnipersonalPolicyAsync(isNewUser, policyId, userFullName, userPassword, certificatePin, userEmail, token, templateId);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getCredentialsResponse8 RTAgentServices3_32_1.getCredentials(getCredentialsRequest8 request)
        {
            return base.Channel.getCredentials(request);
        }

        public bool getCredentials(string agentId, string activationCode, ref string username, ref string password)
        {
            getCredentialsRequest8 request = new getCredentialsRequest8();
            request.agentId = agentId;
            request.activationCode = activationCode;
            request.username = username;
            request.password = password;
            getCredentialsResponse8 response = ((RTAgentServices3_32_1) this).getCredentials(request);
            username = response.username;
            password = response.password;
            return response.getCredentialsResult;
        }

        public Task<getCredentialsResponse8> getCredentialsAsync(getCredentialsRequest8 request)
        {
            return base.Channel.getCredentialsAsync(request);
        }

        public ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash)
        {
            return base.Channel.sendCertificate(agentId, clientId, certificate, certificateHash);
        }

        public Task<ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash)
        {
            return base.Channel.sendCertificateAsync(agentId, clientId, certificate, certificateHash);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        checkUpdateResponse8 RTAgentServices3_32_1.checkUpdate(checkUpdateRequest8 request)
        {
            return base.Channel.checkUpdate(request);
        }

        public ReturnCode checkUpdate(string agentId, string clientId, ref byte[] installer)
        {
            checkUpdateRequest8 request = new checkUpdateRequest8();
            request.agentId = agentId;
            request.clientId = clientId;
            request.installer = installer;
            checkUpdateResponse8 response = ((RTAgentServices3_32_1) this).checkUpdate(request);
            installer = response.installer;
            return response.checkUpdateResult;
        }

        public Task<checkUpdateResponse8> checkUpdateAsync(checkUpdateRequest8 request)
        {
            return base.Channel.checkUpdateAsync(request);
        }

        public int getAgentSettings2(string clientId, string token)
        {
            return base.Channel.getAgentSettings2(clientId, token);
        }

        public Task<int> getAgentSettings2Async(string clientId, string token)
        {
            return base.Channel.getAgentSettings2Async(clientId, token);
        }

        public int getAgentSettings(string clientId)
        {
            return base.Channel.getAgentSettings(clientId);
        }

        public Task<int> getAgentSettingsAsync(string clientId)
        {
            return base.Channel.getAgentSettingsAsync(clientId);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        loginResponse8 RTAgentServices3_32_1.login(loginRequest8 request)
        {
            return base.Channel.login(request);
        }

        public int login(string agentId, string username, string password, ref string token)
        {
            loginRequest8 request = new loginRequest8();
            request.agentId = agentId;
            request.username = username;
            request.password = password;
            request.token = token;
            loginResponse8 response = ((RTAgentServices3_32_1) this).login(request);
            token = response.token;
            return response.loginResult;
        }

        public Task<loginResponse8> loginAsync(loginRequest8 request)
        {
            return base.Channel.loginAsync(request);
        }

        public int logout(string agentId, string token)
        {
            return base.Channel.logout(agentId, token);
        }

        public Task<int> logoutAsync(string agentId, string token)
        {
            return base.Channel.logoutAsync(agentId, token);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        changePasswordResponse8 RTAgentServices3_32_1.changePassword(changePasswordRequest8 request)
        {
            return base.Channel.changePassword(request);
        }

        public int changePassword(string agentId, string currentPassword, string newPassword, ref string token)
        {
            changePasswordRequest8 request = new changePasswordRequest8();
            request.agentId = agentId;
            request.currentPassword = currentPassword;
            request.newPassword = newPassword;
            request.token = token;
            changePasswordResponse8 response = ((RTAgentServices3_32_1) this).changePassword(request);
            token = response.token;
            return response.changePasswordResult;
        }

        public Task<changePasswordResponse8> changePasswordAsync(changePasswordRequest8 request)
        {
            return base.Channel.changePasswordAsync(request);
        }

        public string getCertHashList(string agentId, string secret, string token, CertificateType certLevel)
        {
            return base.Channel.getCertHashList(agentId, secret, token, certLevel);
        }

        public Task<string> getCertHashListAsync(string agentId, string secret, string token, CertificateType certLevel)
        {
            return base.Channel.getCertHashListAsync(agentId, secret, token, certLevel);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        sendReportResponse8 RTAgentServices3_32_1.sendReport(sendReportRequest8 request)
        {
            return base.Channel.sendReport(request);
        }

        public int sendReport(string clientId, string agentId, string report, ref string response)
        {
            sendReportRequest8 request = new sendReportRequest8();
            request.clientId = clientId;
            request.agentId = agentId;
            request.report = report;
            request.response = response;
            sendReportResponse8 response1 = ((RTAgentServices3_32_1) this).sendReport(request);
            response = response1.response;
            return response1.sendReportResult;
        }

        public Task<sendReportResponse8> sendReportAsync(sendReportRequest8 request)
        {
            return base.Channel.sendReportAsync(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getAgentIdResponse8 RTAgentServices3_32_1.getAgentId(getAgentIdRequest8 request)
        {
            return base.Channel.getAgentId(request);
        }

        public int getAgentId(string clientId, ref string agentId)
        {
            getAgentIdRequest8 request = new getAgentIdRequest8();
            request.clientId = clientId;
            request.agentId = agentId;
            getAgentIdResponse8 response = ((RTAgentServices3_32_1) this).getAgentId(request);
            agentId = response.agentId;
            return response.getAgentIdResult;
        }

        public Task<getAgentIdResponse8> getAgentIdAsync(getAgentIdRequest8 request)
        {
            return base.Channel.getAgentIdAsync(request);
        }

        public string getPublicCertificate(string agentId, string hash, string secret, string token)
        {
            return base.Channel.getPublicCertificate(agentId, hash, secret, token);
        }

        public Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token)
        {
            return base.Channel.getPublicCertificateAsync(agentId, hash, secret, token);
        }

        public string[] getActiveApps(string secret, string token)
        {
            return base.Channel.getActiveApps(secret, token);
        }

        public Task<string[]> getActiveAppsAsync(string secret, string token)
        {
            return base.Channel.getActiveAppsAsync(secret, token);
        }

        public string getPersonalToken(string secret, string token)
        {
            return base.Channel.getPersonalToken(secret, token);
        }

        public Task<string> getPersonalTokenAsync(string secret, string token)
        {
            return base.Channel.getPersonalTokenAsync(secret, token);
        }

        public KeyValuePair<string, MemoryStream> initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream)
        {
            return base.Channel.initSession(agentId, clientversion, secret, process, commandLine, token, systemDataReport, stream);
        }

        public Task<KeyValuePair<string, MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream)
        {
            return base.Channel.initSessionAsync(agentId, clientversion, secret, process, commandLine, token, systemDataReport, stream);
        }

        public bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport)
        {
            return base.Channel.registerAgent(agentId, clientversion, secret, systemDataReport);
        }

        public Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport)
        {
            return base.Channel.registerAgentAsync(agentId, clientversion, secret, systemDataReport);
        }

        public string auditAction(string info, string id_cert, string url, string ticket)
        {
            return base.Channel.auditAction(info, id_cert, url, ticket);
        }

        public Task<string> auditActionAsync(string info, string id_cert, string url, string ticket)
        {
            return base.Channel.auditActionAsync(info, id_cert, url, ticket);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        allowUrlResponse4 RTAgentServices3_32_1.allowUrl(allowUrlRequest4 request)
        {
            return base.Channel.allowUrl(request);
        }

        public ALLOW_URL allowUrl(string agentId, string sessionId, string currentUrl, string postData, string authenticatedUrl, string containerId, ref string errorMessage)
        {
            allowUrlRequest4 request = new allowUrlRequest4();
            request.agentId = agentId;
            request.sessionId = sessionId;
            request.currentUrl = currentUrl;
            request.postData = postData;
            request.authenticatedUrl = authenticatedUrl;
            request.containerId = containerId;
            request.errorMessage = errorMessage;
            allowUrlResponse4 response = ((RTAgentServices3_32_1) this).allowUrl(request);
            errorMessage = response.errorMessage;
            return response.allowUrlResult;
        }

        public Task<allowUrlResponse4> allowUrlAsync(allowUrlRequest4 request)
        {
            return base.Channel.allowUrlAsync(request);
        }

        public string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall)
        {
            return base.Channel.pkcs11Proxy(agentId, sessionId, pkcs11ProxyFunctionCall);
        }

        public Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall)
        {
            return base.Channel.pkcs11ProxyAsync(agentId, sessionId, pkcs11ProxyFunctionCall);
        }

        public string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall)
        {
            return base.Channel.lunaProxy(agentId, sessionId, lunaProxyFunctionCall);
        }

        public Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall)
        {
            return base.Channel.lunaProxyAsync(agentId, sessionId, lunaProxyFunctionCall);
        }

        public string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall)
        {
            return base.Channel.cspProxy(agentId, sessionId, cspProxyFunctionCall);
        }

        public Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall)
        {
            return base.Channel.cspProxyAsync(agentId, sessionId, cspProxyFunctionCall);
        }

        public bool checkPIN(string sessionId, string certificateHandle, string pin)
        {
            return base.Channel.checkPIN(sessionId, certificateHandle, pin);
        }

        public Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin)
        {
            return base.Channel.checkPINAsync(sessionId, certificateHandle, pin);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        createSAMLAuthRequestResponse2 RTAgentServices3_32_1.createSAMLAuthRequest(createSAMLAuthRequestRequest2 request)
        {
            return base.Channel.createSAMLAuthRequest(request);
        }

        public int createSAMLAuthRequest(string agentId, string domain, ref string authRequest, ref string authRequestId)
        {
            createSAMLAuthRequestRequest2 request = new createSAMLAuthRequestRequest2();
            request.agentId = agentId;
            request.domain = domain;
            request.authRequest = authRequest;
            request.authRequestId = authRequestId;
            createSAMLAuthRequestResponse2 response = ((RTAgentServices3_32_1) this).createSAMLAuthRequest(request);
            authRequest = response.authRequest;
            authRequestId = response.authRequestId;
            return response.createSAMLAuthRequestResult;
        }

        public Task<createSAMLAuthRequestResponse2> createSAMLAuthRequestAsync(createSAMLAuthRequestRequest2 request)
        {
            return base.Channel.createSAMLAuthRequestAsync(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        checkSAMLAuthRequestResponse2 RTAgentServices3_32_1.checkSAMLAuthRequest(checkSAMLAuthRequestRequest2 request)
        {
            return base.Channel.checkSAMLAuthRequest(request);
        }

        public int checkSAMLAuthRequest(string agentId, string authRequestId, ref string token)
        {
            checkSAMLAuthRequestRequest2 request = new checkSAMLAuthRequestRequest2();
            request.agentId = agentId;
            request.authRequestId = authRequestId;
            request.token = token;
            checkSAMLAuthRequestResponse2 response = ((RTAgentServices3_32_1) this).checkSAMLAuthRequest(request);
            token = response.token;
            return response.checkSAMLAuthRequestResult;
        }

        public Task<checkSAMLAuthRequestResponse2> checkSAMLAuthRequestAsync(checkSAMLAuthRequestRequest2 request)
        {
            return base.Channel.checkSAMLAuthRequestAsync(request);
        }

        public int heartbeat(string token)
        {
            return base.Channel.heartbeat(token);
        }

        public Task<int> heartbeatAsync(string token)
        {
            return base.Channel.heartbeatAsync(token);
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="getCredentials", WrapperNamespace="urn:dorteto:ellaren:agent:ws:0", IsWrapped=true)]
    public class getCredentialsRequest9
    {
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:0", Order=0)]
        public string agentId;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:0", Order=1)]
        public string activationCode;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:0", Order=2)]
        public string username;
        [MessageBodyMember(Namespace="urn:dorteto:ellaren:agent:ws:0", Order=3)]
        public string password;

        public getCredentialsRequest9()
        {
        }

        public getCredentialsRequest9(string agentId, string activationCode, string username, string password)
        {
            this.agentId = agentId;
            this.activationCode = activationCode;
            this.username = username;
            this.password = password;
        }
    }
}
