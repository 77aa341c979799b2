/*
 * Holds CR_SKIP, the marker a state coroutine yields to skip waiting.
 */
using System;

namespace jalriNor.FSM
{
    public class CrFSMUtils
    {
        public CrFSMUtils ()
        {
        }

        public static Object CR_SKIP = new object();
    }
}
