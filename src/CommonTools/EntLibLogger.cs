namespace IXVEVO.CommonTools.CSI
{
    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Writes the shared installer log, one file in the temporary directory, appended a line per call.
    /// </summary>
    public class EntLibLogger : ILogger
    {
        /// <summary>
        /// The name of the log file in the temporary directory.
        /// </summary>
        public const string LogFileName = "IXVEVO_CSI_Installer.log";

        private readonly object m_lock = new object();
        private readonly Stopwatch m_stopwatch = Stopwatch.StartNew();

        /// <summary>
        /// Gets the full path of the log file.
        /// </summary>
        public static string LogFilePath
        {
            get { return Path.Combine(Path.GetTempPath(), LogFileName); }
        }

        /// <inheritdoc/>
        public void LogInfo(string message, LogCat category)
        {
            Write("Info", message, category);
        }

        /// <inheritdoc/>
        public void LogWarning(string message, LogCat category)
        {
            Write("Warning", message, category);
        }

        /// <inheritdoc/>
        public void LogError(string message, LogCat category)
        {
            Write("Error", message, category);
        }

        /// <inheritdoc/>
        public void LogPerfMark(string message, LogCat category)
        {
            Write("Perf", message + " (" + m_stopwatch.ElapsedMilliseconds + " ms)", category);
        }

        private void Write(string level, string message, LogCat category)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} {3}{4}", DateTime.Now, level, category, message, Environment.NewLine);

            lock (m_lock)
            {
                File.AppendAllText(LogFilePath, line);
            }
        }
    }
}
