namespace IXVEVO.CommonTools.CSI
{
    using System;
    using Unity;
    using Unity.Lifetime;

    /// <summary>
    /// The installer's dependency injection container, over a Unity container.
    /// </summary>
    public class DIContainer : IDIContainer
    {
        private readonly ILogger m_logger;
        private readonly IUnityContainer m_container = new UnityContainer();

        /// <summary>
        /// A Constructor of DIContainer class.
        /// </summary>
        /// <param name="logger">An <see cref="ILogger"/> object</param>
        public DIContainer(ILogger logger)
        {
            m_logger = logger;
        }

        /// <summary>
        /// Resolves the service registered without a name.
        /// </summary>
        /// <typeparam name="T">The type of the service.</typeparam>
        /// <returns>The service.</returns>
        public T Resolve<T>()
        {
            return Resolve<T>(null);
        }

        /// <summary>
        /// Resolves the service registered under a name; a name that nothing is registered under throws.
        /// </summary>
        /// <typeparam name="T">The type of the service.</typeparam>
        /// <param name="name">The name that the service is registered under.</param>
        /// <returns>The service.</returns>
        public T Resolve<T>(string name)
        {
            try
            {
                return m_container.Resolve<T>(name);
            }
            catch (ResolutionFailedException ex)
            {
                m_logger.LogError(ex.Message, LogCat.AppLaunch);
                throw;
            }
        }

        /// <summary>
        /// Registers an existing object as the one instance of a service.
        /// </summary>
        /// <param name="type">The type of the service.</param>
        /// <param name="instance">The instance.</param>
        public void RegisterInstance(Type type, object instance)
        {
            m_container.RegisterInstance(type, instance);
        }

        /// <summary>
        /// Registers the type that implements a service.
        /// </summary>
        /// <param name="from">The type of the service.</param>
        /// <param name="name">The name of the registration, or null.</param>
        /// <param name="to">The type that implements the service.</param>
        /// <param name="singleton">True keeps one shared instance; false makes a new one per resolve.</param>
        public void RegisterType(Type from, string name, Type to, bool singleton)
        {
            ITypeLifetimeManager lifetime = singleton
                ? (ITypeLifetimeManager)new ContainerControlledLifetimeManager()
                : new TransientLifetimeManager();
            m_container.RegisterType(from, to, name, lifetime);
        }
    }
}
