// A stand-in for the installation engine (drivers, software, connections), which these sources do
// not hold: it only logs that it ran and reports success.
namespace IXVEVO.InstallManager.CSI
{
    using CommonTools.CSI;

    /// <summary>
    /// A stand-in for the installation engine: it logs that it ran and returns 0.
    /// </summary>
    public class InstallManager : IInstallManager
    {
        private readonly ILogger m_logger;

        /// <summary>
        /// A Constructor of InstallManager class.
        /// </summary>
        /// <param name="logger">An <see cref="ILogger"/> object</param>
        public InstallManager(ILogger logger)
        {
            m_logger = logger;
        }

        /// <inheritdoc/>
        public int Install()
        {
            m_logger.LogInfo("Install ran (stand-in for the installation engine).", LogCat.Install);

            return 0;
        }
    }
}
