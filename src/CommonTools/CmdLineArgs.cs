namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// Holds the installer's command line arguments.
    /// </summary>
    public class CmdLineArgs
    {
        /// <summary>
        /// A Constructor of CmdLineArgs class.
        /// </summary>
        /// <param name="args">The command line arguments.</param>
        public CmdLineArgs(string[] args)
        {
            Args = args;
        }

        /// <summary>
        /// Gets the command line arguments.
        /// </summary>
        public string[] Args { get; private set; }
    }
}
