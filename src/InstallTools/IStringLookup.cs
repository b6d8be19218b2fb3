namespace IXVEVO.InstallTools.CSI
{
    /// <summary>
    /// Looks up the installer's text strings.
    /// </summary>
    public interface IStringLookup
    {
        /// <summary>
        /// Gets a string by name.
        /// </summary>
        /// <param name="name">The name of the string.</param>
        /// <returns>The string, or null when there is none of that name.</returns>
        string GetString(string name);
    }
}
