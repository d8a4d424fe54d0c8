/*
 * Serves PKCS#11 calls that arrive as XML messages, answering them from a local SQL CE store and
 * forwarding only signing to the server. processMessage parses each call and creates the store
 * once. It runs dispatch under one lock and sends back the same message with the result and output
 * params filled in. C_OpenSession must come first: it stores a session row for the user, process
 * id and process name, plus three object rows per certificate. Later calls find that session again
 * from the same three values. Per-session find and sign state lives in static dictionaries keyed
 * by session id, so C_FindObjectsInit must precede C_FindObjects and C_SignInit must precede
 * C_Sign.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using ActionMessagePKCS11;
using hsmVirtual;
using hsmVirtual.comObjects;
using hsmVirtual.utils;

namespace RTCore
{
    /// <summary>
    /// The PKCS#11 requests of the native module (TCP id 5). Each message names the function and
    /// carries its arguments as params under the standard's argument names, plus "sid" (the
    /// user's SID, bytes) and "pid" of the calling process. A session (C_OpenSession) holds the
    /// user's certificates with their private and public keys as objects of the local store;
    /// signing goes to the server (pkcs11Proxy).
    /// </summary>
    public partial class RTPKCS11Proxy
    {
        /// <summary>
        /// PKCS#11 object class and type codes, written into CKA_CLASS, CKA_KEY_TYPE and
        /// CKA_CERTIFICATE_TYPE through ulongValue.
        /// </summary>
        private const ulong CKO_CERTIFICATE = 1, CKO_PUBLIC_KEY = 2, CKO_PRIVATE_KEY = 3, CKK_RSA = 0, CKC_X_509 = 0;

        // per session: the find template and how many objects were already returned; the signing key
        private static readonly Dictionary<int, List<PKCS11_CK_ATTRIBUTE>> findTemplates = new Dictionary<int, List<PKCS11_CK_ATTRIBUTE>>();
        /// <summary>
        /// Where the next C_FindObjects call resumes; it is reset to 0 by C_FindObjectsInit and
        /// written back after each C_FindObjects call, so repeated calls walk through the matches
        /// instead of restarting.
        /// </summary>
        private static readonly Dictionary<int, ulong> findOffsets = new Dictionary<int, ulong>();
        private static readonly Dictionary<int, ulong> signKeys = new Dictionary<int, ulong>();
        /// <summary>
        /// Serializes every request against the store and the three dictionaries; sign is the one
        /// place that releases it temporarily.
        /// </summary>
        private static readonly object dbLock = new object();

        /// <summary>
        /// Parses the call, runs it and serializes the call object back, so the reply echoes the
        /// request with _function_result set and params changed in place. Any exception, including
        /// a missing or wrongly typed param, becomes CKR_GENERAL_ERROR rather than an error to the
        /// caller.
        /// </summary>
        public static string processMessage(string message)
        {
            ActionMessagePKCS11_p_1_0 call = new ActionMessagePKCS11_p_1_0();
            call.FromXML(message);
            Module1.log("RTPKCS11Proxy::processMessage " + call._function_call, LogType.INFO);
            try
            {
                lock (dbLock)
                {
                    // The flag is tested inside the lock so that concurrent first requests create
                    // the store only once.
                    if (!isDBCreated)
                    {
                        createDB();
                        isDBCreated = true;
                    }
                    call._function_result = dispatch(call);
                }
            }
            catch (Exception ex)
            {
                Module1.log("RTPKCS11Proxy::processMessage error: " + ex.Message, LogType.ERROR);
                call._function_result = CKR.CKR_GENERAL_ERROR;
            }
            return call.ToXML();
        }

        /// <summary>
        /// Functions needing no session are answered first; every other function is checked against
        /// the caller's stored session before it runs.
        /// </summary>
        private static CKR dispatch(ActionMessagePKCS11_p_1_0 call)
        {
            PKCS11ParamList p = call._pkcs11_params;
            byte[] sidBytes = p.Get("sid") as byte[];
            // A call without "sid" gets an empty SID and so only finds sessions stored under the
            // empty SID.
            string sid = sidBytes != null ? Encoding.UTF8.GetString(sidBytes) : "";
            // Unboxing needs the param to be a boxed ulong; any other type throws and ends as
            // CKR_GENERAL_ERROR. A missing pid becomes 0.
            int pid = (int)(ulong)(p.Get("pid") ?? 0UL);
            switch (call._function_call)
            {
                // These keep no state; login has no effect here because the PIN is asked for at
                // signing time.
                case PKCS11_Function.C_Initialize:
                case PKCS11_Function.C_Finalize:
                case PKCS11_Function.C_Login:
                case PKCS11_Function.C_Logout:
                    return CKR.CKR_OK;
                case PKCS11_Function.C_GetSlotList:
                    // Always one slot, with ID 1.
                    p.Set("pSlotList", new ulong[] { 1 });
                    p.Set("pulCount", 1UL);
                    return CKR.CKR_OK;
                case PKCS11_Function.C_OpenSession:
                    return openSession(p, sid, pid, call._process);
            }
            // The session is found from SID, pid and process name, not from the handle; 0 means
            // the caller has none.
            int sessionId = getDBSessionId(sid, pid, call._process);
            object hSession = p.Get("hSession");
            // hSession is optional, but when given it must match. For example, stored session 7
            // with hSession 8 gives CKR_SESSION_HANDLE_INVALID.
            if (sessionId == 0 || (hSession != null && (ulong)hSession != (ulong)sessionId))
            {
                return CKR.CKR_SESSION_HANDLE_INVALID;
            }
            switch (call._function_call)
            {
                case PKCS11_Function.C_CloseSession:
                    return closeSession(sessionId);
                case PKCS11_Function.C_FindObjectsInit:
                    // A missing template is stored as an empty list; the entry's presence is what
                    // C_FindObjects checks.
                    findTemplates[sessionId] = (List<PKCS11_CK_ATTRIBUTE>)p.Get("pTemplate") ?? new List<PKCS11_CK_ATTRIBUTE>();
                    findOffsets[sessionId] = 0;
                    return CKR.CKR_OK;
                case PKCS11_Function.C_FindObjects:
                    {
                        if (!findTemplates.ContainsKey(sessionId))
                        {
                            return CKR.CKR_OPERATION_NOT_INITIALIZED;
                        }
                        // ulMaxObjectCount is required; the list is pre-sized with max zero
                        // handles for the lookup to fill.
                        ulong max = (ulong)p.Get("ulMaxObjectCount");
                        List<ulong> found = new List<ulong>(new ulong[max]);
                        ulong count = 0, offset = findOffsets[sessionId];
                        CKR result = getDBPKCS11ObjectHandleByAttribute(sessionId, findTemplates[sessionId], max, found, ref count, ref offset);
                        findOffsets[sessionId] = offset;
                        // Both outputs are capped at max. For example, count 5 with max 3 returns
                        // the first three handles and a count of 3.
                        p.Set("phObject", found.GetRange(0, (int)Math.Min(count, max)).ToArray());
                        p.Set("pulObjectCount", Math.Min(count, max));
                        return result;
                    }
                case PKCS11_Function.C_FindObjectsFinal:
                    findTemplates.Remove(sessionId);
                    findOffsets.Remove(sessionId);
                    return CKR.CKR_OK;
                case PKCS11_Function.C_GetAttributeValue:
                    {
                        List<PKCS11_CK_ATTRIBUTE> template = (List<PKCS11_CK_ATTRIBUTE>)p.Get("pTemplate");
                        // The lookup fills the template entries in place; setting it back puts the
                        // values and lengths into the reply.
                        CKR result = getDBPKCS11Attribute((ulong)p.Get("hObject"), sessionId, template);
                        p.Set("pTemplate", template);
                        return result;
                    }
                case PKCS11_Function.C_SignInit:
                    // The key handle is only stored here; sign checks it through its CKA_ID.
                    signKeys[sessionId] = (ulong)p.Get("hKey");
                    return CKR.CKR_OK;
                case PKCS11_Function.C_Sign:
                    return sign(call, sessionId, sid);
                default:
                    return CKR.CKR_FUNCTION_NOT_SUPPORTED;
            }
        }

        /// <summary>
        /// A new session of that process (it replaces the process's earlier one) holding the user's
        /// certificates of the server session.
        /// </summary>
        private static CKR openSession(PKCS11ParamList p, string sid, int pid, string process)
        {
            // Certificates are fetched before the server session is checked, so a missing server
            // session still costs this call.
            CspUI ui = CspUI.getInstance(sid);
            List<CertificateInfo> certificates = ui.getSessionCertificates(process, "", pid, sid);
            hsmCommonWrapper wrapper = (hsmCommonWrapper)RTProxy.hsmCommonWrappersKSP[sid];
            // Without a server session, signing could not be forwarded, so the open is refused as
            // CKR_TOKEN_NOT_PRESENT.
            string serverSessionId = wrapper != null && wrapper._manager != null ? wrapper._manager.getSessionId() : null;
            if (string.IsNullOrEmpty(serverSessionId))
            {
                return CKR.CKR_TOKEN_NOT_PRESENT;
            }
            // Closing the earlier session of the same SID, pid and process keeps one session per
            // process and drops its object rows.
            closeSession(getDBSessionId(sid, pid, process));
            int sessionId = createDBNewSession(sid, pid, process, ui.getToken(), serverSessionId);
            if (sessionId == 0)
            {
                return CKR.CKR_GENERAL_ERROR;
            }
            // Each certificate adds three object rows whose handles are stored back on the
            // certificate.
            foreach (CertificateInfo certificate in certificates)
            {
                insertDBCertificate(sessionId, certificate);
            }
            p.Set("phSession", (ulong)sessionId);
            return CKR.CKR_OK;
        }

        /// <summary>
        /// Handle 0 means no session and is treated as success, which lets openSession call this
        /// unconditionally.
        /// </summary>
        private static CKR closeSession(int sessionId)
        {
            if (sessionId == 0)
            {
                return CKR.CKR_OK;
            }
            // Object rows go first, then the session row, both selected by session id.
            foreach (string sql in new[] { "DELETE FROM certificates WHERE fk_session_id = @sessionId", "DELETE FROM sessions WHERE int_sessions_id = @sessionId" })
            {
                SqlCeCommand command = dbConn.CreateCommand();
                command.CommandText = sql;
                command.Parameters.Add(new SqlCeParameter("@sessionId", sessionId));
                command.ExecuteNonQuery();
            }
            findTemplates.Remove(sessionId);
            signKeys.Remove(sessionId);
            return CKR.CKR_OK;
        }

        /// <summary>
        /// The certificate and its private and public keys as three objects of the session, with
        /// the attributes of certificateAttributes1..3 in the columns of the same names.
        /// </summary>
        private static void insertDBCertificate(int sessionId, CertificateInfo certificate)
        {
            // Throws on bad base64 or an unparseable certificate. GetRSAPublicKey returns null for
            // non-RSA keys, so ExportParameters then throws, and processMessage turns either
            // failure into CKR_GENERAL_ERROR.
            X509Certificate2 x509 = new X509Certificate2(Convert.FromBase64String(certificate._x509_64));
            RSAParameters rsa = x509.GetRSAPublicKey().ExportParameters(false);
            // The alias arrives as base64 of UTF-16 text; it is re-encoded as UTF-8 for CKA_LABEL
            // and kept as text for the alias column.
            string alias = Encoding.Unicode.GetString(Convert.FromBase64String(certificate._certificate_alias));
            byte[] id = Encoding.UTF8.GetBytes(certificate._id), label = Encoding.UTF8.GetBytes(alias);
            // The same CKA_ID and CKA_LABEL go on all three objects, which is how a caller pairs a
            // certificate with its keys.
            certificate.certificateAttributes1 = attributes("CKA_CLASS", ulongValue(CKO_CERTIFICATE), "CKA_LABEL", label, "CKA_TOKEN", new byte[] { 1 }, "CKA_PRIVATE", new byte[] { 0 },
                "CKA_ID", id, "CKA_CERTIFICATE_TYPE", ulongValue(CKC_X_509), "CKA_SUBJECT", x509.SubjectName.RawData, "CKA_ISSUER", x509.IssuerName.RawData,
                "CKA_SERIAL_NUMBER", derInteger(x509.GetSerialNumber()), "CKA_VALUE", x509.RawData);
            certificate.certificateAttributes2 = attributes("CKA_CLASS", ulongValue(CKO_PRIVATE_KEY), "CKA_LABEL", label, "CKA_KEY_TYPE", ulongValue(CKK_RSA), "CKA_TOKEN", new byte[] { 1 },
                "CKA_PRIVATE", new byte[] { 1 }, "CKA_ID", id, "CKA_SUBJECT", x509.SubjectName.RawData, "CKA_SIGN", new byte[] { 1 }, "CKA_DECRYPT", new byte[] { 1 },
                "CKA_SENSITIVE", new byte[] { 1 }, "CKA_EXTRACTABLE", new byte[] { 0 }, "CKA_MODULUS", rsa.Modulus, "CKA_PUBLIC_EXPONENT", rsa.Exponent);
            certificate.certificateAttributes3 = attributes("CKA_CLASS", ulongValue(CKO_PUBLIC_KEY), "CKA_LABEL", label, "CKA_KEY_TYPE", ulongValue(CKK_RSA), "CKA_TOKEN", new byte[] { 1 },
                "CKA_PRIVATE", new byte[] { 0 }, "CKA_ID", id, "CKA_SUBJECT", x509.SubjectName.RawData, "CKA_VERIFY", new byte[] { 1 }, "CKA_ENCRYPT", new byte[] { 1 },
                "CKA_MODULUS", rsa.Modulus, "CKA_PUBLIC_EXPONENT", rsa.Exponent);
            // Each object row's id is its PKCS#11 handle, later returned by C_FindObjects and
            // passed as hObject or hKey.
            certificate.certificateAttributes1_handle = insertDBObject(sessionId, certificate, alias, certificate.certificateAttributes1);
            certificate.certificateAttributes2_handle = insertDBObject(sessionId, certificate, alias, certificate.certificateAttributes2);
            certificate.certificateAttributes3_handle = insertDBObject(sessionId, certificate, alias, certificate.certificateAttributes3);
        }

        private static ulong insertDBObject(int sessionId, CertificateInfo certificate, string alias, List<PKCS11Attribute> attributes)
        {
            // The next row id of the certificates table becomes the object handle.
            int handle = getNextId("certificates");
            StringBuilder columns = new StringBuilder("int_certificates_id, fk_session_id, txt_certificate_alias, int_need_pin, int_modificable_pin, int_need_usage_reason");
            StringBuilder values = new StringBuilder("@id, @sessionId, @alias, @needPin, @modificablePin, @needUsageReason");
            SqlCeCommand command = dbConn.CreateCommand();
            foreach (PKCS11Attribute attribute in attributes)
            {
                // Column names come from the fixed names above; the values are parameters.
                columns.Append(", " + attribute.attributeName);
                values.Append(", @" + attribute.attributeName);
                command.Parameters.Add(new SqlCeParameter("@" + attribute.attributeName, attribute.attributeValue.ToArray()));
            }
            // Each object row gets columns only for its own attributes plus the fixed columns;
            // other attribute columns stay empty in that row.
            command.CommandText = "INSERT INTO certificates (" + columns + ") VALUES (" + values + ")";
            command.Parameters.Add(new SqlCeParameter("@id", handle));
            command.Parameters.Add(new SqlCeParameter("@sessionId", sessionId));
            command.Parameters.Add(new SqlCeParameter("@alias", alias));
            // The certificate's PIN and usage-reason flags are copied onto every one of its three
            // rows, stored as 1 or 0; sign reads them for the private key row.
            command.Parameters.Add(new SqlCeParameter("@needPin", certificate._needPin ? 1 : 0));
            command.Parameters.Add(new SqlCeParameter("@modificablePin", certificate._modificablePin ? 1 : 0));
            command.Parameters.Add(new SqlCeParameter("@needUsageReason", certificate._usage_reason ? 1 : 0));
            command.ExecuteNonQuery();
            return (ulong)handle;
        }

        /// <summary>
        /// Takes name/value pairs; each value must be a byte array, and an odd count throws on the
        /// last index.
        /// </summary>
        private static List<PKCS11Attribute> attributes(params object[] namesAndValues)
        {
            List<PKCS11Attribute> list = new List<PKCS11Attribute>();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                list.Add(new PKCS11Attribute { attributeName = (string)namesAndValues[i], attributeValue = new List<byte>((byte[])namesAndValues[i + 1]) });
            }
            return list;
        }

        /// <summary>
        /// A CK_ULONG as the Windows module holds it: 32 bits, little-endian.
        /// </summary>
        private static byte[] ulongValue(ulong value)
        {
            // The upper 32 bits are dropped. For example, CKO_PRIVATE_KEY (3) becomes 03 00 00 00
            // on a little-endian machine.
            return BitConverter.GetBytes((uint)value);
        }

        /// <summary>
        /// DER INTEGER of a serial number given little-endian (X509Certificate.GetSerialNumber).
        /// </summary>
        private static byte[] derInteger(byte[] littleEndian)
        {
            // The input is reversed to big-endian order. A zero byte is prepended when it is empty
            // or its top bit is set, so the value reads as non-negative.
            List<byte> bigEndian = new List<byte>(littleEndian);
            bigEndian.Reverse();
            if (bigEndian.Count == 0 || bigEndian[0] >= 0x80)
            {
                bigEndian.Insert(0, 0);
            }
            // Tag 0x02 and a one-byte length (DER short form, contents up to 127 bytes) go in
            // front. For example, {0x34, 0x92} becomes 92 34, then 00 92 34, then 02 03 00 92 34.
            bigEndian.InsertRange(0, new byte[] { 0x02, (byte)bigEndian.Count });
            return bigEndian.ToArray();
        }

        /// <summary>
        /// C_Sign with the key of C_SignInit: the PIN and usage reason the certificate asks for come
        /// from the tray (PinInfo), and the server signs in the session; its signature goes back.
        /// </summary>
        private static CKR sign(ActionMessagePKCS11_p_1_0 call, int sessionId, string sid)
        {
            ulong hKey;
            // C_Sign without a preceding C_SignInit on this session fails here.
            if (!signKeys.TryGetValue(sessionId, out hKey))
            {
                return CKR.CKR_OPERATION_NOT_INITIALIZED;
            }
            // The key's CKA_ID is the certificate's id on the server; its label, the alias.
            List<PKCS11_CK_ATTRIBUTE> idTemplate = new List<PKCS11_CK_ATTRIBUTE> { new PKCS11_CK_ATTRIBUTE { type = CKA.CKA_ID }, new PKCS11_CK_ATTRIBUTE { type = CKA.CKA_LABEL } };
            // The first call, with no buffers, is read for the lengths in ulValueLen; buffers of
            // those sizes are then allocated and filled by the second call.
            getDBPKCS11Attribute(hKey, sessionId, idTemplate);
            idTemplate.ForEach(attribute => attribute.pValue = new byte[attribute.ulValueLen]);
            getDBPKCS11Attribute(hKey, sessionId, idTemplate);
            string certificateId = Encoding.UTF8.GetString(idTemplate[0].pValue);
            // An empty CKA_ID means the handle has no certificate id to send to the server.
            if (certificateId.Length == 0)
            {
                return CKR.CKR_KEY_HANDLE_INVALID;
            }
            // Handles are row ids, so they are cast back to int to look up the flags.
            bool needPin = isDBCertificatePINNeeded((int)hKey, sessionId), needReason = isDBCertificateUsageReasonNeeded((int)hKey, sessionId);
            PinInfo pinInfo = null;
            if (needPin || needReason)
            {
                lock (hsmCommonWrapper._pinInfos)
                {
                    // PinInfo entries are shared under SID plus certificate id, so every session
                    // and process of that user signing with that certificate uses one entry.
                    pinInfo = (PinInfo)hsmCommonWrapper._pinInfos[sid + certificateId];
                    if (pinInfo == null)
                    {
                        pinInfo = new PinInfo(sid, certificateId, Encoding.UTF8.GetString(idTemplate[1].pValue), needPin, isDBCertificatePINModificable((int)hKey, sessionId), needReason);
                        hsmCommonWrapper._pinInfos.Add(sid + certificateId, pinInfo);
                    }
                }
                // Other requests are served while this one waits for the user (the store lock is
                // held by processMessage).
                System.Threading.Monitor.Exit(dbLock);
                try
                {
                    // While the lock is released, other requests can change the session rows and
                    // the dictionaries before this call continues.
                    pinInfo.waitForPin(!pinInfo.isRefused());
                }
                finally
                {
                    // The lock is re-entered even on exceptions, because the lock block in
                    // processMessage exits it afterwards and would throw if it were not held.
                    System.Threading.Monitor.Enter(dbLock);
                }
                // The PIN is reset on cancel so that the next signature asks again.
                if (pinInfo.isUserCancelled())
                {
                    pinInfo.resetPin();
                    return CKR.CKR_FUNCTION_CANCELED;
                }
            }
            // These three params ride along in the request to the server and are empty strings
            // when no PinInfo was needed.
            addParam(call, "certificateId", certificateId);
            addParam(call, "pin", pinInfo != null ? pinInfo.getPin() : "");
            addParam(call, "usageReason", pinInfo != null ? pinInfo.getUsageReason() : "");
            string serverSessionId = serverSession(sessionId);
            string request = call.ToXML();
            // The client is created on the first signature with that caller's SID and token, and
            // later signatures reuse it.
            if (client == null)
            {
                client = new clientManager(sid, CspUI.getInstance(sid).getToken());
            }
            // The request XML was captured before the extra params are removed below.
            string reply = client.callServer("pkcs11Proxy", c => c.pkcs11Proxy(clientManager.agentId(), serverSessionId, request));
            // The server answers the request with function_result and the outputs filled in; the
            // PIN and the other params added above do not go back to the caller.
            call._pkcs11_params.param_list.RemoveAll(param => param.param_name == "certificateId" || param.param_name == "pin" || param.param_name == "usageReason");
            System.Xml.XmlDocument answer = new System.Xml.XmlDocument();
            answer.LoadXml(reply);
            // Only pSignature and pulSignatureLen are copied from the reply's params, matched by
            // name; an unparseable param_len becomes 0.
            foreach (System.Xml.XmlElement param in answer.GetElementsByTagName("param"))
            {
                PKCS11Param output = call._pkcs11_params.param_list.Find(mine => mine.param_name == param["param_name"]?.InnerText);
                if (output != null && (output.param_name == "pSignature" || output.param_name == "pulSignatureLen"))
                {
                    output.param_value_b64 = param["param_value"]?.InnerText;
                    uint.TryParse(param["param_len"]?.InnerText, out output.param_len);
                }
            }
            // A missing or non-numeric function_result throws and ends as CKR_GENERAL_ERROR.
            CKR result = (CKR)Convert.ToUInt64(RTProcessHandler.getXmlValue(reply, "function_result"));
            if (result == CKR.CKR_PIN_INCORRECT && pinInfo != null)
            {
                // A wrong PIN marks the shared PinInfo refused; the next signature then waits with
                // false.
                pinInfo.refusePin();
            }
            return result;
        }

        private static void addParam(ActionMessagePKCS11_p_1_0 call, string name, string value)
        {
            // The value is UTF-8 bytes in base64; null becomes an empty array.
            call._pkcs11_params.Add(new PKCS11Param { param_name = name, param_type = "CK_BYTE_ARRAY_INPUT", param_value_b64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? "")) });
        }

        private static string serverSession(int sessionId)
        {
            SqlCeCommand command = dbConn.CreateCommand();
            command.CommandText = "SELECT txt_server_session_id FROM sessions WHERE int_sessions_id = @sessionId";
            command.Parameters.Add(new SqlCeParameter("@sessionId", sessionId));
            // A missing row gives an empty string, because Convert.ToString turns null and DBNull
            // into "".
            return Convert.ToString(command.ExecuteScalar());
        }
    }
}
