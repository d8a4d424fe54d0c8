/*
 * Carries the fields of one CSP call between the service and its clients: function and call type,
 * error details, session and container names, the calling process and the action URL. Handles,
 * lengths, flags and algorithm IDs are held as unsigned 64-bit numbers. Byte buffers travel as
 * base64 strings in the properties ending in 64.
 */
namespace RTService.Models
{
    public class ActionMessageCSP_p_1_0
    {
        public int _functionCall { get; set; }
        public int _callType { get; set; }
        public string _errorMessage { get; set; }
        public int _errorType { get; set; }
        public string _customMessage { get; set; }
        public string _sessionID { get; set; }
        public ulong _phProv { get; set; }
        public string _szContainer { get; set; }
        public string _callingProcess { get; set; }
        public string _szProvider { get; set; }
        public ulong _dwProvType { get; set; }
        public ulong _dwFlags { get; set; }
        public bool _response { get; set; }
        public ulong _dwParam { get; set; }
        public ulong _algid { get; set; }
        public ulong _hKey { get; set; }
        public ulong _hHash { get; set; }
        public bool _final { get; set; }
        public ulong _hBaseData { get; set; }
        public ulong _dwBufLen { get; set; }
        public ulong _hExpKey { get; set; }
        public ulong _dwBlobType { get; set; }
        public ulong _dwLen { get; set; }
        public ulong _dwKeySpec { get; set; }
        public ulong _hUserKey { get; set; }
        public ulong _dwDataLen { get; set; }
        public ulong _hPubKey { get; set; }
        public string _szDescription { get; set; }
        public ulong _dwSigLen { get; set; }
        public string _urlOfAction { get; set; }

        public ulong _lastError { get; set; }
        public string _pbData64 { get; set; }
        public string _pbBuffer64 { get; set; }
        public string _pbSignature64 { get; set; }
        /// <summary>
        /// A plain public field rather than an auto property, false unless set.
        /// </summary>
        public bool _hideExpiredSessionMessage = false;
    }
}
