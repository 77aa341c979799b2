using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Devs;

namespace jalriNor.UI
{
    /// <summary>
    /// Abstract class for any kind of list.
    /// </summary>
    /// <typeparam name='T'>
    /// The 1st type parameter.
    /// </typeparam>
    public abstract class AbsListAdapter<T> : MonoBehaviour
    {
        /// <summary>
        /// The actual data list.
        /// </summary>
        protected List<T> items;

        /// <summary>
        /// One item corresponding to one view.
        /// </summary>
        public List<GameObject> views = new List<GameObject>();

        /// <summary>
        /// The current index.
        /// </summary>
        protected int currentIndex;

        /// <summary>
        /// Resets <view> by <index>.
        /// </summary>
        /// <param name='index'>
        /// Index.
        /// </param>
        /// <param name='view'>
        /// View.
        /// </param>
        public abstract void ResetView(int index, GameObject view);

        public List<GameObject> Views
        {
            get
            {
                return views;
            }

            set
            {
                views = value;
            }
        }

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

        #region Items

        /// <summary>
        /// Gets the item.
        /// </summary>
        /// <returns>
        /// The item.
        /// </returns>
        /// <param name='index'>
        /// Index.
        /// </param>
        public T GetItem(int index)
        {
            return Items == null || index < 0 || index >= Items.Count ? default(T) : Items[index];
        }

        #endregion

        #region Views

        /// <summary>
        /// Gets the item count.
        /// </summary>
        /// <returns>
        /// The item count.
        /// </returns>
        public int GetItemCount()
        {
            return Items == null ? 0 : Items.Count;
        }

        /// <summary>
        /// Gets the view count.
        /// </summary>
        /// <returns>
        /// The view count.
        /// </returns>
        public int GetViewCount()
        {
            // Checks the Views property but counts the views field; both refer to the same list
            // unless a subclass overrides neither.
            return (Views == null) ? 0 : views.Count;
        }

        /// <summary>
        /// Adds the view.
        /// </summary>
        /// <param name='view'>
        /// View.
        /// </param>
        public void AddView(GameObject view)
        {
            AddView(GetViewCount(), view);
        }

        /// <summary>
        /// Adds the view.
        /// </summary>
        /// <param name='index'>
        /// Index.
        /// </param>
        /// <param name='view'>
        /// View.
        /// </param>
        public void AddView(int index, GameObject view)
        {
            // A view already in the list is left as it is, with no reparenting or renaming.
            if (!views.Contains(view))
            {
                // Reparenting keeps the world transform, so the local position, rotation and scale
                // are reset right after.
                view.transform.parent = GetTransform();
                view.transform.localPosition = Vector3.zero;
                view.transform.localEulerAngles = Vector3.zero;
                view.transform.localScale = Vector3.one;

                // Insert throws if index is beyond the count; GetOrNewView passes the current
                // count when it appends.
                views.Insert(index, view);
                // Rename the view according to its type name and index.
                view.name = typeof(T).Name + index.ToString("000");
            }
        }

        /// <summary>
        /// Gets the transform.
        /// </summary>
        /// <returns>
        /// The transform.
        /// </returns>
        public virtual Transform GetTransform()
        {
            return transform;
        }

