namespace IXVEVO.ConnectManager.CSI
{
    /// <summary>Manages the connection to the printer.</summary>
    public interface IConnectionManager
    {
    }

    /// <summary>Manages the connection to the printer.</summary>
    public class ConnectionManager : IConnectionManager
    {
    }

    /// <summary>Provides the engines that connect to the printer.</summary>
    public interface IConnectionEngineProvider
    {
    }

    /// <summary>Provides the engines that connect to the printer.</summary>
    public class ConnectionEngineProvider : IConnectionEngineProvider
    {
    }

    /// <summary>Connects to the printer over the network.</summary>
    public interface INetworkConnectEngine
    {
    }

    /// <summary>Connects to the printer over the network.</summary>
    public class NetworkConnectEngine : INetworkConnectEngine
    {
    }

    /// <summary>Connects to the printer over USB.</summary>
    public interface IUSBConnectEngine
    {
    }

    /// <summary>Connects to the printer over USB.</summary>
    public class USBConnectEngine : IUSBConnectEngine
    {
    }

    /// <summary>Connects to the printer over wireless.</summary>
    public interface IWirelessConnectEngine
    {
    }

    /// <summary>Connects to the printer over wireless.</summary>
    public class WirelessConnectEngine : IWirelessConnectEngine
    {
    }

    /// <summary>Holds the state of the printer connection.</summary>
    public interface IConnectionState
    {
    }

    /// <summary>Holds the state of the printer connection.</summary>
    public class ConnectionState : IConnectionState
    {
    }
}
