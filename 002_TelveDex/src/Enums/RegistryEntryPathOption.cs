namespace TelveDex.Enums
{
    /// <summary>
    /// The numeric values may be stored or passed as integers, so keep each existing number fixed.
    /// </summary>
    public enum RegistryEntryPathOption
    {
        RT=0,
        RTUpdate=1,
        RTTLSTester=2,
        // Other names the service uses for values that live under SubKeyRT.
        Standard=RT,
        Shared=RT,
        MACHINE=RT,
        SOFTWARE=RT

    }
}
