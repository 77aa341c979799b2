public partial class R {
    
    /// <summary>
    /// Only holds nested constants; instances carry no state.
    /// </summary>
    public R() {
    }
    
    /// <summary>
    /// Each value must match a scene name in the build settings exactly, since scene loading by
    /// name fails on a mismatch.
    /// </summary>
    public class Scene {
        
        /// <summary>
        /// Loading Scene
        /// </summary>
        public const string Loading = "Loading";
        
        /// <summary>
        /// Main Scene
        /// </summary>
        public const string Main = "Main";
        
        /// <summary>
        /// Playing Scene
        /// </summary>
        public const string Playing = "Playing";
        
        /// <summary>
        /// PlayingPvp Scene
        /// </summary>
        public const string PlayingPvp = "PlayingPvp";
        
        public Scene() {
        }
    }
}
