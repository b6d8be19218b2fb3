namespace IXVEVO.InstallConfig.CSI
{
    /// <summary>Holds the data of the installation in progress.</summary>
    public interface IInstallData
    {
    }

    /// <summary>Holds the data of the installation in progress.</summary>
    public class InstallData : IInstallData
    {
    }

    /// <summary>Holds the parameters of one installer run.</summary>
    public class InstallerParams
    {
    }

    /// <summary>Gives the stream of the installer configuration file.</summary>
    public class InstallerConfigFileStream
    {
    }
}
