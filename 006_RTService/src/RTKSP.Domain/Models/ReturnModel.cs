namespace RTKSP.Domain.Models
{
    /// <summary>
    /// KSP reply: ErrorCode 1 = ok, 2 = error or not supported, 3 = refused; Output is a length or encrypted data.
    /// </summary>
    public class ReturnModel
    {
        public int ErrorCode { get; set; }
        public string Output { get; set; }
    }
}
