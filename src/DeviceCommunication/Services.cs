namespace IXVEVO.DeviceCommunication.CSI
{
    /// <summary>Represents a printer device.</summary>
    public interface IDeviceObject
    {
    }

    /// <summary>Represents a printer device.</summary>
    public class DeviceObject : IDeviceObject
    {
    }

    /// <summary>Calls the device discovery SDK.</summary>
    public interface ISdiSdk
    {
    }

    /// <summary>Calls the device discovery SDK.</summary>
    public class SdiSdkMarshaller : ISdiSdk
    {
    }

    /// <summary>Reads the properties of the system's printers.</summary>
    public interface ISystemPrinterProperties
    {
    }

    /// <summary>Reads the properties of the system's printers.</summary>
    public class SystemPrinterProperties : ISystemPrinterProperties
    {
    }

    /// <summary>Reads and writes the printer's wireless data model.</summary>
    public interface IWirelessDataModel
    {
    }

    /// <summary>Reads and writes the printer's wireless data model.</summary>
    public class JCLWirelessDataModelAccessor : IWirelessDataModel
    {
    }

    /// <summary>Provides the accessors of the printer's data models.</summary>
    public interface IDataModelAccessorProvider
    {
    }

    /// <summary>Provides the accessors of the printer's data models.</summary>
    public class DataModelAccessorProvider : IDataModelAccessorProvider
    {
    }
}
