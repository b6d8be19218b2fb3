// The log test reads the shared log file, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IXVEVO.App.CSI.Tests
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using CommonTools.CSI;
    using InstallConfig.CSI;
    using InstallManager.CSI;
    using InstallTools.CSI;
    using UserInterface_Silent.CSI;
    using Xunit;

    /// <summary>
    /// Builds the container as the program does, from the given arguments.
    /// </summary>
    internal static class TestContainer
    {
        /// <summary>
        /// Each call builds a new logger and container, so no test sees another test's
        /// registrations; a null overrides list is replaced by an empty one before
        /// InitializeContainer runs.
        /// </summary>
        public static DIContainer Create(List<RegisterInstance> overrides, params string[] args)
        {
            ILogger logger = new EntLibLogger();

            return new AppStartImpl().InitializeContainer(new DIContainer(logger), logger, new CmdLineArgs(args), overrides ?? new List<RegisterInstance>());
        }
    }

    public class ContainerTests
    {
        [Fact]
        public void OverrideInstanceReplacesTheRegisteredService()
        {
            // The instance passed as an override must come back as the very same object, not a new
            // one built by the container.
            InstallManager manager = new InstallManager(new EntLibLogger());
            DIContainer container = TestContainer.Create(new List<RegisterInstance> { new RegisterInstance(typeof(IInstallManager), manager) });

            Assert.Same(manager, container.Resolve<IInstallManager>());
        }

        [Fact]
        public void SingletonFlagDecidesWhetherTheInstanceIsShared()
        {
            // Resolving twice shows sharing: IInstallOptions must give one object both times,
            // while IKernel32 must give a new object on each call.
            DIContainer container = TestContainer.Create(null);

            Assert.Same(container.Resolve<IInstallOptions>(), container.Resolve<IInstallOptions>());
            Assert.NotSame(container.Resolve<IKernel32>(), container.Resolve<IKernel32>());
        }

        [Fact]
        public void NamedRegistrationResolvesAndAnUnknownNameThrows()
        {
            DIContainer container = TestContainer.Create(null);

            // The lookup name "SILENT" must map to SilentInstall; a name with no registration,
            // such as "BOURNEUI", makes Unity throw ResolutionFailedException instead of returning
            // null.
            Assert.IsType<SilentInstall>(container.Resolve<IUserInterface>("SILENT"));
            Assert.Throws<Unity.ResolutionFailedException>(() => container.Resolve<IUserInterface>("BOURNEUI"));
        }
    }

    public class CommandLineTests
    {
        [Fact]
        public void BadArgumentEndsTheInstallerWithOne()
        {
            // An unrecognized switch must end Start with exit code 1 rather than starting a user
            // interface.
            Assert.Equal(1, new AppStartImpl().Start(TestContainer.Create(null, "/bogus")));
        }

        [Theory]
        [InlineData("stray")]
        [InlineData("/bogus")]
        [InlineData("/UI")]
        public void RejectedFormLeavesOptionsUninitialized(string arg)
        {
            // A valid "/help" comes first, so a failure can only come from the second argument: a
            // word with no prefix, an unknown switch, or "/UI" given without a value.
            InstallOptions options = new InstallOptions(new CmdLineArgs(new[] { "/help", arg }));
            options.Initialize();

            Assert.False(options.IsInitialized);
        }

        [Fact]
        public void EitherPrefixAnyCaseAndValueAreRead()
        {
            // Names match with either "-" or "/" and in any case, so "-HELP" sets "help"; the
            // value keeps its own case, so "/ui:Silent" reads back as "Silent".
            InstallOptions options = new InstallOptions(new CmdLineArgs(new[] { "-HELP", "/ui:Silent" }));
            options.Initialize();

            Assert.True(options.IsInitialized);
            Assert.True(options.CheckOption("help"));
            Assert.False(options.CheckOption("?"));
            Assert.Equal("Silent", options.GetOption("UI"));
        }

        [Fact]
        public void UIDefaultsToGUIWhenNotGiven()
        {
            // With no arguments, CheckOption("UI") is false because the switch was not given, yet
            // GetOption("UI") still returns the default "GUI".
            InstallOptions options = new InstallOptions(new CmdLineArgs(new string[0]));
            options.Initialize();

            Assert.True(options.IsInitialized);
            Assert.False(options.CheckOption("UI"));
            Assert.Equal("GUI", options.GetOption("UI"));
        }
    }

    public class LogTests
    {
        [Fact]
        public void SilentStartLogsSystemDataInstallAndExit()
        {
            // The log's length before the run is kept so that only text written by this run is
            // checked; a missing file counts as length 0.
            long start = File.Exists(EntLibLogger.LogFilePath) ? new FileInfo(EntLibLogger.LogFilePath).Length : 0;

            int exitCode = new AppStartImpl().Start(TestContainer.Create(null, "/UI:Silent"));

            byte[] bytes = File.ReadAllBytes(EntLibLogger.LogFilePath);
            string log = Encoding.UTF8.GetString(bytes, (int)start, bytes.Length - (int)start);
            Assert.Equal(0, exitCode);
            // Each search starts where the last match was found, so the lines must appear in this
            // order; IndexOf returns -1 for a missing or out-of-order line.
            int at = 0;
            foreach (string line in new[] { "-------- Installer Entry --------", "~~~OS Architecture", "~~~Physical Memory reported", "~~~Hard disk bytes available", "Perf AppLaunch Starting Silent Install. (", "Install ran", "-------- Installer Exit 0 --------" })
            {
                at = log.IndexOf(line, at);
                Assert.True(at >= 0, line + " is missing or out of order in:\n" + log);
            }

            // The number after each label must start with a digit from 1 to 9, so a reported 0
            // fails.
            Assert.Matches(@"~~~Physical Memory reported\s+[1-9]", log);
            Assert.Matches(@"~~~Hard disk bytes available\s+[1-9]", log);
        }
    }

    public class ExceptionSetupTests
    {
        [Theory]
        [InlineData("true", true)]
        [InlineData("false", false)]
        [InlineData(null, null)]
        public void ConfigFileGivesTheSettingOrNoInstallationInfo(string setting, bool? expected)
        {
            // With a null setting the file holds only the empty root element, which tests the case
            // with no InstallationInfo at all.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<InstallerConfig>" + (setting == null ? string.Empty : "<InstallationInfo><ShowCustomerFriendlyExceptionMessage>" + setting + "</ShowCustomerFriendlyExceptionMessage></InstallationInfo>") + "</InstallerConfig>");

            InstallationInfo info = new InstallerConfig(path).InstallationInfo;
            File.Delete(path);

            // A missing InstallationInfo becomes null, so all three cases compare in a single
            // assertion.
            Assert.Equal(expected, info == null ? (bool?)null : info.ShowCustomerFriendlyExceptionMessage);
        }

        [Fact]
        public void BothMessageStringsAreFound()
        {
            // Both message keys must resolve to non-empty text through the container's default
            // string lookup.
            IStringLookup strings = TestContainer.Create(null).Resolve<IStringLookup>();

            Assert.False(string.IsNullOrEmpty(strings.GetString("strProblemInstall")));
            Assert.False(string.IsNullOrEmpty(strings.GetString("strRebootAndRestart")));
        }
    }
}
