using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorriVo.Loggers;
using System;

namespace DalneTo.Helpers.Actions
{
    /// <summary>
    /// Actions the service hands to a user's tray app. The service's tray-message queue (RTCore.CspUI,
    /// which this library cannot reference) subscribes to TrayMessage and queues each message for
    /// the tray of that SID.
    /// </summary>
    public static class ActionHelper
    {
        /// <summary>
        /// Raised with the user's SID and the JSON message for that user's tray.
        /// </summary>
        public static event Action<string, string> TrayMessage;

        /// <summary>
        /// Asks the tray of the user with this SID to verify the unipersonal policy; the message
        /// carries the keys the tray reads for "VerifyUnipersonalPolicy".
        /// </summary>
        public static void PerformUnipersonalPolicyVerification(string sid, bool isNewUser, int policyId, string userLoginId, string userName, string userEmail, string xmlPolicies, string token, int templateId)
        {
            JObject message = new JObject(
                new JProperty("MessageType", "VerifyUnipersonalPolicy"),
                new JProperty("IsNewUser", isNewUser),
                new JProperty("PolicyId", policyId),
                new JProperty("UserLoginId", userLoginId),
                new JProperty("Username", userName),
                new JProperty("UserEmail", userEmail),
                new JProperty("UserToken", token),
                new JProperty("XmlPolicies", xmlPolicies),
                new JProperty("TemplateId", templateId));
            LogManager.Info("PerformUnipersonalPolicyVerification: policy " + policyId + " for " + sid);
            Action<string, string> handler = TrayMessage;
            if (handler == null)
            {
                LogManager.Error("PerformUnipersonalPolicyVerification: no tray channel for " + sid);
                return;
            }
            handler(sid, message.ToString(Formatting.None));
        }
    }
}
