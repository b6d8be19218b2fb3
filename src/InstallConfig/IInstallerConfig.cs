namespace IXVEVO.InstallConfig.CSI
{
    /// <summary>
    /// The installer's configuration.
    /// </summary>
    public interface IInstallerConfig
    {
        /// <summary>
        /// Gets the installation settings, or null when the configuration has none.
        /// </summary>
        InstallationInfo InstallationInfo { get; }
    }
}
