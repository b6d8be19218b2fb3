namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// Extension methods on any object.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Tells whether an object is not null.
        /// </summary>
        /// <param name="value">The object.</param>
        /// <returns>True when the object is not null.</returns>
        public static bool IsNotNull(this object value)
        {
            return value != null;
        }
    }
}