        /// <summary>
        /// Removes the view.
        /// </summary>
        /// <param name='index'>
        /// Index.
        /// </param>
        public void RemoveView(int index)
        {
            if (index >= 0 && index < GetViewCount())
            {
                GameObject view = views[index];
                // The view is only deactivated, not removed, so it can be reused later by
                // GetOrNewView.
                view.SetActiveRecursively(false);
            }
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <returns>
        /// The view.
        /// </returns>
        /// <param name='index'>
        /// Index.
        /// </param>
        public virtual GameObject GetView(int index)
        {
            return index >= 0 && index < GetViewCount() ? Views[index] : null;
        }

        /// <summary>
        /// Gets the new view.
        /// </summary>
        /// <returns>
        /// The new view.
        /// </returns>
        /// <param name='index'>
        /// Index.
        /// </param>
        public virtual GameObject GetOrNewView(int index)
        {
            GameObject view = null;

            if (index >= 0 && index < GetViewCount())
            {
                view = Views[index];
                // A reused view is reactivated because RemoveView only hid it.
                view.SetActiveRecursively(true);
            }
            else if (index >= GetViewCount())
            {
                // Any index at or past the count builds a new view; for an index past the count,
                // AddView's Insert throws.
                view = NewView();
                AddView(index, view);
            }

            // A negative index leaves view null, so this line throws.
            view.name = typeof(T).Name + index.ToString("000");

            return view;
        }

        /// <summary>
        /// Binds every item to a view, then hides the views beyond the item count; for example 3
        /// items and 5 views hides views 3 and 4.
        /// </summary>
        public virtual void Reset()
        {
            for (int i = 0; i < GetItemCount(); i++)
            {
                // Still update it when exception.
                try
                {
                    // A failure on one item is logged and the rest are still bound.
                    ResetView(i, GetOrNewView(i));
                }
                catch (Exception e)
                {
                    Logger.E(e);
                }
            }

            for (int i = GetItemCount(); i < GetViewCount(); i++)
            {
                RemoveView(i);
            }
        }

        /// <summary>
        /// Same as Reset but spread across frames, one view per frame, when run as a coroutine.
        /// </summary>
        public virtual IEnumerator ResetC()
        {
            for (int i = 0; i < GetItemCount(); i++)
            {
                // Still update it when exception.
                try
                {
                    ResetView(i, GetOrNewView(i));
                }
                catch (Exception e)
                {
                    Logger.E(e);
                }
                yield return null;
            }

            // RemoveView only hides, so the count never drops; each extra view is hidden once,
            // from the last one down.
            for (int i = GetViewCount() - 1; i >= GetItemCount(); i--)
            {
                RemoveView(i);
                yield return null;
            }
        }

        /// <summary>
        /// Returns a new view; by default, it is a copy of the 1st view, but you may want to override.
        /// </summary>
        /// <returns>
        /// The view.
        /// </returns>
        public virtual GameObject NewView()
        {
            GameObject view = null;

            // Returns the <NewViewIndex>th view in case there is one yet, otherwise returns an empty gameObject.
            if (views.Count > NewViewIndex())
            {
                view = Instantiate(views[NewViewIndex()]) as GameObject;
            }
            else
            {
                view = new GameObject();
                view.transform.localPosition = Vector3.zero;
                view.transform.localEulerAngles = Vector3.zero;
                view.transform.localScale = Vector3.one;
            }

            return view;
        }

        public virtual int NewViewIndex()
        {
            return 0;
        }

        public virtual T0 GetChild<T0>(GameObject view, string path) where T0 : Component
        {
            // Find returns null for a missing path, and GetComponent on null throws.
            return view.transform.Find(path).GetComponent<T0>();
        }

        #endregion

        #region Selector

        public virtual int CurrentIndex
        {
            get
            {
                return currentIndex;
            }

            set
            {
                // Selection wraps: past the end goes to 0 and below 0 goes to the last item; for
                // example, with 4 items, 4 becomes 0 and -1 becomes 3.
                if (value >= Items.Count)
                {
                    currentIndex = 0;
                }
                else if (value < 0)
                {
                    // With an empty list this sets -1, and GetItem then returns the default value.
                    currentIndex = Items.Count - 1;
                }
                else
                {
                    currentIndex = value;
                }
            }
        }

        /// <summary>
        /// Gets the view component.
        /// </summary>
        /// <returns>
        /// The view component.
        /// </returns>
        /// <param name='view'>
        /// View.
        /// </param>
        /// <param name='path'>
        /// Path.
        /// </param>
        /// <typeparam name='T0'>
        /// The 1st type parameter.
        /// </typeparam>
        public T0 GetViewComponent<T0>(GameObject view, string path) where T0 : Component
        {
            return view.transform.Find(path).GetComponent<T0>();
        }

        /// <summary>
        /// Current the item.
        /// </summary>
        /// <returns>
        /// The current.
        /// </returns>
        public virtual T Current()
        {
            return GetItem(CurrentIndex);
        }

        /// <summary>
        /// Next this instance.
        /// </summary>
        public virtual T Next()
        {
            CurrentIndex += 1;
            return GetItem(CurrentIndex);
        }

        /// <summary>
        /// Last this instance.
        /// </summary>
        public virtual T Last()
        {
            CurrentIndex -= 1;
            return GetItem(CurrentIndex);
        }

        /// <summary>
        /// Goto the specified index.
        /// </summary>
        /// <param name='index'>
        /// Index.
        /// </param>
        public virtual T Goto(int index)
        {
            CurrentIndex = index;
            return GetItem(CurrentIndex);
        }

        #endregion
    }
}
