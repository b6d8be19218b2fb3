namespace IXVEVO.InstallManager.CSI
{
    /// <summary>
    /// Installs the printer software.
    /// </summary>
    public interface IInstallManager
    {
        /// <summary>
        /// Runs the installation.
        /// </summary>
        /// <returns>0 on success, else 1.</returns>
        int Install();
    }
}
