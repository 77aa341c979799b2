// Stand-in for UnityEngine.LayerMask: plain C# replacement, not Unity's code.
namespace UnityEngine
{
    /// <summary>32-bit layer bit mask with a static table of layer names.</summary>
    public struct LayerMask
    {
        private static readonly string[] s_LayerNames = CreateLayerNames();

        private int m_Mask;

        private static string[] CreateLayerNames()
        {
            string[] names = new string[32];
            names[0] = "Default";
            names[1] = "TransparentFX";
            names[2] = "Ignore Raycast";
            names[4] = "Water";
            names[5] = "UI";
            string[] game = { "Nav", "Item1", "Item2", "Item3", "Scene1", "Scene2", "Player1", "Wanted", "WeaponShow", "UI3D" };
            for (int i = 0; i < game.Length; i++)
                names[8 + i] = game[i];
            return names;
        }

        public int value
        {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask mask = new LayerMask();
            mask.m_Mask = intVal;
            return mask;
        }

        public static string LayerToName(int layer)
        {
            if (layer < 0 || layer >= s_LayerNames.Length)
                return "";
            return s_LayerNames[layer] ?? "";
        }

        public static int NameToLayer(string layerName)
        {
            if (layerName == null)
                return -1;
            for (int i = 0; i < s_LayerNames.Length; i++)
                if (s_LayerNames[i] == layerName)
                    return i;
            return -1;
        }

        public static int GetMask(params string[] layerNames)
        {
            if (layerNames == null)
                return 0;
            int mask = 0;
            for (int i = 0; i < layerNames.Length; i++)
            {
                int layer = NameToLayer(layerNames[i]);
                if (layer != -1)
                    mask |= 1 << layer;
            }
            return mask;
        }
    }
}
