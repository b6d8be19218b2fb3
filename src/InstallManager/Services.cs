namespace IXVEVO.InstallManager.CSI
{
    /// <summary>Creates the events that the installer raises.</summary>
    public interface ICreateInstallerEvent
    {
    }

    /// <summary>Creates the events that the installer raises.</summary>
    public class CreateInstallerEvent : ICreateInstallerEvent
    {
    }

    /// <summary>Manages the Add or Remove Programs entry.</summary>
    public interface IARPManager
    {
    }

    /// <summary>Manages the Add or Remove Programs entry.</summary>
    public class ARPManager : IARPManager
    {
    }

    /// <summary>Runs the system checks before an installation.</summary>
    public interface ISystemChecksManager
    {
    }

    /// <summary>Runs the system checks before an installation.</summary>
    public class SystemChecksManager : ISystemChecksManager
    {
    }

    /// <summary>Handles the installation of network scanning.</summary>
    public interface INetScanInstallHandler
    {
    }

    /// <summary>Handles the installation of network scanning.</summary>
    public class NetScanInstallHandler : INetScanInstallHandler
    {
    }

    /// <summary>Handles the installation of network printing.</summary>
    public interface INetPrintInstallHandler
    {
    }

    /// <summary>Handles the installation of network printing.</summary>
    public class NetPrintInstallHandler : INetPrintInstallHandler
    {
    }
}
