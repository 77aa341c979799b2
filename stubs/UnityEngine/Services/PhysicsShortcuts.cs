// Stand-in for UnityEngine.Component.rigidbody/collider and GameObject.rigidbody/collider: plain C# replacement, not Unity's code.
namespace UnityEngine
{
    /// <summary>Unity 4's physics shortcut properties on a component.</summary>
    public partial class Component
    {
        /// <summary>The Rigidbody on the same GameObject, or null.</summary>
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        /// <summary>The first Collider on the same GameObject, or null.</summary>
        public Collider collider { get { return GetComponent<Collider>(); } }
    }

    /// <summary>Unity 4's physics shortcut properties on a GameObject.</summary>
    public sealed partial class GameObject
    {
        /// <summary>The Rigidbody on this GameObject, or null.</summary>
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        /// <summary>The first Collider on this GameObject, or null.</summary>
        public Collider collider { get { return GetComponent<Collider>(); } }
    }
}
