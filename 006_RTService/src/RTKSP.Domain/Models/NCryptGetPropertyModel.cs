namespace RTKSP.Domain.Models
{
    /// <summary>
    /// NCryptGetProperty input: the key container and the property name.
    /// </summary>
    public class NCryptGetPropertyModel : KSPModelBase
    {
        public string Key { get; set; }
        public string PszProperty { get; set; }
    }
}
