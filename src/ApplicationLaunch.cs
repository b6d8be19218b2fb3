namespace IXVEVO.App.CSI
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;
    using CommonTools.CSI;

    /// <summary>
    /// ApplicationLaunch class starts the application, based on UI Option
    /// </summary>
    internal class ApplicationLaunch
    {
        private readonly ILogger m_logger;
        private readonly IDIContainer m_container;
        private readonly IInstallOptions m_options;
        private readonly List<string> m_uiOptions;   
        
        /// <summary>
        /// A Constructor of ApplicationLaunch class.
        /// </summary>
        /// <param name="logger">An <see cref="ILogger"/> object</param>
        /// <param name="container">An <see cref="IDIContainer"/> object</param>
        /// <param name="options">An <see cref="IInstallOptions"/> object</param>
        public ApplicationLaunch(ILogger logger, IDIContainer container, IInstallOptions options)
        {
            m_logger = logger;
            m_container = container;
            m_options = options;
            m_uiOptions = new List<string> { "GUI", "TestUI", "Silent"};
        }

        /// <summary>
        /// This methods starts the application based on the UI option.
        /// </summary>
        /// <returns> Returns 0 if the operation was successful; else returns 1.</returns>
        public int Start()
        {
            m_logger.LogInfo("-------- Installer Entry --------", LogCat.AppLaunch);

            // Reporting system information to the log
            PrintSystemData();

            // verify args...
            m_options.Initialize();

            // Anything that needs parsed options has to come after this check, since it returns 1
            // when the options could not be initialized.
            if (m_options.IsInitialized == false)
            {
                m_logger.LogError("m_options is uninitialized.", LogCat.AppLaunch);

                return 1;
            }

            // Either "?" or "help" shows usage and exits with 0 before the UI option is read, so
            // it needs no valid UI option.
            if (m_options.CheckOption("?") || m_options.CheckOption("help"))
            {
                m_logger.LogInfo("Usage string passed on commandLine, displaying usage info.", LogCat.AppLaunch);

                MessageBox.Show(
                    "usage: " + m_options.GetUsage, "IXVEVO LaserJet Installer");

                m_logger.LogWarning("User Closed Message Box. Exiting Installer", LogCat.AppLaunch);

                return 0;
            }

            string uiOption = m_options.GetOption("UI");

            // verify UI option
            if (m_uiOptions.Exists(x => x.ToUpperInvariant() == uiOption.ToUpperInvariant()) == false)
            {
                m_logger.LogError("Invalid UI option specified, displaying usage info.", LogCat.AppLaunch);

                MessageBox.Show(
                    "Invalid UI option specified\r\n\r\nusage: " + m_options.GetUsage, "IXVEVO LaserJet Installer");

                return 1;
            }
           
            m_logger.LogPerfMark("Starting " + uiOption + " Install.", LogCat.AppLaunch);

            // The container name is the upper-invariant form of the option, because the
            // registrations in AppStartImpl are keyed by upper-invariant names.
            IUserInterface userInterface = m_container.Resolve<IUserInterface>(
                uiOption.ToUpperInvariant());

            // The exit code of the whole installer is whatever the chosen interface returns.
            int retVal = userInterface.Start();

            m_logger.LogInfo(string.Format("-------- Installer Exit {0} --------", retVal), LogCat.AppLaunch);

            return retVal;
        }

        /// <summary>
        /// A method that prints system information of the current user in the log.
        /// </summary>
        private void PrintSystemData()
        {
            // Gather assembly information
            CultureInfo installerCulture = Thread.CurrentThread.CurrentCulture;
            Assembly assm = Assembly.GetExecutingAssembly();
            AssemblyName assmName = assm.GetName();

            // Gather user system information
            var user = new WindowsPrincipal(WindowsIdentity.GetCurrent());

            LogSystemInfo("CSI Installer Application Start", string.Empty);
            LogSystemInfo("Date and Time", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());

            // Assembly Information
            LogSystemInfo("Assembly Version", assmName.Version.ToString());
            LogSystemInfo("Assembly Compiled to", assmName.ProcessorArchitecture.ToString());
            LogSystemInfo("JIT tracking ", IsJitTrackingEnabled(assm).ToString());
            // The pointer size shows the bitness of the running process, which can differ from the
            // OS architecture logged below.
            LogSystemInfo("Assembly Pointer Size", IntPtr.Size == 4 ? "32bit" : "64bit");
            LogSystemInfo("CLR Version", Environment.Version.ToString());
            LogSystemInfo("Thread Current Culture", installerCulture + ", " + installerCulture.EnglishName);

            // Environment Information
            LogSystemInfo("Machine Name", Environment.MachineName);
            // PROCESSOR_ARCHITEW6432 is set only for a 32-bit process on 64-bit Windows, so if it
            // is present the process runs under WOW64.
            LogSystemInfo("Processor Architecture", Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE") + (Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432") == null ? " native" : " WOW64"));
            LogSystemInfo("User Name",       Environment.UserName);
            LogSystemInfo("User Identity Name",     user.Identity.Name);
            LogSystemInfo("User Authentication",       user.Identity.IsAuthenticated ? user.Identity.AuthenticationType : "not authenticated");
            LogSystemInfo("User Roles",           GetUserRoles(user));
            LogSystemInfo("Current Directory",   Environment.CurrentDirectory);

            // Windows OS Information
            LogSystemInfo("OS VersionString",  Environment.OSVersion.VersionString);
            LogSystemInfo("OS Version.Major", Environment.OSVersion.Version.Major.ToString());
            LogSystemInfo("OS Version.MajorRevision", Environment.OSVersion.Version.MajorRevision.ToString());
            LogSystemInfo("OS Version.Minor", Environment.OSVersion.Version.Minor.ToString());
            LogSystemInfo("OS Version.MinorRevision", Environment.OSVersion.Version.MinorRevision.ToString());
            LogSystemInfo("OS Version.Revision", Environment.OSVersion.Version.Revision.ToString());
            LogSystemInfo("OS Service Pack", Environment.OSVersion.ServicePack);
            LogSystemInfo("OS Platform", Environment.OSVersion.Platform.ToString());
            LogSystemInfo("OS Architecture", new Kernel32Marshaller().OSArchitectureString());
            LogSystemInfo("OS Up-time (mSec) TickCount", Environment.TickCount.ToString());

            // Physical (hardware) info
            LogSystemInfo("Physical Memory reported", new Kernel32Marshaller().TotalPhysicalMemory().ToString());
            LogSystemInfo("Hard disk bytes available", new Kernel32Marshaller().DiskBytesAvailable(Environment.CurrentDirectory).ToString());
        }

        /// <summary>
        /// This method logs token formatted system information to the IXVEVO LaserJet installer log
        /// </summary>
        /// <param name="description"> string containing title text of system component being logged</param>
        /// <param name="info"> string to log</param>
        private void LogSystemInfo(string description, string info)
        {
            // Every line starts with "~~~" and pads the description to 30 characters, so values
            // line up in the log. For example, "Machine Name" becomes "~~~Machine Name" followed
            // by 18 spaces and then the value.
            string message = new string('~', 3) + description.PadRight(30, ' ') + info;
            m_logger.LogInfo(message, LogCat.AppLaunch);
        }

        /// <summary>
        /// A method that fetches and formats the user roles for logging.
        /// </summary>
        /// <param name="principal">A <see cref="WindowsPrincipal"/> object.</param>
        /// <returns>A string containing user roles.</returns>
        private string GetUserRoles(WindowsPrincipal principal)
        {
            string userRoles = string.Empty;

            foreach (var role in Enum.GetValues(
                typeof(WindowsBuiltInRole)))
            {
                if (principal.IsInRole((WindowsBuiltInRole)role))
                {
                    // Roles are joined with a trailing space. The result is empty if the user is
                    // in none of the built-in roles.
                    userRoles += role + " ";
                }
            }

            return userRoles;
        }

        /// <summary>
        /// A method that returns a bool value indicating if JIT tracking is enabled for assembly.
        /// </summary>
        /// <param name="assembly">An <see cref="Assembly"/> object.</param>
        /// <returns>A bool value indicating if JIT tracking is enabled</returns>
        private bool IsJitTrackingEnabled(Assembly assembly)
        {
            // A JIT-tracking DebuggableAttribute is normally present in debug builds, so this
            // flags a debug build of the installer.
            return assembly.GetCustomAttributes(false)
                .OfType<DebuggableAttribute>()
                .Any(x => x.IsJITTrackingEnabled);
        }
    }
}
