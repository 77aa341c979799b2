namespace org.critterai.interop
{
    /// <summary>
    /// Describes the allocation type of a resource.
    /// </summary>
    public enum AllocType : byte
    {
        /// <summary>
        /// Special case: Represents a local reference.
        /// </summary>
        Local = 0,

        /// <summary>
        /// The resource is explicitly allocated on the native heap, and permanently pinned.
        /// </summary>
        External = 1,

        /// <summary>
        /// The resource is under garbage collection control, but is pinned
        /// and protected from collection.
        /// </summary>
        ExternallyManaged = 2,
    }
}
