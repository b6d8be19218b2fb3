namespace IXVEVO.CommonTools.CSI
{
    using System;

    /// <summary>
    /// One registration of an existing object as the instance of a service.
    /// </summary>
    public class RegisterInstance
    {
        /// <summary>
        /// A Constructor of RegisterInstance class.
        /// </summary>
        /// <param name="type">The type of the service.</param>
        /// <param name="instance">The instance.</param>
        public RegisterInstance(Type type, object instance)
        {
            Type = type;
            Instance = instance;
        }

        /// <summary>
        /// Gets the type of the service.
        /// </summary>
        public Type Type { get; private set; }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        public object Instance { get; private set; }
    }
}
