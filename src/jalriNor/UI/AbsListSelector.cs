/*
 * Keeps a cursor over a list of items that wraps around at both ends. Next, Last and Goto move the
 * cursor through the CurrentIndex setter, which does the wrapping, and then read the item at the
 * new position. They read it through GetItem, which returns the type's default value instead of
 * throwing when the index falls outside the list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace jalriNor.UI
{
    public abstract class AbsListSelector<T> : MonoBehaviour, IUISelector<T>
    {
        protected List<T> items;

        /// <summary>
        /// The current index.
        /// </summary>
        protected int currentIndex;

        public List<T> Items
        {
            get
            {
                return items;
            }

            set
            {
                items = value;
            }
        }

        public int CurrentIndex
        {
            get
            {
                return currentIndex;
            }

            set
            {
                // Items must be set before assigning. With 3 items, 3 becomes 0 and -1 becomes 2;
                // any value past the end goes to 0 and any negative value goes to the last index,
                // with no modulo, so 7 also gives 0.
                if (value >= Items.Count)
                {
                    currentIndex = 0;
                }
                else if (value < 0)
                {
                    currentIndex = Items.Count - 1;
                }
                else
                {
                    currentIndex = value;
                }
            }
        }

        public T GetItem(int index)
        {
            return Items == null || index < 0 || index >= Items.Count ? default(T) : Items[index];
        }

        /// <summary>
        /// Current the item.
        /// </summary>
        /// <returns>
        /// The current.
        /// </returns>
        public T Current()
        {
            return GetItem(CurrentIndex);
        }

        /// <summary>
        /// Next this instance.
        /// </summary>
        public T Next()
        {
            // From the last index this wraps to 0.
            CurrentIndex = CurrentIndex + 1;
            return GetItem(CurrentIndex);
        }

        /// <summary>
        /// Last this instance.
        /// </summary>
        public T Last()
        {
            // From index 0 this wraps to the last index.
            CurrentIndex = CurrentIndex - 1;
            return GetItem(CurrentIndex);
        }

        /// <summary>
        /// Goto the specified index.
        /// </summary>
        /// <param name='index'>
        /// Index.
        /// </param>
        public T Goto(int index)
        {
            CurrentIndex = index;
            return GetItem(CurrentIndex);
        }
    }
}
