using FenraLia.Interfaces;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Xml;
using TelveDex;
using TorriVo.Loggers;

namespace FenraLia
{
    /// <summary>
    /// (In namespace FenraLia: FenraLia.cs and frmBase.cs both name it without a qualifier.)
    /// The tray's requests to the service: TCP id 3 (RTTRAY), encrypted by the base with the tray
    /// crypto. Each call is &lt;TrayIconCall&gt;&lt;call&gt;&lt;sid/&gt;fields...&lt;/call&gt;&lt;/TrayIconCall&gt;
    /// (ChangePassword goes under LocalUsersCall, as Login does), named after RTTrayHandle's tag
    /// tests. Replies are read by RTTrayResponse: result, personaltoken, requestAuth, requestAuthId,
    /// username. Lists travel as JSON text in result.
    /// </summary>
    public class ServiceCom : ServiceComBase
    {
        private const int RTTRAY_ID = 3;

        public ServiceCom(string sid) : base(sid, RTTRAY_ID)
        {
        }

        /// <summary>
        /// Every answer of the service passes here: the server's connection errors and its answers
        /// set the tray's connection state (icon, About).
        /// </summary>
        protected override RTTrayResponse HandleCalls(byte[] buffer)
        {
            RTTrayResponse response = base.HandleCalls(buffer);
            frmBase form = FenraLia.frmbase;
            if (form != null && form.IsHandleCreated && (response.result >= 0 || response.result == (int)LocalUsersLoginResults.CONNECTION_ERROR
                || response.result == (int)LocalUsersLoginResults.CONNECTION_ERROR_NOT_TRUSTED_SERVER))
            {
                form.BeginInvoke((Action)(() => form.changeConnectionStatus(response.result >= 0, response.result == (int)LocalUsersLoginResults.CONNECTION_ERROR_NOT_TRUSTED_SERVER)));
            }
            return response;
        }

