using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using RTAgentInterface.RTAgentServices;

namespace RTAgentInterface.RTAgentServices
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="urn:dorteto:ellaren:agent:ws:0", ConfigurationName="RTAgentServices.RTAgentServices_0")]
	public interface RTAgentServices_0
	{
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/changeCertificatePINResponse")]
		int changeCertificatePIN(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/changeCertificatePIN", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/changeCertificatePINResponse")]
		System.Threading.Tasks.Task<int> changeCertificatePINAsync(string agentId, string certificateIdstr, string oldPIN, string newPIN, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/verifyLocalUserUnipersonalPolic" +
			"y", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/verifyLocalUserUnipersonalPolic" +
			"yResponse")]
		int verifyLocalUserUnipersonalPolicy(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/verifyLocalUserUnipersonalPolic" +
			"y", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/verifyLocalUserUnipersonalPolic" +
			"yResponse")]
		System.Threading.Tasks.Task<int> verifyLocalUserUnipersonalPolicyAsync(bool isNewUser, int policyId, string userFullName, string userPassword, string certificatePin, string userEmail, string token, int templateId);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getCredentials", ReplyAction="urn" +
			":dorteto:ellaren:agent:ws:0/RTAgentServices_0/getCredentialsResponse")]
		RTAgentInterface.RTAgentServices.getCredentialsResponse9 getCredentials(RTAgentInterface.RTAgentServices.getCredentialsRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getCredentials", ReplyAction="urn" +
			":dorteto:ellaren:agent:ws:0/RTAgentServices_0/getCredentialsResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getCredentialsResponse9> getCredentialsAsync(RTAgentInterface.RTAgentServices.getCredentialsRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/sendCertificate", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/sendCertificateResponse")]
		RTAgentInterface.RTAgentServices.ReturnCode sendCertificate(string agentId, string clientId, string certificate, string certificateHash);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/sendCertificate", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/sendCertificateResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.ReturnCode> sendCertificateAsync(string agentId, string clientId, string certificate, string certificateHash);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/checkUpdate", ReplyAction="urn:evo" +
			"lium:ellaren:agent:ws:0/RTAgentServices_0/checkUpdateResponse")]
		RTAgentInterface.RTAgentServices.checkUpdateResponse9 checkUpdate(RTAgentInterface.RTAgentServices.checkUpdateRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/checkUpdate", ReplyAction="urn:evo" +
			"lium:ellaren:agent:ws:0/RTAgentServices_0/checkUpdateResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkUpdateResponse9> checkUpdateAsync(RTAgentInterface.RTAgentServices.checkUpdateRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentSettings2", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentSettings2Response")]
		int getAgentSettings2(string clientId, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentSettings2", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentSettings2Response")]
		System.Threading.Tasks.Task<int> getAgentSettings2Async(string clientId, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentSettings", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentSettingsResponse")]
		int getAgentSettings(string clientId);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentSettings", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentSettingsResponse")]
		System.Threading.Tasks.Task<int> getAgentSettingsAsync(string clientId);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/login", ReplyAction="urn:dorteto" +
			":ellaren:agent:ws:0/RTAgentServices_0/loginResponse")]
		RTAgentInterface.RTAgentServices.loginResponse9 login(RTAgentInterface.RTAgentServices.loginRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/login", ReplyAction="urn:dorteto" +
			":ellaren:agent:ws:0/RTAgentServices_0/loginResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.loginResponse9> loginAsync(RTAgentInterface.RTAgentServices.loginRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/logout", ReplyAction="urn:evoliu" +
			"m:ellaren:agent:ws:0/RTAgentServices_0/logoutResponse")]
		int logout(string agentId, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/logout", ReplyAction="urn:evoliu" +
			"m:ellaren:agent:ws:0/RTAgentServices_0/logoutResponse")]
		System.Threading.Tasks.Task<int> logoutAsync(string agentId, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/changePassword", ReplyAction="ur" +
			"n:dorteto:ellaren:agent:ws:0/RTAgentServices_0/changePasswordResponse")]
		RTAgentInterface.RTAgentServices.changePasswordResponse9 changePassword(RTAgentInterface.RTAgentServices.changePasswordRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/changePassword", ReplyAction="ur" +
			"n:dorteto:ellaren:agent:ws:0/RTAgentServices_0/changePasswordResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.changePasswordResponse9> changePasswordAsync(RTAgentInterface.RTAgentServices.changePasswordRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getCertHashList", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getCertHashListResponse")]
		string getCertHashList(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getCertHashList", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getCertHashListResponse")]
		System.Threading.Tasks.Task<string> getCertHashListAsync(string agentId, string secret, string token, RTAgentInterface.RTAgentServices.CertificateType certLevel);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/sendReport", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/sendReportResponse")]
		RTAgentInterface.RTAgentServices.sendReportResponse9 sendReport(RTAgentInterface.RTAgentServices.sendReportRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/sendReport", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/sendReportResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.sendReportResponse9> sendReportAsync(RTAgentInterface.RTAgentServices.sendReportRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentId", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentIdResponse")]
		RTAgentInterface.RTAgentServices.getAgentIdResponse9 getAgentId(RTAgentInterface.RTAgentServices.getAgentIdRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentId", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/getAgentIdResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.getAgentIdResponse9> getAgentIdAsync(RTAgentInterface.RTAgentServices.getAgentIdRequest9 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getPublicCertificateResponse")]
		string getPublicCertificate(string agentId, string hash, string secret, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getPublicCertificate", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getPublicCertificateResponse")]
		System.Threading.Tasks.Task<string> getPublicCertificateAsync(string agentId, string hash, string secret, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getActiveApps", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getActiveAppsResponse")]
		string[] getActiveApps(string secret, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getActiveApps", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getActiveAppsResponse")]
		System.Threading.Tasks.Task<string[]> getActiveAppsAsync(string secret, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getPersonalTokenResponse")]
		string getPersonalToken(string secret, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getPersonalToken", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/getPersonalTokenResponse")]
		System.Threading.Tasks.Task<string> getPersonalTokenAsync(string secret, string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/initSession", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/initSessionResponse")]
		System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream> initSession(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/initSession", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/initSessionResponse")]
		System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, System.IO.MemoryStream>> initSessionAsync(string agentId, string clientversion, string secret, string process, string commandLine, string token, string systemDataReport, bool stream);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/registerAgent", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/registerAgentResponse")]
		bool registerAgent(string agentId, string clientversion, string secret, string systemDataReport);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/registerAgent", ReplyAction="" +
			"urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/registerAgentResponse")]
		System.Threading.Tasks.Task<bool> registerAgentAsync(string agentId, string clientversion, string secret, string systemDataReport);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/auditAction", ReplyAction="urn" +
			":dorteto:ellaren:agent:ws:0/RTAgentServices_0/auditActionResponse")]
		string auditAction(string info, string id_cert, string url, string ticket);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/auditAction", ReplyAction="urn" +
			":dorteto:ellaren:agent:ws:0/RTAgentServices_0/auditActionResponse")]
		System.Threading.Tasks.Task<string> auditActionAsync(string info, string id_cert, string url, string ticket);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/allowUrl", ReplyAction="urn:evol" +
			"ium:ellaren:agent:ws:0/RTAgentServices_0/allowUrlResponse")]
		RTAgentInterface.RTAgentServices.allowUrlResponse5 allowUrl(RTAgentInterface.RTAgentServices.allowUrlRequest5 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/allowUrl", ReplyAction="urn:evol" +
			"ium:ellaren:agent:ws:0/RTAgentServices_0/allowUrlResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.allowUrlResponse5> allowUrlAsync(RTAgentInterface.RTAgentServices.allowUrlRequest5 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/pkcs11Proxy", ReplyAction="ur" +
			"n:dorteto:ellaren:agent:ws:0/RTAgentServices_0/pkcs11ProxyResponse")]
		string pkcs11Proxy(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/pkcs11Proxy", ReplyAction="ur" +
			"n:dorteto:ellaren:agent:ws:0/RTAgentServices_0/pkcs11ProxyResponse")]
		System.Threading.Tasks.Task<string> pkcs11ProxyAsync(string agentId, string sessionId, string pkcs11ProxyFunctionCall);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/lunaProxy", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/lunaProxyResponse")]
		string lunaProxy(string agentId, string sessionId, string lunaProxyFunctionCall);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/lunaProxy", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/lunaProxyResponse")]
		System.Threading.Tasks.Task<string> lunaProxyAsync(string agentId, string sessionId, string lunaProxyFunctionCall);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/cspProxy", ReplyAction="urn:e" +
			"volium:ellaren:agent:ws:0/RTAgentServices_0/cspProxyResponse")]
		string cspProxy(string agentId, string sessionId, string cspProxyFunctionCall);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/cspProxy", ReplyAction="urn:e" +
			"volium:ellaren:agent:ws:0/RTAgentServices_0/cspProxyResponse")]
		System.Threading.Tasks.Task<string> cspProxyAsync(string agentId, string sessionId, string cspProxyFunctionCall);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/checkPIN", ReplyAction="urn:ev" +
			"olium:ellaren:agent:ws:0/RTAgentServices_0/checkPINResponse")]
		bool checkPIN(string sessionId, string certificateHandle, string pin);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/checkPIN", ReplyAction="urn:ev" +
			"olium:ellaren:agent:ws:0/RTAgentServices_0/checkPINResponse")]
		System.Threading.Tasks.Task<bool> checkPINAsync(string sessionId, string certificateHandle, string pin);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/createSAMLAuthRequestResponse")]
		RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse3 createSAMLAuthRequest(RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest3 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/createSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/createSAMLAuthRequestResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.createSAMLAuthRequestResponse3> createSAMLAuthRequestAsync(RTAgentInterface.RTAgentServices.createSAMLAuthRequestRequest3 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/checkSAMLAuthRequestResponse")]
		RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse3 checkSAMLAuthRequest(RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest3 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/checkSAMLAuthRequest", ReplyAction="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/checkSAMLAuthRequestResponse")]
		System.Threading.Tasks.Task<RTAgentInterface.RTAgentServices.checkSAMLAuthRequestResponse3> checkSAMLAuthRequestAsync(RTAgentInterface.RTAgentServices.checkSAMLAuthRequestRequest3 request);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/heartbeat", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/heartbeatResponse")]
		int heartbeat(string token);
		
		[System.ServiceModel.OperationContractAttribute(Action="urn:dorteto:ellaren:agent:ws:0/RTAgentServices_0/heartbeat", ReplyAction="urn:" +
			"dorteto:ellaren:agent:ws:0/RTAgentServices_0/heartbeatResponse")]
		System.Threading.Tasks.Task<int> heartbeatAsync(string token);
	}
}
