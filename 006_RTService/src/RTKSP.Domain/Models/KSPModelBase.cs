namespace RTKSP.Domain.Models
{
    /// <summary>
    /// Fields every KSP request carries; ProcessName, CommandLine and SID arrive encrypted.
    /// </summary>
    public class KSPModelBase
    {
        public string ProcessName { get; set; }
        public string CommandLine { get; set; }
        public string SID { get; set; }
        public int PID { get; set; }
        public bool OnlyLength { get; set; }
    }
}
