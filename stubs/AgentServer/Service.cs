// Stand-in for the agent web service: its data (<data folder>/data.txt: users, activation codes,
// identity providers, certificates, CA certificates, allowed hosts; the format is at the top of that
// file) and its operations, each computed from the request and that data. Changes (passwords, PINs,
// sessions, reports, certificates sent back) stay in memory. The key operations are in Service.Keys.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using RTAgentInterface.RTAgentServices;

namespace AgentServer
{
    class User { public string Name, Password, State, PersonalToken; public int Mask; }

    class Cert
    {
        public User Owner; public string Id, Pin, Flags; public X509Certificate2 X509;
        public bool Has(string flag) => Flags.Split(',').Contains(flag);
    }

    public partial class Service
    {
        // Login result per user state, as the tray reads them (008 LocalUsersLoginResults); a wrong password is 10.
        static readonly Dictionary<string, int> StateCodes = new Dictionary<string, int> { ["active"] = 0, ["mustchange"] = 2, ["blocked"] = 6, ["expired"] = 7, ["disabled"] = 9 };
        const int Failed = 1, WrongPassword = 10;

        public readonly X509Certificate2 TlsCertificate;
        readonly string baseUrl;
        int mask;
        readonly Dictionary<string, User> users = new Dictionary<string, User>(), activations = new Dictionary<string, User>(), idps = new Dictionary<string, User>();
        readonly List<Cert> certs = new List<Cert>();
        readonly List<X509Certificate2> cas = new List<X509Certificate2>();
        readonly HashSet<string> allowedHosts = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        // Agent id per client id; last report per agent id; certificates agents sent back, by SHA-1 hash.
        readonly Dictionary<string, string> agentIds = new Dictionary<string, string>(), reports = new Dictionary<string, string>(), backups = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // Session token -> user; SAML/OAUTH2 request id -> user of the domain's identity provider, before and after the sign-in.
        readonly Dictionary<string, User> sessions = new Dictionary<string, User>(), pending = new Dictionary<string, User>(), signedIn = new Dictionary<string, User>();
        readonly Dictionary<string, Func<Dictionary<string, object>, object[]>> handlers;

