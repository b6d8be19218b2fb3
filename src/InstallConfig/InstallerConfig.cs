namespace IXVEVO.InstallConfig.CSI
{
    using System.Xml.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// The installer's configuration, read from InstallerConfig.xml.
    /// </summary>
    public class InstallerConfig : IInstallerConfig
    {
        /// <summary>
        /// The configuration file, beside the executable.
        /// </summary>
        public const string ConfigFileName = "InstallerConfig.xml";

        /// <summary>
        /// A Constructor of InstallerConfig class that reads the configuration file.
        /// </summary>
        public InstallerConfig()
            : this(ConfigFileName)
        {
        }

        /// <summary>
        /// A Constructor of InstallerConfig class that reads a configuration file.
        /// </summary>
        /// <param name="path">The path of the configuration file.</param>
        internal InstallerConfig(string path)
        {
            XElement element = XDocument.Load(path).Root.Element("InstallationInfo");

            if (element != null)
            {
                InstallationInfo = (InstallationInfo)new XmlSerializer(typeof(InstallationInfo)).Deserialize(element.CreateReader());
            }
        }

        /// <inheritdoc/>
        public InstallationInfo InstallationInfo { get; private set; }
    }
}
