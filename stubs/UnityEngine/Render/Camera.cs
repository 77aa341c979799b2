// Stand-in for UnityEngine.Camera and CameraClearFlags: plain C# replacement, not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A view into the scene: draws nothing, but maps between world, viewport and screen points like a real camera.</summary>
    public class Camera : Behaviour
    {
        [SerializeField] float m_FieldOfView = 60f;
        [SerializeField] float m_NearClipPlane = 0.3f;
        [SerializeField] float m_FarClipPlane = 1000f;
        [SerializeField] float m_Depth;
        [SerializeField] int m_CullingMask = -1;
        [SerializeField] CameraClearFlags m_ClearFlags = CameraClearFlags.Skybox;
        [SerializeField] Color m_BackgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        [SerializeField] bool m_Orthographic;
        [SerializeField] float m_OrthographicSize = 5f;
        [SerializeField] Rect m_NormalizedViewPortRect = new Rect(0f, 0f, 1f, 1f);
        [SerializeField] RenderTexture m_TargetTexture;
        float mAspect = -1f;

        /// <summary>The vertical field of view in degrees.</summary>
        public float fieldOfView
        {
            get { return m_FieldOfView; }
            set { m_FieldOfView = value; }
        }

        /// <summary>Unity 4's name for fieldOfView.</summary>
        public float fov
        {
            get { return m_FieldOfView; }
            set { m_FieldOfView = value; }
        }

        public float nearClipPlane
        {
            get { return m_NearClipPlane; }
            set { m_NearClipPlane = value; }
        }

        public float farClipPlane
        {
            get { return m_FarClipPlane; }
            set { m_FarClipPlane = value; }
        }

        public float near
        {
            get { return m_NearClipPlane; }
            set { m_NearClipPlane = value; }
        }

        public float far
        {
            get { return m_FarClipPlane; }
            set { m_FarClipPlane = value; }
        }

        public float depth
        {
            get { return m_Depth; }
            set { m_Depth = value; }
        }

        public int cullingMask
        {
            get { return m_CullingMask; }
            set { m_CullingMask = value; }
        }

        public CameraClearFlags clearFlags
        {
            get { return m_ClearFlags; }
            set { m_ClearFlags = value; }
        }

        public Color backgroundColor
        {
            get { return m_BackgroundColor; }
            set { m_BackgroundColor = value; }
        }

        public bool orthographic
        {
            get { return m_Orthographic; }
            set { m_Orthographic = value; }
        }

        public bool isOrthoGraphic
        {
            get { return m_Orthographic; }
            set { m_Orthographic = value; }
        }

        /// <summary>Half the view's height in world units, in orthographic mode.</summary>
        public float orthographicSize
        {
            get { return m_OrthographicSize; }
            set { m_OrthographicSize = value; }
        }

        /// <summary>The viewport inside the target, in 0..1 units.</summary>
        public Rect rect
        {
            get { return m_NormalizedViewPortRect; }
            set { m_NormalizedViewPortRect = value; }
        }

        /// <summary>The render texture drawn into instead of the screen; null for the screen.</summary>
        public RenderTexture targetTexture
        {
            get { return m_TargetTexture; }
            set { m_TargetTexture = value; }
        }

        /// <summary>Width over height: the pixel rect's unless set, until ResetAspect.</summary>
        public float aspect
        {
            get
            {
                if (mAspect > 0f)
                    return mAspect;
                Rect r = pixelRect;
                return r.height > 0f ? r.width / r.height : 1f;
            }
            set { mAspect = value; }
        }

        public void ResetAspect() { mAspect = -1f; }

        /// <summary>The viewport in pixels of the target (the target texture, else the screen).</summary>
        public Rect pixelRect
        {
            get
            {
                float w = TargetWidth, h = TargetHeight;
                Rect r = m_NormalizedViewPortRect;
                float x0 = Mathf.Clamp01(r.x), y0 = Mathf.Clamp01(r.y);
                float x1 = Mathf.Clamp01(r.x + r.width), y1 = Mathf.Clamp01(r.y + r.height);
                return new Rect(x0 * w, y0 * h, (x1 - x0) * w, (y1 - y0) * h);
            }
            set
            {
                float w = TargetWidth, h = TargetHeight;
                m_NormalizedViewPortRect = new Rect(w > 0f ? value.x / w : 0f, h > 0f ? value.y / h : 0f,
                    w > 0f ? value.width / w : 0f, h > 0f ? value.height / h : 0f);
            }
        }

        public int pixelWidth { get { return Mathf.RoundToInt(pixelRect.width); } }

        public int pixelHeight { get { return Mathf.RoundToInt(pixelRect.height); } }

        float TargetWidth { get { return m_TargetTexture != null ? m_TargetTexture.width : Screen.width; } }

        float TargetHeight { get { return m_TargetTexture != null ? m_TargetTexture.height : Screen.height; } }

        /// <summary>The first enabled camera on an active object tagged "MainCamera", else null.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras)
                    if (c.CompareTag("MainCamera"))
                        return c;
                return null;
            }
        }

        /// <summary>The enabled cameras on active objects, by depth.</summary>
        public static Camera[] allCameras
        {
            get
            {
                List<Camera> found = new List<Camera>();
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (c.enabled)
                        found.Add(c);
                }
                Camera[] all = found.ToArray();
                float[] keys = new float[all.Length];
                for (int i = 0; i < all.Length; i++)
                    keys[i] = all[i].m_Depth;
                SortStable(keys, all);
                return all;
            }
        }

        public static int allCamerasCount { get { return allCameras.Length; } }

        static void SortStable(float[] keys, Camera[] items)
        {
            for (int i = 1; i < items.Length; i++)
            {
                float k = keys[i];
                Camera c = items[i];
                int j = i - 1;
                while (j >= 0 && keys[j] > k)
                {
                    keys[j + 1] = keys[j];
                    items[j + 1] = items[j];
                    j--;
                }
                keys[j + 1] = k;
                items[j + 1] = c;
            }
        }

        /// <summary>Draws nothing: there is no renderer.</summary>
        public void Render() { }

        // Half the view's width and height in world units at the distance along the view axis.
        void HalfExtents(float distance, out float halfWidth, out float halfHeight)
        {
            if (m_Orthographic)
                halfHeight = m_OrthographicSize;
            else
                halfHeight = Mathf.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad) * distance;
            halfWidth = halfHeight * aspect;
        }

        Vector3 EyePosition { get { return transform.position; } }

        Quaternion EyeRotation { get { return transform.rotation; } }

        /// <summary>Viewport (0..1, bottom left origin) and distance along the view axis of a world point.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(EyeRotation) * (position - EyePosition);
            float z = local.z;
            float hw, hh;
            if (m_Orthographic)
                HalfExtents(z, out hw, out hh);
            else
            {
                // The same projection at distance 1, divided by the depth (behind the camera this
                // mirrors, as a projective divide does).
                HalfExtents(1f, out hw, out hh);
                float d = Mathf.Abs(z) < 1e-7f ? (z < 0f ? -1e-7f : 1e-7f) : z;
                hw *= d;
                hh *= d;
            }
            float vx = hw == 0f ? 0.5f : 0.5f + local.x / (2f * hw);
            float vy = hh == 0f ? 0.5f : 0.5f + local.y / (2f * hh);
            return new Vector3(vx, vy, z);
        }

        /// <summary>The world point at the viewport point, position.z world units in front of the camera.</summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float hw, hh;
            HalfExtents(position.z, out hw, out hh);
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * hw, (position.y - 0.5f) * 2f * hh, position.z);
            return EyePosition + EyeRotation * local;
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.width == 0f ? 0f : (position.x - r.x) / r.width,
                r.height == 0f ? 0f : (position.y - r.y) / r.height, position.z);
        }

        /// <summary>Pixel position (bottom left origin) and distance along the view axis of a world point.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        /// <summary>The world point at the pixel position, position.z world units in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        /// <summary>A ray from the near plane through the viewport point (along the view axis when orthographic).</summary>
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, m_NearClipPlane));
            Vector3 direction = m_Orthographic ? EyeRotation * Vector3.forward : origin - EyePosition;
            if (direction.sqrMagnitude < 1e-12f)
                direction = EyeRotation * Vector3.forward;
            return new Ray(origin, direction);
        }

        /// <summary>A ray from the near plane through the pixel position (z is ignored).</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }
    }

    /// <summary>What a camera clears its target to before drawing.</summary>
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }
}
