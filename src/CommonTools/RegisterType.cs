namespace IXVEVO.CommonTools.CSI
{
    using System;

    /// <summary>
    /// One registration of the type that implements a service.
    /// </summary>
    public class RegisterType
    {
        /// <summary>
        /// A Constructor of RegisterType class for a registration without a name.
        /// </summary>
        /// <param name="from">The type of the service.</param>
        /// <param name="to">The type that implements the service.</param>
        /// <param name="singleton">True keeps one shared instance; false makes a new one per resolve.</param>
        public RegisterType(Type from, Type to, bool singleton = true)
            : this(from, null, to, singleton)
        {
        }

        /// <summary>
        /// A Constructor of RegisterType class for a named registration.
        /// </summary>
        /// <param name="from">The type of the service.</param>
        /// <param name="name">The name of the registration.</param>
        /// <param name="to">The type that implements the service.</param>
        /// <param name="singleton">True keeps one shared instance; false makes a new one per resolve.</param>
        public RegisterType(Type from, string name, Type to, bool singleton = true)
        {
            From = from;
            Name = name;
            To = to;
            Singleton = singleton;
        }

        /// <summary>
        /// Gets the type of the service.
        /// </summary>
        public Type From { get; private set; }

        /// <summary>
        /// Gets the name of the registration, or null.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the type that implements the service.
        /// </summary>
        public Type To { get; private set; }

        /// <summary>
        /// Gets a value indicating whether one instance is shared.
        /// </summary>
        public bool Singleton { get; private set; }
    }
}
