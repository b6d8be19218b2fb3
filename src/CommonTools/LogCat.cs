namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// The categories of the installer log.
    /// </summary>
    public enum LogCat
    {
        /// <summary>Starting the application.</summary>
        AppLaunch,

        /// <summary>Performance marks.</summary>
        Performance,

        /// <summary>The user interfaces.</summary>
        UserInterface,

        /// <summary>The installation.</summary>
        Install
    }
}
