namespace IXVEVO.App.CSI
{
    using CommonTools.CSI;

    /// <summary>
    /// This is the AppStart class with the main method
    /// </summary>
    public static class AppStart
    {
        /// <summary>
        /// Production entry point for the IXVEVO LJ CSI Installer application.
        /// </summary>
        /// <param name="args">Command line arguments.</param>
        /// <returns>Installer status codes.</returns>
        [System.STAThread]
        public static int Main(string[] args)
        {
            // Launch the app
            AppStartImpl launchApp = new AppStartImpl();
            // Initialization may end the process with -1 if another instance is running, in which
            // case Start is never reached.
            DIContainer container = launchApp.ProductionInitialize(args);

            // The value returned here becomes the process exit code.
            return launchApp.Start(container);
        }
    }
}