        public Service(string folder, string baseUrl)
        {
            this.baseUrl = baseUrl;
            foreach (string line in File.ReadAllLines(Path.Combine(folder, "data.txt")))
            {
                string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                switch (f.FirstOrDefault())
                {
                    case "tls": TlsCertificate = new X509Certificate2(Path.Combine(folder, f[1]), f[2]); break;
                    case "mask": mask = int.Parse(f[1]); break;
                    case "user": users[f[1]] = new User { Name = f[1], Password = f[2], State = f[3], Mask = int.Parse(f[4]), PersonalToken = f[5] }; break;
                    case "activation": activations[f[1]] = users[f[2]]; break;
                    case "idp": idps[f[1]] = users[f[2]]; break;
                    case "cert": certs.Add(new Cert { Owner = users[f[1]], Id = f[2], Pin = f[4], Flags = f.ElementAtOrDefault(5) ?? "", X509 = new X509Certificate2(Path.Combine(folder, f[3]), f[4], X509KeyStorageFlags.Exportable) }); break;
                    case "ca": cas.Add(new X509Certificate2(Path.Combine(folder, f[1]))); break;
                    case "allow": allowedHosts.Add(f[1]); break;
                }
            }
            handlers = new Dictionary<string, Func<Dictionary<string, object>, object[]>>
            {
                ["login"] = a => Login(S(a, "username"), S(a, "password"), S(a, "token")),
                ["logout"] = a => R(sessions.Remove(S(a, "token") ?? "") ? 0 : 1),
                ["heartbeat"] = a => R(Session(a) != null ? 0 : 1), // HeartBeatResult OK / RELOGIN
                ["getCredentials"] = a => activations.TryGetValue(S(a, "activationCode") ?? "", out var u) ? R(true, u.Name, u.Password) : R(false, null, null),
                ["changePassword"] = a => R(ChangePassword(Session(a), S(a, "currentPassword"), S(a, "newPassword")), S(a, "token")),
                ["changeCertificatePIN"] = a => R(ChangePin(Session(a), S(a, "certificateIdstr"), S(a, "oldPIN"), S(a, "newPIN"))),
                ["getAgentSettings"] = a => R(mask),
                ["getAgentSettings2"] = a => R(Session(a)?.Mask ?? mask),
                ["getPersonalToken"] = a => R(Session(a)?.PersonalToken ?? ""),
                ["getPublicCertificate"] = a => R(certs.Select(c => c.X509).Concat(cas).Where(c => c.Thumbprint.Equals(S(a, "hash"), StringComparison.OrdinalIgnoreCase)).Select(c => Convert.ToBase64String(c.RawData)).FirstOrDefault()
                    ?? (backups.TryGetValue(S(a, "hash") ?? "", out var backup) ? backup : "")),
                ["verifyLocalUserUnipersonalPolicy"] = a => R(VerifyPolicy(Session(a), (bool)a["isNewUser"], S(a, "userFullName"), S(a, "userPassword"), S(a, "certificatePin"))),
                ["createSAMLAuthRequest"] = a => CreateAuth(S(a, "domain"), r => (int)r),
                ["checkSAMLAuthRequest"] = a => CheckAuth(S(a, "authRequestId"), r => (int)r),
                ["CreateOAUTH2AuthRequest"] = a => CreateAuth(S(a, "domain"), r => r),
                ["CheckOAUTH2AuthRequest"] = a => CheckAuth(S(a, "authRequestId"), r => r),
                // The report loop: an agent id per client id, any agent id registers, the report is kept.
                ["getAgentId"] = a => R(0, agentIds.TryGetValue(S(a, "clientId") ?? "", out var id) ? id : agentIds[S(a, "clientId") ?? ""] = Guid.NewGuid().ToString()),
                ["registerAgent"] = a => R(!string.IsNullOrEmpty(S(a, "agentId"))),
                ["sendReport"] = a => SendReport(S(a, "agentId"), S(a, "report")),
                ["sendCertificate"] = a => R(Backup(S(a, "certificate"), S(a, "certificateHash"))),
                ["getCertHashList"] = a => R(HashList(Session(a), (CertificateType)a["certLevel"])),
                ["initSession"] = a => R(InitSession(S(a, "token"), (bool)a["stream"])),
                ["allowUrl"] = a => R(AllowUrl(S(a, "sessionId"), S(a, "currentUrl")), S(a, "errorMessage")),
                ["lunaProxy"] = a => R(Csp(S(a, "sessionId"), S(a, "lunaProxyFunctionCall"))),
                ["cspProxy"] = a => R(Csp(S(a, "sessionId"), S(a, "cspProxyFunctionCall"))),
                ["pkcs11Proxy"] = a => R(Pkcs11(S(a, "sessionId"), S(a, "pkcs11ProxyFunctionCall"))),
                ["NCryptSignHash"] = a => R(NCrypt((NCryptBaseModel)a["nCryptSignHashModel"])),
                ["NCryptDecrypt"] = a => R(NCrypt((NCryptBaseModel)a["nCryptDecryptModel"])),
            };
        }

        public object[] Call(string operation, Dictionary<string, object> args)
        {
            if (!handlers.TryGetValue(operation, out var handler)) throw new NotSupportedException("Operation not served: " + operation);
            lock (this) return handler(args);
        }

        /// <summary>The identity provider's page for a request was opened: its user is signed in (null for an unknown request).</summary>
        public string SignIn(string requestId)
        {
            lock (this)
            {
                if (!pending.TryGetValue(requestId, out var user)) return null;
                pending.Remove(requestId);
                signedIn[requestId] = user;
                return user.Name;
            }
        }

        static object[] R(params object[] values) => values;

        static string S(Dictionary<string, object> args, string name) => args.TryGetValue(name, out var v) ? v as string : null;

        User Session(Dictionary<string, object> args) => sessions.TryGetValue(S(args, "token") ?? "", out var user) ? user : null;

        string NewSession(User user)
        {
            string token = Guid.NewGuid().ToString("N");
            sessions[token] = user;
            return token;
        }

        /// <summary>A user name and password open a session (also for a user who must change the password);
        /// no user name re-checks the given session token.</summary>
        object[] Login(string name, string password, string token)
        {
            if (string.IsNullOrEmpty(name)) return R(sessions.ContainsKey(token ?? "") ? 0 : Failed, token);
            if (!users.TryGetValue(name, out var user)) return R(Failed, null);
            int code = StateCodes[user.State];
            if (code != 6 && code != 9 && user.Password != password) code = WrongPassword;
            return R(code, code == 0 || code == 2 || code == 7 ? NewSession(user) : null);
        }

