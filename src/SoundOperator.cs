/*
 * Lets one AudioSource respond to global pause, continue and stop events sent through
 * DoodleLegion. It subscribes in Start and unsubscribes in OnDestroy. canContinue records that
 * this component did the pausing, so a Continue event resumes only sources that a Pause actually
 * interrupted.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Unity;

public class SoundOperator : MonoBehaviour
{
    public enum OperatorType
    {
        Playing,
        Stop,
        Pause,
        Continue
    }

    public AudioSource audioSource;
    public bool ignoreOperator;
    public bool canContinue;

    void Start()
    {
        // If no source was assigned in the inspector, the component falls back to the AudioSource
        // on its own GameObject.
        if (audioSource == null)
        {
            audioSource = GetComponent<AudioSource>();
        }

        Singleton<DoodleLegion>.Instance.EventRegister<OperatorType>(OnOperatorType);
    }

    private void OnDestroy()
    {
        Singleton<DoodleLegion>.Instance.EventUnregister<OperatorType>(OnOperatorType);
    }

    private void OnOperatorType(OperatorType operatorType)
    {
        // Events are ignored while the object is inactive, while the flag opts out, or while sound
        // effects are turned off in SoundManager.
        if (ignoreOperator || !this.gameObject.active || !SingletonScript<SoundManager>.Instance.playEffect)
        {
            return;
        }

        switch (operatorType)
        {
            case OperatorType.Pause:
                // A source that is already silent is left unmarked, so a later Continue does not
                // start it.
                if (audioSource.isPlaying)
                {
                    canContinue = true;
                    audioSource.Pause();
                }

                break;

            case OperatorType.Continue:
                if (canContinue)
                {
                    canContinue = false;
                    audioSource.Play();
                }

                break;

            // Stop clears canContinue, so a Continue that follows cannot restart the sound.
            // Playing has no case and does nothing.
            case OperatorType.Stop:
                canContinue = false;
                audioSource.Stop();
                break;
        }
    }
}
