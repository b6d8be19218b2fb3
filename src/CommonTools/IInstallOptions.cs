namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// The installer's options, read from the command line.
    /// </summary>
    public interface IInstallOptions
    {
        /// <summary>
        /// Gets a value indicating whether the options were read without error.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Gets the text that lists the options.
        /// </summary>
        string GetUsage { get; }

        /// <summary>
        /// Reads the options from the command line.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Tells whether an option was given.
        /// </summary>
        /// <param name="name">The name of the option.</param>
        /// <returns>True when the option was given.</returns>
        bool CheckOption(string name);

        /// <summary>
        /// Gets the value of an option.
        /// </summary>
        /// <param name="name">The name of the option.</param>
        /// <returns>The value given, else the option's default.</returns>
        string GetOption(string name);
    }
}
