// Data contracts the operations name but no file defines: ReturnCode (sendCertificate and
// checkUpdate, every version) and the KSP models of NCryptSignHash / NCryptDecrypt (versions 3 and 4),
// with the members 006 RTKSPController sets and reads.
namespace RTAgentInterface.RTAgentServices {
    using System.Runtime.Serialization;
    
    
    [DataContract(Name="ReturnCode")]
    public enum ReturnCode : int {
        
        [EnumMember()]
        OK = 0,
        
        [EnumMember()]
        ERROR = 1,
    }
    
    /// <summary>
    /// Ok hands back OutPut; PinMustSynchronize asks for the PIN again; any other value shows ErrorMessage.
    /// </summary>
    [DataContract(Name="ErrorType")]
    public enum ErrorType : int {
        
        [EnumMember()]
        Ok = 0,
        
        [EnumMember()]
        PinMustSynchronize = 1,
        
        [EnumMember()]
        Error = 2,
    }
    
    /// <summary>
    /// The strings go out encrypted in Base64 (CryptoHelper.EncryptInBase64) by the caller.
    /// </summary>
    [DataContract(Name="NCryptBaseModel")]
    public class NCryptBaseModel {
        [DataMember] public string AgentId { get; set; }
        [DataMember] public int AgentType { get; set; }
        [DataMember] public string AlgId { get; set; }
        [DataMember] public string BrowserType { get; set; }
        [DataMember] public string ClientVersion { get; set; }
        [DataMember] public string CommandLine { get; set; }
        [DataMember] public string ContainerName { get; set; }
        [DataMember] public string CryptoSessionId { get; set; }
        [DataMember] public string OriginalProcessName { get; set; }
        [DataMember] public string Pin { get; set; }
        [DataMember] public string PostData { get; set; }
        [DataMember] public string ProcessName { get; set; }
        [DataMember] public bool RegisterEvent { get; set; }
        [DataMember] public string Token { get; set; }
        [DataMember] public string Url { get; set; }
        [DataMember] public string UseReason { get; set; }
    }
    
    [DataContract(Name="NCryptSignHashModel")]
    public class NCryptSignHashModel : NCryptBaseModel {
        [DataMember] public string BytesToSignInBase64 { get; set; }
        [DataMember] public int RSASignaturePaddingResult { get; set; }
    }
    
    [DataContract(Name="NCryptDecryptModel")]
    public class NCryptDecryptModel : NCryptBaseModel {
        [DataMember] public string BytesToDecryptBase64 { get; set; }
        [DataMember] public bool IsOAEPPadding { get; set; }
    }
    
    /// <summary>
    /// OutPut and CryptoSessionId come back encrypted in Base64 (CryptoHelper.DecryptBase64Text).
    /// </summary>
    [DataContract(Name="ReturnNcryptModel")]
    public class ReturnNcryptModel {
        [DataMember] public string CryptoSessionId { get; set; }
        [DataMember] public string ErrorMessage { get; set; }
        [DataMember] public ErrorType ErrorType { get; set; }
        [DataMember] public string OutPut { get; set; }
    }
}
