/*
 * Tracks which tutorial is running, keeps a registry of tutorial instances and links tutorials
 * into a chain. StartTutorials attaches each given tutorial to this manager and to the one after
 * it, then starts the first. After that, each tutorial's EndTutorial starts its successor, and the
 * tutorials themselves update CurrentTutorial as the chain advances.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace jalriNor.Tutorials
{
    public abstract class AbsTutorialManager : MonoBehaviour, ITutorialManager
    {
        public ITutorial currentTutorial;

        public List<ITutorial> tutorials = new List<ITutorial>();

        protected AbsTutorialManager()
        {
        }

        public virtual bool IsRunning()
        {
            // A tutorial counts as running only if one is current and its saved flag is not yet
            // set.
            if (currentTutorial == null)
            {
                return false;
            }

            if (currentTutorial.IsDone)
            {
                return false;
            }

            return true;
        }

        public ITutorial CurrentTutorial
        {
            get
            {
                return currentTutorial;
            }

            set
            {
                currentTutorial = value;
            }
        }

        public T GetOrNew<T>() where T : ITutorial
        {
            T t = default (T);

            // If several registered tutorials are of type T, the loop keeps the last one it finds.
            for (int i = 0; i < this.tutorials.Count; i++)
            {
                ITutorial tutorial = this.tutorials[i];

                if (tutorial is T)
                {
                    t = (T)tutorial;
                }
            }

            if (t == null)
            {
                // If none is found, a new one is made through T's parameterless constructor,
                // attached to this manager and registered so later calls return it.
                t = System.Activator.CreateInstance<T>();
                t.TutorialManager = this;
                this.tutorials.Add(t);
            }

            return t;
        }

        public void StartTutorials(params ITutorial[] tutorials)
        {
            for (int i = 0; i < tutorials.Length; i++)
            {
                ITutorial tutorial = tutorials[i];
                tutorial.TutorialManager = this;

                // For (a, b, c), a.NextTutorial becomes b and b.NextTutorial becomes c; c keeps
                // whatever NextTutorial it already had.
                if (i < tutorials.Length - 1)
                {
                    tutorial.NextTutorial = tutorials[i + 1];
                }
            }

            if (tutorials != null && tutorials.Length > 0)
            {
                tutorials[0].StartTutorial();
            }
        }
    }
}
