using System.Collections;

namespace jalriNor.Async {
    /// <summary>
    /// A custom wait: yielded from a coroutine run by Handler.StartCoroutineCustom or
    /// CoroutineStoppable, it is replaced by the enumerator from CoroutineMethod, run nested.
    /// </summary>
    public abstract class AbsCustomCoroutine {
        public abstract IEnumerator CoroutineMethod();
    }
}
