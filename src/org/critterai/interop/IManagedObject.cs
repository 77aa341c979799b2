namespace org.critterai.interop
{
    /// <summary>
    /// An object that can be disposed of.
    /// </summary>
    public interface IManagedObject
    {
        /// <summary>
        /// The <see cref="AllocType"/> of the underlying resource.
        /// </summary>
        AllocType ResourceType { get; }

        /// <summary>
        /// Requests disposal of the object and any underlying explicit resource.
        /// </summary>
        void RequestDisposal();

        /// <summary>
        /// True if the object has been disposed.
        /// </summary>
        bool IsDisposed { get; }
    }
}
