namespace IXVEVO.CommonTools.CSI
{
    /// <summary>Manages the process that marshals calls to the installer service.</summary>
    public interface IServiceMarshallerProcessManager
    {
    }

    /// <summary>Manages the process that marshals calls to the installer service.</summary>
    public class ServiceMarshallerProcessManager : IServiceMarshallerProcessManager
    {
    }

    /// <summary>Calls the Windows print UI API.</summary>
    public interface IPrintUIAPI
    {
    }

    /// <summary>Calls the Windows print UI API.</summary>
    public class PrintUIAPIMarshaller : IPrintUIAPI
    {
    }

    /// <summary>Starts external processes.</summary>
    public interface IProcessStart
    {
    }

    /// <summary>Starts external processes.</summary>
    public class ProcessStart : IProcessStart
    {
    }

    /// <summary>Copies, moves and deletes files.</summary>
    public interface IFileManipulator
    {
    }

    /// <summary>Copies, moves and deletes files.</summary>
    public class FileManipulator : IFileManipulator
    {
    }

    /// <summary>Calls the Windows setup API.</summary>
    public interface ISetupApiMarshaller
    {
    }

    /// <summary>Calls the Windows setup API.</summary>
    public class SetupApiMarshaller : ISetupApiMarshaller
    {
    }

    /// <summary>Checks the disk space that the installation needs.</summary>
    public interface IDiskSpace
    {
    }

    /// <summary>Checks the disk space that the installation needs.</summary>
    public class DiskSpace : IDiskSpace
    {
    }

    /// <summary>Reads and writes the Windows registry.</summary>
    public interface IRegistryMarshaller
    {
    }

    /// <summary>Reads and writes the Windows registry.</summary>
    public class RegistryMarshaller : IRegistryMarshaller
    {
    }

    /// <summary>Starts, stops and queries Windows services.</summary>
    public interface IServiceManipulator
    {
    }

    /// <summary>Starts, stops and queries Windows services.</summary>
    public class ServiceManipulator : IServiceManipulator
    {
    }

    /// <summary>Checks and requests elevated rights.</summary>
    public interface IElevationTools
    {
    }

    /// <summary>Checks and requests elevated rights.</summary>
    public class ElevationTools : IElevationTools
    {
    }
}
