using UnityEngine;

namespace jalriNor.Unity.Screens
{
    public class ScreenHelper
    {
        public static float GetDpi()
        { // Most densitydpi are 160 by default
            // Screen.dpi reports 0 when the platform cannot tell, so 160 stands in as the fallback
            // density.
            float densitydpi = Screen.dpi == 0 ? 160 : Screen.dpi;
            return densitydpi;
        }

        // Get an arbitrary width by screen width percent
        public static float GetWidth(float percent)
        {
            return Screen.width * percent;
        }

        // Get an arbitrary height by screen height percent
        public static float GetHeight(float percent)
        {
            return Screen.height * percent;
        }

        // Get a part of screen of fixed count. Ex. position = (0, 0)
        // partCount is (2, 2). Get (0, 0) .. position = (1, 0)
        // partCount is (6, 6). position will be (0, 0)
        // partCount is (4, 3). position will be (0, 0)
        // (0, 2), (3, 2), ... Etc
        public static Vector2 PartOfScreen(Vector2 position, Vector2 partCount)
        {
            return PartOfScreen(position.x, position.y, (int)partCount.x, (int)partCount.y);
        }

        public static Vector2 PartOfScreen(float x, float y, Vector2 partCount)
        {
            return PartOfScreen(x, y, (int)partCount.x, (int)partCount.y);
        }

        public static Vector2 PartOfScreen(Vector2 position, int xCount, int yCount)
        {
            return PartOfScreen(position.x, position.y, xCount, yCount);
        }

        /// <summary>
        /// Returns the integer cell index, not pixels. On a 1280x720 screen with 4x3 parts each
        /// cell is 320x240, so (700, 500) gives (2, 2). A zero count divides by zero; counts above
        /// the screen size make the part size 0.
        /// </summary>
        public static Vector2 PartOfScreen(float x, float y, int xCount, int yCount)
        {
            int width = Screen.width;
            int height = Screen.height;
            int partWidth = width / xCount;
            int partHeight = height / yCount;
            // Integer part sizes drop the remainder, so the last pixels of a side are kept in
            // the last cell.
            int posX = Mathf.Min((int)(x / partWidth), xCount - 1);
            int posY = Mathf.Min((int)(y / partHeight), yCount - 1);
            Vector2 pos = new Vector2(posX, posY);
            return pos;
        }
    }
}
