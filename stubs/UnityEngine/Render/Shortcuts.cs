// Stand-in for UnityEngine.Component/GameObject shortcuts (camera, renderer, animation, audio, light, particleSystem, particleEmitter): plain C# replacement, not Unity's code.
namespace UnityEngine
{
    /// <summary>Unity 4's shortcut properties on a component: each is GetComponent of that type.</summary>
    public partial class Component
    {
        public Camera camera { get { return GetComponent<Camera>(); } }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public Animation animation { get { return GetComponent<Animation>(); } }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public Light light { get { return GetComponent<Light>(); } }

        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
    }

    /// <summary>Unity 4's shortcut properties on a game object: each is GetComponent of that type.</summary>
    public sealed partial class GameObject
    {
        public Camera camera { get { return GetComponent<Camera>(); } }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public Animation animation { get { return GetComponent<Animation>(); } }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public Light light { get { return GetComponent<Light>(); } }

        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
    }
}
