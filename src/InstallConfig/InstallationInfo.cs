namespace IXVEVO.InstallConfig.CSI
{
    /// <summary>
    /// The installation settings of the installer's configuration.
    /// </summary>
    public class InstallationInfo
    {
        /// <summary>
        /// Gets or sets a value indicating whether an unhandled exception shows a customer friendly
        /// message instead of the exception's own text.
        /// </summary>
        public bool ShowCustomerFriendlyExceptionMessage { get; set; }
    }
}
