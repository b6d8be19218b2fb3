namespace IXVEVO.UserInterface_Silent.CSI
{
    using CommonTools.CSI;
    using InstallManager.CSI;

    /// <summary>
    /// The silent user interface: it runs the installation with no window.
    /// </summary>
    public class SilentInstall : IUserInterface
    {
        private readonly IInstallManager m_installManager;
        private readonly ILogger m_logger;

        /// <summary>
        /// A Constructor of SilentInstall class.
        /// </summary>
        /// <param name="installManager">An <see cref="IInstallManager"/> object</param>
        /// <param name="logger">An <see cref="ILogger"/> object</param>
        public SilentInstall(IInstallManager installManager, ILogger logger)
        {
            m_installManager = installManager;
            m_logger = logger;
        }

        /// <inheritdoc/>
        public int Start()
        {
            m_logger.LogInfo("Installing with no window.", LogCat.UserInterface);

            return m_installManager.Install();
        }
    }
}
