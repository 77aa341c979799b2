/*
 * Plays a UI sound for every action reported by UIActionHandler, chosen by the name of the event's
 * GameObject. It subscribes in Start and unsubscribes in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.UI;
using jalriNor.Unity;

public class UISoundHandler : MonoBehaviour
{
    private static Dictionary<string, int> soundNameMapper = new Dictionary<string, int>(2)
    {
        {"mission_startbutton", 0},
        {"playing_rotateview", 1},
    };

    void Start()
    {
        SingletonScript<UIActionHandler>.Instance.onHandleAction += OnHandleAction;
    }

    void OnDestroy()
    {
        SingletonScript<UIActionHandler>.Instance.onHandleAction -= OnHandleAction;
    }

    bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
    {
		Debug.Log (uiEvent.gameObject.name);
        int soundType;
        // A name in the map picks a sound type: 0 plays "load", 1 plays nothing; any other name
        // plays "button". The handler returns false in every case.
        if (soundNameMapper.TryGetValue(uiEvent.gameObject.name, out soundType))
        {
            switch (soundType)
            {
                case 0:
                    SingletonScript<SoundManager>.Instance.PlayEffect("load");
                    break;
                case 1:
                    break;
            }
        }
        else
        {
            SingletonScript<SoundManager>.Instance.PlayEffect("button");
        }
        return false;
    }
}
