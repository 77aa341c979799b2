/*
 * Lazily created singleton that owns the tutorial overlay widgets and starts tutorials. Show and
 * Hide both reset the text, arrow guide, drag hint and zoom hint to hidden. The tutorials here
 * call Show first and then turn on only what they need. ShowGuide anchors the arrow to a given
 * object, and StartTutorial hands the tutorial to the AbsTutorialManager base unless one is
 * already running.
 */
using UnityEngine;

using System;

using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

using jalriNor.Tutorials;
using jalriNor.Cs;
using jalriNor;

public class SniperTutorialManager : AbsTutorialManager {

    private static SniperTutorialManager sInstance;

    public UIPanel panel;

    public UISprite blackBg;

    public UISprite target;

    public UILabel label;

    public UISprite labelBg;

    public GameObject guide;

    public GameObject guideDrag;

    public GameObject guideZoom;

    public SniperTutorialManager() {

    }

    public static SniperTutorialManager Instance {
        get {
            // With no instance yet, the object named after the type is found or created, and the
            // component is fetched or added.
            if (sInstance == null) {
                var go = GameObjectExtensions.FindOrNew(typeof(SniperTutorialManager).Name);
                var instance = go.GetComponentOrNew<SniperTutorialManager>();
                sInstance = instance;
                return instance;
            } else {
                return sInstance;
            }
        }
    }

    public virtual void Awake() {
        // The first instance to wake keeps the slot; a later duplicate destroys only its
        // component, not its GameObject.
        if (sInstance == null || sInstance == this) {
            sInstance = this;
        } else {
            Destroy(this);
        }

        Hide();
    }

    void OnDestroy() {
        if (sInstance == this) {
            sInstance = null;
        }
    }

    public void Show() {
        panel.gameObject.SetActiveRecursively(true);
        panel.enabled = true;
        blackBg.enabled = true;
        HideText();
        HideGuide();
        HideDrag();
        HideZoom();
    }

    public void Hide() {
        panel.gameObject.SetActiveRecursively(false);
        panel.enabled = false;
        blackBg.enabled = false;
        target.enabled = false;
        HideText();
        HideGuide();
        HideDrag();
        HideZoom();
    }

    public void ShowText(string text) {
        label.enabled = true;
        labelBg.enabled = true;
        label.text = text;
    }

    public void HideText() {
        label.enabled = false;
        labelBg.enabled = false;
    }

    public void ShowGuide(GameObject go, int zRotate = -135) {
        guide.SetActiveRecursively(true);
        var trans = guide.transform.Find("guide_arrow").transform;
        // A rotation of -135 sets the arrow's tween target to (0.4, 0.6); any other angle uses
        // (0.6, 0.4).
        trans.GetComponent<TweenAnchor>().to = zRotate == -135 ? new Vector2(0.4f, 0.6f) : new Vector2(0.6f, 0.4f);
        var rotation = trans.localEulerAngles;
        rotation.z = zRotate;
        trans.localEulerAngles = rotation;
        var anchor = guide.GetComponent<UIAnchor>();
        // Anchoring to go keeps the guide positioned on that object.
        anchor.container = go;
    }

    public void HideGuide() {
        guide.SetActiveRecursively(false);
    }

    public void ShowDrag() {
        guideDrag.SetActiveRecursively(true);
    }

    public void HideDrag() {
        guideDrag.SetActiveRecursively(false);
    }

    public void ShowZoom() {
        guideZoom.SetActiveRecursively(true);
    }

    public void HideZoom() {
        guideZoom.SetActiveRecursively(false);
    }

    public void StartTutorial<T>(Action callback = null) where T : AbsSniperTutorial {
        // A request made while a tutorial runs is dropped, along with its callback.
        if (!IsRunning()) {
            var tutorial = GetOrNew<T>();
            tutorial.callback = callback;
            StartTutorials(tutorial);
        }
    }

    public void StopTutorial() {
        // Ends the current tutorial if there is one; with none running, nothing happens.
        if (CurrentTutorial != null) {
            CurrentTutorial.EndTutorial();
        }
    }
}
