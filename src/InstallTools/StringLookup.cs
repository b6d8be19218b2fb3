namespace IXVEVO.InstallTools.CSI
{
    using System.Resources;

    /// <summary>
    /// Looks up the installer's text strings in the embedded Strings resources.
    /// </summary>
    public class StringLookup : IStringLookup
    {
        private readonly ResourceManager m_resourceManager = new ResourceManager("Installer.InstallTools.Strings", typeof(StringLookup).Assembly);

        /// <inheritdoc/>
        public string GetString(string name)
        {
            return m_resourceManager.GetString(name);
        }
    }
}
