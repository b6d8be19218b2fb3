namespace IXVEVO.InstallTools.CSI
{
    /// <summary>Runs commands of the print UI DLL.</summary>
    public interface IPrintUIDLLCommand
    {
    }

    /// <summary>Runs commands of the print UI DLL.</summary>
    public class PrintUIDLLCommand : IPrintUIDLLCommand
    {
    }

    /// <summary>Creates and removes shortcuts.</summary>
    public interface IShortcut
    {
    }

    /// <summary>Creates and removes shortcuts.</summary>
    public class Shortcut : IShortcut
    {
    }

    /// <summary>Holds the errors shown to the user.</summary>
    public interface IUserErrors
    {
    }

    /// <summary>Holds the errors shown to the user.</summary>
    public class UserErrors : IUserErrors
    {
    }

    /// <summary>Talks to the driver install service.</summary>
    public interface IDIFxServiceClient
    {
    }

    /// <summary>Talks to the driver install service.</summary>
    public class DIFxServiceClient : IDIFxServiceClient
    {
    }

    /// <summary>Installs drivers through the driver install framework.</summary>
    public interface IDifxHandler
    {
    }

    /// <summary>Installs drivers through the driver install framework.</summary>
    public class DifxHandler : IDifxHandler
    {
    }

    /// <summary>Adds and removes printer drivers.</summary>
    public interface IDriverManagement
    {
    }

    /// <summary>Adds and removes printer drivers.</summary>
    public class DriverManagement : IDriverManagement
    {
    }

    /// <summary>Checks the conditions of an installation step.</summary>
    public interface IConditionChecker
    {
    }

    /// <summary>Checks the conditions of an installation step.</summary>
    public class ConditionChecker : IConditionChecker
    {
    }

    /// <summary>Manages the resources behind string lookups.</summary>
    public interface IStringLookupResourceManager
    {
    }

    /// <summary>Manages the resources behind string lookups.</summary>
    public class StringLookupResourceManager : IStringLookupResourceManager
    {
    }

    /// <summary>Holds the resources of one installer instance.</summary>
    public interface IInstanceResources
    {
    }

    /// <summary>Holds the resources of one installer instance.</summary>
    public class InstanceResources : IInstanceResources
    {
    }

    /// <summary>Runs Windows Installer packages.</summary>
    public interface IMSIExecWrapper
    {
    }

    /// <summary>Runs Windows Installer packages.</summary>
    public class MSIExecWrapper : IMSIExecWrapper
    {
    }

    /// <summary>Wraps the network scanning setup.</summary>
    public interface INetScanWrapper
    {
    }

    /// <summary>Wraps the network scanning setup.</summary>
    public class NetScanWrapper : INetScanWrapper
    {
    }

    /// <summary>Wraps the network printing setup.</summary>
    public interface INetPrintWrapper
    {
    }

    /// <summary>Wraps the network printing setup.</summary>
    public class NetPrintWrapper : INetPrintWrapper
    {
    }

    /// <summary>Holds the language and region of the installation.</summary>
    public interface ILocalizationInfo
    {
    }

    /// <summary>Holds the language and region of the installation.</summary>
    public class LocalizationInfo : ILocalizationInfo
    {
    }

    /// <summary>Gets the locale ID of the system.</summary>
    public interface IGetSystemLCID
    {
    }

    /// <summary>Gets the locale ID of the system.</summary>
    public class GetSystemLCID : IGetSystemLCID
    {
    }
}
