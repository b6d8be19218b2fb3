namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// Writes the installer log.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Logs an information message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category of the message.</param>
        void LogInfo(string message, LogCat category);

        /// <summary>
        /// Logs a warning message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category of the message.</param>
        void LogWarning(string message, LogCat category);

        /// <summary>
        /// Logs an error message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category of the message.</param>
        void LogError(string message, LogCat category);

        /// <summary>
        /// Logs a performance mark with the time elapsed since the logger was made.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category of the message.</param>
        void LogPerfMark(string message, LogCat category);
    }
}
