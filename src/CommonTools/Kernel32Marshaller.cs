namespace IXVEVO.CommonTools.CSI
{
    using System;
    using System.IO;
    using Microsoft.VisualBasic.Devices;

    /// <summary>
    /// Reads facts about the operating system and the hardware through .NET calls.
    /// </summary>
    public class Kernel32Marshaller : IKernel32
    {
        /// <inheritdoc/>
        public string OSArchitectureString()
        {
            return Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
        }

        /// <inheritdoc/>
        public ulong TotalPhysicalMemory()
        {
            return new ComputerInfo().TotalPhysicalMemory;
        }

        /// <inheritdoc/>
        public long DiskBytesAvailable(string path)
        {
            return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).AvailableFreeSpace;
        }
    }
}