        private RTTrayResponse Call(string root, string call, params string[] fields)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", null, null));
            XmlElement element = xmlDoc.CreateElement(call);
            xmlDoc.AppendChild(xmlDoc.CreateElement(root)).AppendChild(element);
            element.AppendChild(xmlDoc.CreateElement("sid")).InnerText = this.sid;
            // fields are name/value pairs; a repeated name gives a list
            for (int i = 0; i + 1 < fields.Length; i += 2)
            {
                element.AppendChild(xmlDoc.CreateElement(fields[i])).InnerText = fields[i + 1] ?? "";
            }
            return HandleCalls(System.Text.Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        private int CallResult(string root, string call, params string[] fields)
        {
            try
            {
                return Call(root, call, fields).result;
            }
            catch (Exception e)
            {
                LogManager.Error("An error occurred trying to call " + call, e);
                return -1;
            }
        }

        public int CreateSAMLAuthRequest(ref string url, ref string requestAuthId)
        {
            return CreateAuthRequest("createSAMLAuthRequest", ref url, ref requestAuthId);
        }

        public int CreateOAUTH2AuthRequest(ref string url, ref string requestAuthId)
        {
            return CreateAuthRequest("createOAUTH2AuthRequest", ref url, ref requestAuthId);
        }

        public int CheckSAMLAuthRequest(string requestAuthId, ref string userIdentity)
        {
            return CheckAuthRequest("checkSAMLAuthRequest", requestAuthId, ref userIdentity);
        }

        public int CheckOAUTH2AuthRequest(string requestAuthId, ref string userIdentity)
        {
            return CheckAuthRequest("checkOAUTH2AuthRequest", requestAuthId, ref userIdentity);
        }

        private int CreateAuthRequest(string call, ref string url, ref string requestAuthId)
        {
            try
            {
                RTTrayResponse response = Call("TrayIconCall", call, "domain", FenraLia.default_domain);
                url = response.AuthRequest;
                requestAuthId = response.AuthRequestId;
                return response.result;
            }
            catch (Exception e)
            {
                LogManager.Error("An error occurred trying to call " + call, e);
                return -1;
            }
        }

        private int CheckAuthRequest(string call, string requestAuthId, ref string userIdentity)
        {
            try
            {
                RTTrayResponse response = Call("TrayIconCall", call, "authRequestId", requestAuthId);
                if (response.result == 0)
                {
                    // The session token comes with the OK, as with Login: ClientCom and the
                    // personal area send it back.
                    SetToken(response.token);
                    userIdentity = response.Username;
                }
                return response.result;
            }
            catch (Exception e)
            {
                LogManager.Error("An error occurred trying to call " + call, e);
                return -1;
            }
        }

        /// <summary>
        /// The AgentMask bits of the session (1 default domain, 2 personal area, 4 remember
        /// password); none when the service cannot be asked.
        /// </summary>
        public int getAgentParameters()
        {
            int mask = CallResult("TrayIconCall", "getAgentParameters");
            return mask < 0 ? 0 : mask;
        }

        /// <summary>
        /// A fresh personal-area token (result) and the server's URL (requestAuth).
        /// </summary>
        public string getPersonalAreaToken(out string url)
        {
            RTTrayResponse response = Call("TrayIconCall", "getPersonalAreaToken", "token", GetToken());
            url = response.AuthRequest;
            return response.strResult;
        }

        /// <summary>
        /// The session's certificates and the ids the service has preselected for this user,
        /// from result's JSON {"certificates":[CertificateInfo...],"preselected":[id...]}.
        /// </summary>
        public void getUserCertificates(out List<CertificateInfo> certificates, out List<string> preselected)
        {
            JObject o = JObject.Parse(Call("TrayIconCall", "getUserCertificates", "token", GetToken()).strResult);
            certificates = o["certificates"].ToObject<List<CertificateInfo>>();
            preselected = o["preselected"].ToObject<List<string>>();
        }

        public int setSelectedCerts(List<string> certificateIds)
        {
            List<string> fields = new List<string> { "token", GetToken() };
            certificateIds.ForEach(id => { fields.Add("certificateId"); fields.Add(id); });
            return CallResult("TrayIconCall", "setSelectedCerts", fields.ToArray());
        }

        public void sendReport(string encryptedReport)
        {
            CallResult("TrayIconCall", "sendReport", "report", encryptedReport);
        }

        public int ChangePassword(string currentPassword, string newPassword)
        {
            try
            {
                RTTrayResponse response = Call("LocalUsersCall", "ChangePassword", "currentPassword", currentPassword, "newPassword", newPassword);
                if (!string.IsNullOrEmpty(response.token))
                {
                    SetToken(response.token);
                }
                return response.result;
            }
            catch (Exception e)
            {
                LogManager.Error("An error occurred trying to change password", e);
                return -1;
            }
        }

        /// <summary>
        /// The user's answer to the service's AskUserForPin: PIN and usage reason, or a cancel.
        /// </summary>
        public int setPin(string certificateId, string pin, string usageReason, bool userCancelled)
        {
            return CallResult("TrayIconCall", "setPin", "certificateId", certificateId, "pin", pin, "usageReason", usageReason, "userCancelled", userCancelled ? "true" : "false");
        }

        public int changePin(string certificateId, string oldPin, string newPin)
        {
            return CallResult("TrayIconCall", "changePin", "token", GetToken(), "certificateId", certificateId, "oldPin", oldPin, "newPin", newPin);
        }

        /// <summary>
        /// The certificate with that hash, base64 DER in result.
        /// </summary>
        public string getPublicCertificate(string certificateHash)
        {
            return Call("TrayIconCall", "GetPublicCertificate", "certificateHash", certificateHash).strResult;
        }

        public int verifyUnipersonalPolicy(bool isNewUser, int policyId, string userPassword, string certificatePin, string userFullName, string userEmail, string userToken, int templateId)
        {
            return CallResult("TrayIconCall", "Verify", "isNewUser", isNewUser ? "true" : "false", "policyId", policyId.ToString(),
                "userPassword", userPassword, "certificatePin", certificatePin, "userFullName", userFullName,
                "userEmail", userEmail, "userToken", userToken, "templateId", templateId.ToString());
        }
    }
}