        int ChangePassword(User user, string current, string next)
        {
            if (user == null) return Failed;
            if (user.Password != current) return WrongPassword;
            user.Password = next;
            if (user.State == "mustchange" || user.State == "expired") user.State = "active";
            return 0;
        }

        int ChangePin(User user, string certificateId, string oldPin, string newPin)
        {
            Cert cert = FindCert(user, certificateId);
            if (cert == null) return Failed;
            if (cert.Pin != oldPin) return WrongPassword;
            cert.Pin = newPin;
            return 0;
        }

        /// <summary>A new local user is registered with its password; an existing one must give its password
        /// and the PIN of one of its certificates. Needs a live session.</summary>
        int VerifyPolicy(User session, bool isNewUser, string name, string password, string pin)
        {
            if (session == null || string.IsNullOrEmpty(name) || users.TryGetValue(name, out var user) == isNewUser) return Failed;
            if (isNewUser)
                users[name] = new User { Name = name, Password = password, State = "active", Mask = mask, PersonalToken = "" };
            else if (user.Password != password || !certs.Any(c => c.Owner == user && c.Pin == pin))
                return WrongPassword;
            return 0;
        }

        object[] CreateAuth(string domain, Func<CreateIDPRequestResult, object> result)
        {
            if (!idps.TryGetValue(domain ?? "", out var user)) return R(result(CreateIDPRequestResult.INVALID_DOMAIN), null, null);
            string id = Guid.NewGuid().ToString("N");
            pending[id] = user;
            return R(result(CreateIDPRequestResult.OK), $"{baseUrl}/idp/{id}", id);
        }

        object[] CheckAuth(string id, Func<CheckIDPRequestResult, object> result)
        {
            if (!signedIn.TryGetValue(id ?? "", out var user))
                return R(result(pending.ContainsKey(id ?? "") ? CheckIDPRequestResult.AUTHNREQUEST_EXISTS_NO_USER : CheckIDPRequestResult.AUTHNREQUEST_NOT_EXISTS), null, null);
            signedIn.Remove(id);
            if (user.State == "blocked" || user.State == "disabled") return R(result(CheckIDPRequestResult.USER_NOT_EXISTS_OR_DISABLED), null, null);
            return R(result(CheckIDPRequestResult.OK), NewSession(user), user.Name);
        }

        /// <summary>The hashes the server lacks among the report's certificates (CertificateHash elements)
        /// go back as ReportResponse/LostCertificates/id; 1 for a report that is not XML.</summary>
        object[] SendReport(string agentId, string report)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(report ?? ""); } catch (XmlException) { return R(1, null); }
            reports[agentId ?? ""] = report;
            var lost = doc.SelectNodes("//CertificateHash").Cast<XmlNode>().Select(n => n.InnerText.Trim()).Distinct(StringComparer.OrdinalIgnoreCase)
                .Where(h => h != "" && !backups.ContainsKey(h) && !certs.Select(c => c.X509).Concat(cas).Any(c => c.Thumbprint.Equals(h, StringComparison.OrdinalIgnoreCase)));
            return R(0, "<ReportResponse><LostCertificates>" + string.Concat(lost.Select(h => "<id>" + SecurityElement.Escape(h) + "</id>")) + "</LostCertificates></ReportResponse>");
        }

        /// <summary>A certificate sent back (base64 DER) is kept when it has the hash it is sent under.</summary>
        ReturnCode Backup(string certificate, string hash)
        {
            try
            {
                if (!new X509Certificate2(Convert.FromBase64String(certificate)).Thumbprint.Equals(hash, StringComparison.OrdinalIgnoreCase)) return ReturnCode.ERROR;
            }
            catch (Exception) { return ReturnCode.ERROR; }
            backups[hash] = certificate;
            return ReturnCode.OK;
        }

        /// <summary>CA_ROOT: the CA certificates' hashes; PRIVATE: the session user's certificates as
        /// hash:needPin:modificablePin:usageReason (1/0); separated by ';'.</summary>
        string HashList(User user, CertificateType level) => string.Join(";", level == CertificateType.CA_ROOT ? cas.Select(c => c.Thumbprint)
            : certs.Where(c => level == CertificateType.PRIVATE && c.Owner == user && user != null)
                .Select(c => string.Join(":", c.X509.Thumbprint, Flag(c, "pin"), Flag(c, "modpin"), Flag(c, "reason"))));

        static string Flag(Cert cert, string flag) => cert.Has(flag) ? "1" : "0";
    }
}
