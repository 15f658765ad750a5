namespace CyvaLorSoftware.HomeServer.HomeServerSMARTService.Enumerator
{
    /// <summary>
    /// Overall health of a disk, in decreasing severity.
    /// </summary>
    public enum DiskStatus
    {
        Critical,
        Warning,
        Geriatric,
        Healthy,
        Unknown
    }
}
