namespace RTKSP.Domain.Models
{
    /// <summary>
    /// Who runs the agent; sent to the server as an int (NCryptBaseModel.AgentType).
    /// </summary>
    public enum AgentType
    {
        User = 0,
        Service = 1
    }

    /// <summary>
    /// Signature padding the KSP asked for, sent as an int; the values are the BCRYPT_PAD_PKCS1 and
    /// BCRYPT_PAD_PSS flags of the padding-info structures of the same names.
    /// </summary>
    public enum RSASignaturePaddingResult
    {
        BCRYPT_PKCS1_PADDING_INFO = 2,
        BCRYPT_PSS_PADDING_INFO = 8
    }
}
