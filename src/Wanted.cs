/*
 * Shows a phone during play. A camera renders into a texture that is drawn on a mesh, and Show and
 * Hide bring the phone into and out of the player's hands with take, look and put-away animations.
 * Show freezes game time, raises a UI sprite and locks the UI while the take animation plays. Hide
 * restores time and lowers the sprite. From idle or reload it plays the put-away animation before
 * returning the phone and gun; otherwise it returns them at once. The show flag makes Hide act
 * only after a Show.
 */
using UnityEngine;
using jalriNor.Unity;

public class Wanted : MonoBehaviour {
  public RenderTexture renderTexture;
  public Camera wantedCamera;
  public GameObject phoneGo;
  public MeshRenderer mr;
  public bool show;
  AnimationState state;
  float lastRealTime;

  void Start() {
    float size = 512;
    // Uses a 512-pixel square texture on high systems and 256 pixels otherwise.
    if (!SysInfoManager.IsSysLevelHigh) {
      size = 256;
    }
    var width = Mathf.RoundToInt(size);
    var height = Mathf.RoundToInt(size);
    // The third argument is the depth buffer's bit count.
    this.renderTexture = new RenderTexture(width, height, 8);
    this.wantedCamera.targetTexture = renderTexture;
    // Half-width scale with zero offset shows only the left half of the render texture on the
    // mesh.
    mr.sharedMaterial.mainTextureScale = new Vector2(0.5f, 1);
    mr.sharedMaterial.mainTextureOffset = new Vector2(0, 0);
    mr.sharedMaterial.mainTexture = this.renderTexture;
  }

  void OnDestroy() {
    if (renderTexture != null) {
      // The texture was created in code, so its memory is released here.
      renderTexture.Release();
      renderTexture = null;
    }
  }

  /// <summary>
  /// Time.timeScale is 0 while the phone is shown, so the animation is advanced by real elapsed
  /// time instead. Frames with real elapsed time of 1 s or more are skipped to avoid a jump after a stall.
  /// </summary>
  void Update() {
    float realDelta = Time.realtimeSinceStartup - lastRealTime;
    if (state != null && realDelta < 1) {
      state.time += realDelta;
    }
    lastRealTime = Time.realtimeSinceStartup;
  }

  public void Show() {
    // The UI stays locked until the take-photo clip finishes and the look clip starts.
    SingletonScript<NGUIManager>.Instance.IsLocked = true;
    GameManager.Instance.playerController.ShowHands();
    Time.timeScale = 0;
    var playingState = (PlayingState)SingletonScript<NGUIManager>.Instance.GetState(typeof(PlayingState).Name);
    // Brings the rotate-view sprite to the front while the phone is up; Hide puts it back at -100.
    playingState.GetCompHolder("play_01panel").GetComponent<UISprite>("playing_rotateview").depth = 100000;
    // Parents the phone to the gun mount so it moves with the hands.
    phoneGo.transform.parent = GameManager.Instance.playerController.gunParentTrans;
    phoneGo.transform.localPosition = Vector3.zero;
    phoneGo.transform.localEulerAngles = Vector3.zero;
    GameManager.Instance.playerController.gun.Hide();
    // Stops all animations so the take-photo state plays alone.
    GameManager.Instance.playerController._animation.Stop();
    state = GameManager.Instance.playerController._animation["handsFP01_takephoto_01"];
    state.time = 0;
    state.weight = 1;
    state.enabled = true;
    // After the take-photo clip's length, switches to the look-at-phone animation and unlocks the
    // UI.
    SingletonScript<Handler>.Instance.HandleDelay(delegate {
      GameManager.Instance.playerController._animation.Stop(state.name);
      state = GameManager.Instance.playerController._animation["handsFP01_lookphoto_01"];
      state.time = 0;
      state.weight = 1;
      state.enabled = true;
      SingletonScript<NGUIManager>.Instance.IsLocked = false;
    }, GameManager.Instance.playerController.AnimLength("handsFP01_takephoto_01"), true);
    show = true;
  }

  public void Hide() {
    if (show) {
      SingletonScript<NGUIManager>.Instance.IsLocked = true;
      var playingState = (PlayingState)SingletonScript<NGUIManager>.Instance.GetState(typeof(PlayingState).Name);
      playingState.GetCompHolder("play_01panel").GetComponent<UISprite>("playing_rotateview").depth = -100;
      Time.timeScale = 1;
      show = false;
      // The put-away animation plays only from idle or reload and only while an animation state is
      // active; every other case takes the immediate path below.
      if (state != null && (GameManager.Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Idle || GameManager.Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Reload)) {
        GameManager.Instance.playerController._animation.Stop(state.name);
        state = GameManager.Instance.playerController._animation["handsFP01_putawayphoto_01"];
        state.time = 0;
        state.weight = 1;
        state.enabled = true;
        // After the put-away clip, the phone goes back under this object; from idle, the gun's
        // idle routine restarts and the gun is shown.
        SingletonScript<Handler>.Instance.HandleDelay(delegate {
          phoneGo.transform.parent = transform;
          phoneGo.transform.localPosition = Vector3.zero;
          phoneGo.transform.localEulerAngles = Vector3.zero;
          if (GameManager.Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Idle) {
            StartCoroutine(GameManager.Instance.playerController.gun.IdleC(GameManager.Instance.playerController));
            GameManager.Instance.playerController.gun.Show();
          }
          // A further 0.3 s passes before the state is cleared and the UI unlocked.
          SingletonScript<Handler>.Instance.HandleDelay(delegate {
            state.weight = 0;
            state = null;
            SingletonScript<NGUIManager>.Instance.IsLocked = false;
          }, 0.3f, true);
        }, GameManager.Instance.playerController.AnimLength("handsFP01_putawayphoto_01"), true);
      } else {
        phoneGo.transform.parent = transform;
        phoneGo.transform.localPosition = Vector3.zero;
        phoneGo.transform.localEulerAngles = Vector3.zero;
        // Clears the current animation so Update stops advancing it.
        if (state != null) {
          GameManager.Instance.playerController._animation.Stop(state.name);
          state.weight = 0;
          state = null;
        }
        if (GameManager.Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Idle) {
          GameManager.Instance.playerController.gun.Show();
        }
        if (GameManager.Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Aim && GameManager.Instance.playerController.gun is SniperRifle) {
          GameManager.Instance.playerController.HideHands();
        }
        SingletonScript<NGUIManager>.Instance.IsLocked = false;
      }
    }
  }
}
