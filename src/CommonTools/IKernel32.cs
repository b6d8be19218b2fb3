namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// Reads facts about the operating system and the hardware.
    /// </summary>
    public interface IKernel32
    {
        /// <summary>
        /// Gets the architecture of the operating system.
        /// </summary>
        /// <returns>"64-bit" or "32-bit".</returns>
        string OSArchitectureString();

        /// <summary>
        /// Gets the physical memory of the machine.
        /// </summary>
        /// <returns>The memory in bytes.</returns>
        ulong TotalPhysicalMemory();

        /// <summary>
        /// Gets the free space on the disk of a path.
        /// </summary>
        /// <param name="path">A path on the disk.</param>
        /// <returns>The bytes available to the user.</returns>
        long DiskBytesAvailable(string path);
    }
}
