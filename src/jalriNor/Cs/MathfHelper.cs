using UnityEngine;

namespace jalriNor.Cs {

    /// <summary>
    /// Clamping helpers for floats and euler angles.
    /// </summary>
    public static class MathfHelper {
        /// <summary>
        /// Clamps the value to min..max, e.g. 50f.Range(8, 45) gives 45.
        /// </summary>
        public static float Range(this float value, float min, float max) {
            return Mathf.Clamp(value, min, max);
        }

        /// <summary>
        /// Eulers read from a transform come back in 0..360, so the angle is first folded to
        /// -180..180 and then clamped; with limits -30..30, 350 counts as -10 and 200 as -30.
        /// </summary>
        public static float EulerRange(float angle, float min, float max) {
            if (angle >= 180) {
                angle -= 360;
            }

            if (angle <= -180) {
                angle += 360;
            }
            return Mathf.Clamp(angle, min, max);
        }
    }
}
