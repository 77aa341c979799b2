/*
 * Runs one step of a chain of tutorials and stores its completion in PlayerPrefs, so a finished
 * step stays finished across sessions. StartTutorial registers the step as its manager's current
 * tutorial and calls the subclass's OnStart. EndTutorial marks the step done, calls OnEnd, then
 * starts NextTutorial, or clears the manager's current tutorial when the chain ends.
 */
using UnityEngine;

namespace jalriNor.Tutorials
{
    public abstract class AbsTutorial : ITutorial
    {
        protected ITutorialManager tutorialManager;

        protected ITutorial nextTutorial;

        protected AbsTutorial()
        {
        }

        public virtual void StartTutorial()
        {
            // A step that is already done goes straight through EndTutorial, which skips OnEnd and
            // hands control to the next step.
            if (this.IsDone)
            {
                this.EndTutorial();
                return;
            }

            if (this.TutorialManager != null)
            {
                this.TutorialManager.CurrentTutorial = this;
            }

            this.OnStart();
        }

        public virtual void EndTutorial()
        {
            // OnEnd runs only while the saved flag is unset, so calling EndTutorial again just
            // advances the chain.
            if (!this.IsDone)
            {
                this.IsDone = true;
                this.OnEnd();
            }

            if (this.NextTutorial != null)
            {
                this.NextTutorial.StartTutorial();
            }
            else if (this.TutorialManager != null)
            {
                this.TutorialManager.CurrentTutorial = null;
            }
        }

        public abstract void OnStart();

        public abstract void OnEnd();

        public virtual ITutorial NextTutorial
        {
            get
            {
                return this.nextTutorial;
            }

            set
            {
                this.nextTutorial = value;
            }
        }

        public ITutorialManager TutorialManager
        {
            get
            {
                return this.tutorialManager;
            }

            set
            {
                this.tutorialManager = value;
            }
        }

        public virtual string Key
        {
            get
            {
                // Built from the runtime type, so a subclass named IntroTutorial saves under
                // "T_IntroTutorial" and every instance of one class shares that flag.
                return "T_" + this.GetType().Name;
            }
        }

        public virtual bool IsDone
        {
            get
            {
                return PlayerPrefs.GetInt(this.Key, 0) == 1;
            }

            set
            {
                PlayerPrefs.SetInt(this.Key, value == true ? 1 : 0);
            }
        }
    }
}
