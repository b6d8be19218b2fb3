namespace IXVEVO.UserInterface_Test_WPF
{
    using System.Windows;
    using System.Windows.Controls;
    using CommonTools.CSI;
    using InstallManager.CSI;

    /// <summary>
    /// The test user interface: a WPF window that asks the user to install. Only Start touches WPF,
    /// so that registering this class loads no WPF assembly.
    /// </summary>
    public class TestIMGUI : IUserInterface
    {
        private readonly IInstallManager m_installManager;
        private readonly ILogger m_logger;

        /// <summary>
        /// A Constructor of TestIMGUI class.
        /// </summary>
        /// <param name="installManager">An <see cref="IInstallManager"/> object</param>
        /// <param name="logger">An <see cref="ILogger"/> object</param>
        public TestIMGUI(IInstallManager installManager, ILogger logger)
        {
            m_installManager = installManager;
            m_logger = logger;
        }

        /// <summary>
        /// Shows the window until the user installs or closes it.
        /// </summary>
        /// <returns>The installation's exit code, or 1 when the user cancels.</returns>
        public int Start()
        {
            int retVal = 1;
            bool installed = false;

            Window window = new Window
            {
                Title = "IXVEVO LaserJet Installer",
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };

            Button installButton = new Button { Content = "Install", IsDefault = true, Width = 75, Margin = new Thickness(0, 0, 6, 0) };
            Button cancelButton = new Button { Content = "Cancel", IsCancel = true, Width = 75 };

            installButton.Click += (sender, e) =>
            {
                retVal = m_installManager.Install();
                installed = true;
                window.Close();
            };

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(installButton);
            buttons.Children.Add(cancelButton);

            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = "Click Install to install the printer software.", Margin = new Thickness(0, 0, 0, 12) });
            panel.Children.Add(buttons);

            window.Content = panel;
            window.ShowDialog();

            if (installed == false)
            {
                m_logger.LogWarning("User closed the installer without installing.", LogCat.UserInterface);
            }

            return retVal;
        }
    }
}
