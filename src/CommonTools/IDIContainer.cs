namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// The container that the installer's services are resolved from.
    /// </summary>
    public interface IDIContainer
    {
        /// <summary>
        /// Resolves the service registered under a name.
        /// </summary>
        /// <typeparam name="T">The type of the service.</typeparam>
        /// <param name="name">The name that the service is registered under.</param>
        /// <returns>The service.</returns>
        T Resolve<T>(string name);
    }
}
