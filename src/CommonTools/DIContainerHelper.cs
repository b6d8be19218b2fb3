namespace IXVEVO.CommonTools.CSI
{
    using System.Collections.Generic;

    /// <summary>
    /// Fills a <see cref="DIContainer"/> from lists of registrations.
    /// </summary>
    public class DIContainerHelper
    {
        private readonly DIContainer m_container;

        /// <summary>
        /// A Constructor of DIContainerHelper class.
        /// </summary>
        /// <param name="container">The container to fill.</param>
        public DIContainerHelper(DIContainer container)
        {
            m_container = container;
        }

        /// <summary>
        /// Registers the default instances, then the types, then the override instances, so that an
        /// override replaces a default or a type of the same service.
        /// </summary>
        /// <param name="registerInstances">The default instances.</param>
        /// <param name="registerInstanceOverrides">The override instances.</param>
        /// <param name="registerTypes">The types.</param>
        /// <returns>The filled container.</returns>
        public DIContainer Register(List<RegisterInstance> registerInstances, List<RegisterInstance> registerInstanceOverrides, List<RegisterType> registerTypes)
        {
            registerInstances.ForEach(x => m_container.RegisterInstance(x.Type, x.Instance));
            registerTypes.ForEach(x => m_container.RegisterType(x.From, x.Name, x.To, x.Singleton));
            registerInstanceOverrides.ForEach(x => m_container.RegisterInstance(x.Type, x.Instance));

            return m_container;
        }
    }
}
