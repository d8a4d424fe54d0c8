namespace RTKSP.Domain.Models
{
    /// <summary>
    /// NCryptExportKey input: the key container and the blob type.
    /// </summary>
    public class ExportKeyKSPModel : KSPModelBase
    {
        public string KeyToExport { get; set; }
        public string BlobType { get; set; }
    }
}
