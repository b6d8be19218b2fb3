namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// A user interface of the installer.
    /// </summary>
    public interface IUserInterface
    {
        /// <summary>
        /// Runs the user interface.
        /// </summary>
        /// <returns>The installer's exit code: 0 on success, else 1.</returns>
        int Start();
    }
}
