namespace IXVEVO.UserInterface.CSI
{
    using System.Drawing;
    using System.Windows.Forms;
    using CommonTools.CSI;
    using InstallManager.CSI;

    /// <summary>
    /// The production user interface: a window that asks the user to install.
    /// </summary>
    public class ProductionGUI : IUserInterface
    {
        private readonly IInstallManager m_installManager;
        private readonly ILogger m_logger;

        /// <summary>
        /// A Constructor of ProductionGUI class.
        /// </summary>
        /// <param name="installManager">An <see cref="IInstallManager"/> object</param>
        /// <param name="logger">An <see cref="ILogger"/> object</param>
        public ProductionGUI(IInstallManager installManager, ILogger logger)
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

            using (Form form = new Form())
            {
                form.Text = "IXVEVO LaserJet Installer";
                form.ClientSize = new Size(380, 110);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.StartPosition = FormStartPosition.CenterScreen;

                Label label = new Label { Text = "Click Install to install the printer software.", Location = new Point(12, 20), AutoSize = true };
                Button installButton = new Button { Text = "Install", Location = new Point(212, 70) };
                Button cancelButton = new Button { Text = "Cancel", Location = new Point(293, 70) };

                installButton.Click += (sender, e) =>
                {
                    retVal = m_installManager.Install();
                    installed = true;
                    form.Close();
                };
                cancelButton.Click += (sender, e) => form.Close();

                form.Controls.AddRange(new Control[] { label, installButton, cancelButton });
                form.AcceptButton = installButton;
                form.CancelButton = cancelButton;

                Application.Run(form);
            }

            if (installed == false)
            {
                m_logger.LogWarning("User closed the installer without installing.", LogCat.UserInterface);
            }

            return retVal;
        }
    }
}
