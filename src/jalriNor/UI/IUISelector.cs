using System.Collections.Generic;

namespace jalriNor.UI
{
    /// <summary>
    /// Steps through a list of items, keeping a current index that wraps at both ends.
    /// </summary>
    public interface IUISelector<T>
    {
        List<T> Items { get; set; }

        int CurrentIndex { get; set; }

        T GetItem(int index);

        T Current();

        T Next();

        T Last();

        T Goto(int index);
    }
}
