namespace RTKSP.Domain.Models
{
    /// <summary>
    /// NCryptSignHash input; OriginalProcessName and BrowserType are filled by the service.
    /// </summary>
    public class SignHashKSPModel : KSPModelBase
    {
        public string KeyUseToSign { get; set; }
        public string BytesToSignInBase64 { get; set; }
        public string AlgId { get; set; }
        public string OriginalProcessName { get; set; }
        public string BrowserType { get; set; }
        public bool IsBCRYPT_PKCS1_PADDING_INFO { get; set; }
    }
}
