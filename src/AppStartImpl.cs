/*
 * Builds the application's dependency container and hands control to the resolved launcher.
 * ProductionInitialize runs in a fixed order: it pins the working directory, exits early if
 * another instance holds the named mutex, creates the logger and exception handler, parses the
 * arguments, fills the container, and only then configures the exception handler from the
 * registered installer configuration. Start resolves ApplicationLaunch from that filled container
 * and returns its status code. InitializeContainer is public and takes the container, logger,
 * arguments and an override list as parameters, so callers other than ProductionInitialize can
 * supply their own.
 */
namespace IXVEVO.App.CSI
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using CommonTools.CSI;
    using ConnectManager.CSI;
    using DeviceCommunication.CSI;
    using InstallConfig.CSI;
    using InstallManager.CSI;
    using InstallTools.CSI;
    using PDUObjects.CSI;
    using UserInterface.CSI;
    using UserInterface_Silent.CSI;
    using UserInterface_Test_WPF;

    /// <summary>
    /// AppStartImpl class with Initialization, Starting and Container Initialization methods
    /// </summary>
    public class AppStartImpl
    {
        /// <summary>
        /// Initialize (including sub-systems) and create the application container.
        /// </summary>
        /// <param name="args">Production Initialization depends on command line arguments.</param>
        /// <returns>A fully initialized app container.</returns>
        public DIContainer ProductionInitialize(string[] args)
        {
            // Relative paths then resolve against the executable's folder rather than wherever the
            // process was launched from; ApplicationLaunch later logs this directory and the free
            // disk space on it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // Allow one (1) instance
            // If we can not acquire the mutex exit; there will be a message posted to temp file.
            ApplicationMutex mutex = new ApplicationMutex();
            // Runs before the logger exists, so a second instance ends here through
            // Environment.Exit(-1) and its only trace is a uniquely named log file in the temp
            // folder.
            mutex.TestAndExit();

            // Setup logger
            ILogger logger = new EntLibLogger();
            // First log entry of the run, written before any other subsystem is set up.
            logger.LogPerfMark("Application Initialization starting.", LogCat.Performance);

            // Setup exception handler
            UnhandledExceptionHandler exceptionHandler = new UnhandledExceptionHandler(logger);

            // Gather and hold the command line arguments
            CmdLineArgs cmdLineArgs = new CmdLineArgs(args);

            // Setup container
            DIContainer container = new DIContainer(logger);

            // Production passes this list empty, so only the built-in instance and type lists
            // carry registrations.
            List<RegisterInstance> registerInstanceCollection = new List<RegisterInstance>();

            // Must complete before SetupUnhandledExceptionHandler, which resolves IInstallerConfig
            // and IStringLookup from the container.
            InitializeContainer(container, logger, cmdLineArgs, registerInstanceCollection);

            // The handler was created earlier with only the logger; its message settings are
            // applied here, once configuration can be resolved.
            SetupUnhandledExceptionHandler(exceptionHandler, container);

            // Returned fully registered; Start needs it to resolve ApplicationLaunch.
            return container;
        }

        /// <summary>
        /// Starts the CSI and returns the integer error code indicating status
        /// </summary>
        /// <param name="container">App Container object</param>
        /// <returns>Application Status</returns>
        public int Start(DIContainer container)
        {
            // ApplicationLaunch is not in the registration lists, so this relies on the container
            // building it from its constructor dependencies ILogger, IDIContainer and
            // IInstallOptions, all registered by InitializeContainer.
            var applicationLaunch = container.Resolve<ApplicationLaunch>();

            // The result is 1 when options fail to initialize or the UI option is invalid, 0 after
            // showing help, and otherwise whatever the chosen user interface returns.
            return applicationLaunch.Start();
        }

        /// <summary>
        /// Initializes a container
        /// </summary>
        /// <param name="container">An <see cref="DIContainer"/> object</param>
        /// <param name="logger">An <see cref="ILogger"/> object</param>
        /// <param name="cmdLineArgs">An <see cref="CmdLineArgs"/> object</param>
        /// <param name="registerInstanceOverride">An instance list of dependency injections</param>
        /// <returns>A DIContainer</returns>
        public DIContainer InitializeContainer(DIContainer container, ILogger logger, CmdLineArgs cmdLineArgs, List<RegisterInstance> registerInstanceOverride)
        {
            // The container registers itself under IDIContainer, which lets ApplicationLaunch
            // resolve a named IUserInterface later; the parsed arguments and the logger are shared
            // as these same instances.
            List<RegisterInstance> registerInstanceList = new List<RegisterInstance>()
            {
                new RegisterInstance(typeof(IDIContainer), container),
                new RegisterInstance(typeof(CmdLineArgs), cmdLineArgs),
                new RegisterInstance(typeof(ILogger), logger)
            };

            // Add new services here
            List<RegisterType> registerTypeList = new List<RegisterType>()
            {
                //// InstallManager Framework
                new RegisterType(typeof(ICreateInstallerEvent), typeof(CreateInstallerEvent)),
                new RegisterType(typeof(IInstallData), typeof(InstallData)),
                new RegisterType(typeof(InstallerParams), typeof(InstallerParams), false),
                new RegisterType(typeof(IInstallOptions), typeof(InstallOptions)),
                new RegisterType(typeof(InstallerConfigFileStream), typeof(InstallerConfigFileStream)),
                new RegisterType(typeof(IInstallManager), typeof(InstallManager)),
                new RegisterType(typeof(IPDUManager), typeof(PDUManager)),
                new RegisterType(typeof(IConnectionManager), typeof(ConnectionManager)),
                new RegisterType(typeof(IDIFxServiceClient), typeof(DIFxServiceClient)),
                new RegisterType(typeof(IServiceMarshallerProcessManager), typeof(ServiceMarshallerProcessManager)),
                new RegisterType(typeof(IInstallerConfig), typeof(InstallerConfig)),
                new RegisterType(typeof(IPrintUIDLLCommand), typeof(PrintUIDLLCommand), false),
                new RegisterType(typeof(IPrintUIAPI), typeof(PrintUIAPIMarshaller), false),
                new RegisterType(typeof(IProcessStart), typeof(ProcessStart), false),
                new RegisterType(typeof(IShortcut), typeof(Shortcut), false),
                new RegisterType(typeof(IFileManipulator), typeof(FileManipulator), false),
                new RegisterType(typeof(IKernel32), typeof(Kernel32Marshaller), false),
                new RegisterType(typeof(ISetupApiMarshaller), typeof(SetupApiMarshaller), false),
                new RegisterType(typeof(IDiskSpace), typeof(DiskSpace), false),
                new RegisterType(typeof(IRegistryMarshaller), typeof(RegistryMarshaller), false),
                new RegisterType(typeof(IARPManager), typeof(ARPManager), false),
                new RegisterType(typeof(IUserErrors), typeof(UserErrors)),
                new RegisterType(typeof(IDifxHandler), typeof(DifxHandler)),
                new RegisterType(typeof(IDriverManagement), typeof(DriverManagement)),
                new RegisterType(typeof(IConditionChecker), typeof(ConditionChecker)),
                new RegisterType(typeof(IDeviceObject), typeof(DeviceObject)),
                new RegisterType(typeof(ISystemChecksManager), typeof(SystemChecksManager)),
                new RegisterType(typeof(IPDUEngineProvider), typeof(PDUEngineProvider)),
                new RegisterType(typeof(IPDUProvider), typeof(PDUProvider)),
                new RegisterType(typeof(IConnectionEngineProvider), typeof(ConnectionEngineProvider)),
                new RegisterType(typeof(ISdiSdk), typeof(SdiSdkMarshaller)),
                new RegisterType(typeof(ISystemPrinterProperties), typeof(SystemPrinterProperties)),
                new RegisterType(typeof(IServiceManipulator), typeof(ServiceManipulator), false),

                //// Registers named PDU engines
                new RegisterType(typeof(IPDUEngine), "IXVEVO.PDUObjects.CSI.DriverPDUEngine", typeof(DriverPDUEngine)),
                new RegisterType(typeof(IPDUEngine), "IXVEVO.PDUObjects.CSI.SWInstallPDUEngine", typeof(SWInstallPDUEngine)),             

                //// Registers connect engines
                new RegisterType(typeof(INetworkConnectEngine), "IXVEVO.ConnectManager.CSI.NetworkConnectEngine", typeof(NetworkConnectEngine)),
                new RegisterType(typeof(IUSBConnectEngine), "IXVEVO.ConnectManager.CSI.USBConnectEngine", typeof(USBConnectEngine)),
                new RegisterType(typeof(IWirelessConnectEngine), "IXVEVO.ConnectManager.CSI.WirelessConnectEngine", typeof(WirelessConnectEngine)),
                //// Register named InstallablePDUs

                new RegisterType(typeof(InstallablePDU), "IXVEVO.PDUObjects.CSI.SWInstallPDU", typeof(SWInstallPDU), false),

                new RegisterType(typeof(InstallablePDU), "IXVEVO.PDUObjects.CSI.PrintDriverPDU", typeof(PrintDriverPDU), false),

                // Register UserInterface
                new RegisterType(typeof(IUserInterface), "GUI".ToUpperInvariant(), typeof(ProductionGUI)),
                new RegisterType(typeof(IUserInterface), "TestUI".ToUpperInvariant(), typeof(TestIMGUI)),
                new RegisterType(typeof(IUserInterface), "Silent".ToUpperInvariant(), typeof(SilentInstall)),

                // Register WirelessDataModel
                new RegisterType(typeof(IWirelessDataModel), "IXVEVO.DeviceCommunication.CSI.JCLWirelessDataModelAccessor", typeof(JCLWirelessDataModelAccessor)),
                new RegisterType(typeof(IDataModelAccessorProvider), typeof(DataModelAccessorProvider)),

                // Register string lookup, resources and MSI exec wrappers
                new RegisterType(typeof(IStringLookup), typeof(StringLookup)),
                new RegisterType(typeof(IStringLookupResourceManager), typeof(StringLookupResourceManager)),
                new RegisterType(typeof(IInstanceResources), typeof(InstanceResources)),
                new RegisterType(typeof(IMSIExecWrapper), typeof(MSIExecWrapper)),
                
                // Register net scan and net print handler net scan/net print wrapper
                new RegisterType(typeof(INetScanInstallHandler), typeof(NetScanInstallHandler)),
                new RegisterType(typeof(INetScanWrapper), typeof(NetScanWrapper)),
                new RegisterType(typeof(INetPrintInstallHandler), typeof(NetPrintInstallHandler)),
                new RegisterType(typeof(INetPrintWrapper), typeof(NetPrintWrapper)),
                new RegisterType(typeof(IConnectionState), typeof(ConnectionState)),
                new RegisterType(typeof(ILocalizationInfo), typeof(LocalizationInfo)),
                new RegisterType(typeof(IGetSystemLCID), typeof(GetSystemLCID)),
                new RegisterType(typeof(IElevationTools), typeof(ElevationTools))
            };

            // User interfaces are registered under upper-cased names, and ApplicationLaunch
            // upper-cases the UI option before resolving. For example, "/UI silent" passes the
            // check against "Silent" and resolves the registration named "SILENT", which is
            // SilentInstall.
            DIContainerHelper containerHelper = new DIContainerHelper(container);

            // The helper receives the fixed instances, the override list and the type mappings
            // together, and its result is returned to the caller.
            return containerHelper.Register(registerInstanceList, registerInstanceOverride, registerTypeList);
        }

        /// <summary>
        /// A private method that sets up an unhandled exception event handler.
        /// </summary>
        /// <param name="handler">An <see cref="UnhandledExceptionHandler"/> object.</param>
        /// <param name="container">An <see cref="DIContainer"/> object.</param>
        private void SetupUnhandledExceptionHandler(UnhandledExceptionHandler handler, DIContainer container)
        {
            // Resolving here depends on IInstallerConfig having been registered, so the call order
            // in ProductionInitialize matters.
            IInstallerConfig installerConfig = container.Resolve<IInstallerConfig>();

            // When InstallationInfo is null, neither branch runs and the handler keeps whatever
            // ShowCustomerFriendlyExceptionMessage value it already had.
            if (installerConfig.InstallationInfo.IsNotNull())
            {
                // Enable customer friendly messages if setting is set
                if (installerConfig.InstallationInfo.ShowCustomerFriendlyExceptionMessage)
                {
                    // The flag is set before the strings are looked up, so it stays on even if the
                    // string lookup cannot be resolved.
                    handler.ShowCustomerFriendlyExceptionMessage = true;
                    // Resolved only when friendly messages are enabled, so the string resources
                    // are not touched otherwise.
                    IStringLookup stringResources = container.Resolve<IStringLookup>();

                    // String Resources
                    if (stringResources.IsNotNull())
                    {
                        // The key names the retry action; the text it returns becomes the message
                        // box button label.
                        string retryButtonText = stringResources.GetString("strRebootAndRestart");
                        // The caption is fixed rather than looked up, and ApplicationLaunch uses
                        // the same literal for its message boxes.
                        string messageBoxCaption = @"IXVEVO LaserJet Installer";
                        // This becomes the message shown when an unhandled exception occurs.
                        string defaultMessage = stringResources.GetString("strProblemInstall");
                        // The arguments go in the order caption, default message, then button
                        // text, which differs from the order in which they were fetched.
                        handler.SetMessagBoxStrings(messageBoxCaption, defaultMessage, retryButtonText);
                    }
                }
                else
                {
                    // Turn off customer friendly messages
                    handler.ShowCustomerFriendlyExceptionMessage = false;
                }
            }
        }
    }
}
