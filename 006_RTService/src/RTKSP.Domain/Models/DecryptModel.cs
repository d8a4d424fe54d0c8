namespace RTKSP.Domain.Models
{
    /// <summary>
    /// NCryptDecrypt input; AlgId is optional, OriginalProcessName and BrowserType are filled by the service.
    /// </summary>
    public class DecryptModel : KSPModelBase
    {
        public string KeyUseToDecrypt { get; set; }
        public string BytesToDecryptInBase64 { get; set; }
        public string AlgId { get; set; }
        public string OriginalProcessName { get; set; }
        public string BrowserType { get; set; }
        public bool IsBCRYPT_OAEP_PADDING_INFO { get; set; }
    }
}
