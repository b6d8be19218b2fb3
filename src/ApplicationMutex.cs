namespace IXVEVO.App.CSI
{
    using System;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// A bare bones class that tests availability of a named mutex.
    /// Additionally, it provides basic logging capabilities
    /// that store in the Temporary directory, which is implicitly trusted to dump info.
    /// </summary>
    internal class ApplicationMutex
    {
        /// <summary>
        /// The named mutex to use.
        /// </summary>
        private const string MutexName = "dalvazoMutex";

        /// <summary>
        /// A bare bones constructor for ApplicationMutex.
        /// </summary>
        public ApplicationMutex()
        {
        }

        /// <summary>
        /// This method tests the availability of the named memory mutex.
        /// </summary>
        public void TestAndExit()
        {
            // if unavailable, then exit
            if (IsAvailable() == false)
            {
                LogToFile("Another instance of the installer was detected.");

                // The process ends at once with -1, before the logger or container exists, so the
                // temp file is the only record.
                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Test availability of named memory mutex.
        /// </summary>
        /// <returns>
        /// Returns true if mutex is available.
        /// </returns> 
        private bool IsAvailable()
        {
            bool createResult = false;

            try
            {
                // Use a Mutex object to detect if there is an
                // existing instance of this process by trying
                // to create a named, system-wide Mutex object.

                mutex = new Mutex(true, MutexName, out createResult);
            }
            catch (Exception ex)
            {
                // Log to temporary directory
                LogToFile("Exception in ApplicationMutex:IsAvailabe()" + ex.Message);

                // Make sure we are not holding on to a reference
                if (mutex != null)
                {
                    try
                    {
                        mutex.ReleaseMutex();
                    }
                    catch
                    {
                        // Log to temporary directory
                        LogToFile("Exception in ApplicationMutex:IsAvailabe()" + ex.Message);
                    }
                }
            }

            // If the constructor threw, createResult stays false and the caller exits.
            return createResult;
        }

        private void LogToFile(string str)
        {
            Guid logGuid = Guid.NewGuid();
            // A new GUID for each call puts every message in its own file, so concurrent instances
            // never write to the same log.
            string logName = Path.GetTempPath() + "pelnoDor_" + logGuid.ToString() + ".log";
            string date = DateTime.Now.ToShortDateString();
            string time = DateTime.Now.ToShortTimeString();

            using (StreamWriter streamWriter = new StreamWriter(logName, true))
            {
                streamWriter.WriteLine(date + " " + time + " " + str);
            }
        }

        /// <summary>
        /// Being static, the field keeps the Mutex referenced for the whole process, so the named
        /// mutex lives until the process exits.
        /// </summary>
        private static Mutex mutex = null;
    }
}
