namespace IXVEVO.PDUObjects.CSI
{
    /// <summary>Manages the package deployment units of an installation.</summary>
    public interface IPDUManager
    {
    }

    /// <summary>Manages the package deployment units of an installation.</summary>
    public class PDUManager : IPDUManager
    {
    }

    /// <summary>Provides the engines that install package deployment units.</summary>
    public interface IPDUEngineProvider
    {
    }

    /// <summary>Provides the engines that install package deployment units.</summary>
    public class PDUEngineProvider : IPDUEngineProvider
    {
    }

    /// <summary>Provides the package deployment units.</summary>
    public interface IPDUProvider
    {
    }

    /// <summary>Provides the package deployment units.</summary>
    public class PDUProvider : IPDUProvider
    {
    }

    /// <summary>Installs package deployment units of one kind.</summary>
    public interface IPDUEngine
    {
    }

    /// <summary>Installs driver package deployment units.</summary>
    public class DriverPDUEngine : IPDUEngine
    {
    }

    /// <summary>Installs software package deployment units.</summary>
    public class SWInstallPDUEngine : IPDUEngine
    {
    }

    /// <summary>A package deployment unit that can be installed.</summary>
    public abstract class InstallablePDU
    {
    }

    /// <summary>A software package deployment unit.</summary>
    public class SWInstallPDU : InstallablePDU
    {
    }

    /// <summary>A print driver package deployment unit.</summary>
    public class PrintDriverPDU : InstallablePDU
    {
    }
}
