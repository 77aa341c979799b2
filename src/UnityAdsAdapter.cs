/*
 * Drives a rewarded-video button for one reward key. Start routes the button's click to
 * OnVideoClick, which asks the UnityAds singleton to play a video for the key or shows a toast.
 * OnVideoAds then sets how the button looks. It is greyed and unclickable until the item tutorial
 * mission is done, and when the key is unavailable the double-reward button is hidden and the
 * others are greyed. Otherwise the button is enabled, shows the reward icon and count, and is
 * coloured by ad readiness. OnGUI deactivates the button's parent whenever it runs.
 */
using UnityEngine;

public class UnityAdsAdapter : MonoBehaviour
{
  public string key = string.Empty;
  public UISprite btn;
  public UILabel free;
  public UILabel count;
  public UISprite icon;
  public UISprite videoIcon;

  public string normalSprite = "btn_unityads";
  public string pressedSprite = "btn_unityads_P";

  private void Start()
  {
    Debug.Log("haha--广告UnityAdsAdapter Start:" + btn.parent.name);
    var ui = btn.GetComponent<NGUIClick>();
    // Clearing the listeners first leaves OnVideoClick as the click's only handler.
    ui.ClearListener();
    ui.onClick += OnVideoClick;
    OnVideoAds(jalriNor.Unity.SingletonScript<UnityAds>.Instance);
  }

  void OnVideoClick(GameObject go, object obj)
  {
    if (jalriNor.Unity.SingletonScript<UnityAds>.Instance.IsKeyAvailable (key) && UnityAds.IsUnityAdsReady()) {
      // The key is stored as lastKey, so the finish callback rewards and counts this key.
      jalriNor.Unity.SingletonScript<UnityAds>.Instance.ShowUnityAds(key);
    } else {
      DoodlePlatform.ShowToast("No video clips available! Please try it later.");
    }
  }

  public void OnVideoAds(UnityAds unityAds)
	{
    UIImageButton ib = btn.GetComponent<UIImageButton>();
    if (!GameData.Instance.GetMissionInfo("MissionInfo_itemtutorial_02").is_done)
    {
      // Swapping the normal and pressed sprites makes the pressed look the resting one, marking
      // the button as inactive.
      btn.spriteName = pressedSprite;
      ib.normalSprite = pressedSprite;
      ib.pressedSprite = normalSprite;
      btn.color = Color.gray;
      free.color = Color.gray;
      count.color = Color.gray;
      icon.color = Color.gray;
      videoIcon.color = Color.gray;
      // With the collider disabled, NGUI delivers no clicks, so OnVideoClick cannot fire.
      btn.GetComponent<BoxCollider>().enabled = false;
      switch(key)
      {
        case UnityAds.TYPE_DOUBLE:
          free.enabled = false;
          count.enabled = false;
          icon.enabled = false;
          videoIcon.enabled = false;
          btn.enabled = false;
          break;
      }
      return;
    }
    if(!unityAds.IsKeyAvailable(key))
    {
      switch(key)
      {
        case UnityAds.TYPE_DOUBLE:
          free.enabled = false;
          count.enabled = false;
          icon.enabled = false;
          videoIcon.enabled = false;
          btn.enabled = false;
          break;
        default:
          btn.spriteName = pressedSprite;
          ib.normalSprite = pressedSprite;
          ib.pressedSprite = normalSprite;
          btn.color = Color.gray;
          free.color = Color.gray;
          count.color = Color.gray;
          icon.color = Color.gray;
          videoIcon.color = Color.gray;
          btn.GetComponent<BoxCollider>().enabled = false;
          break;
      }
      return;
    }
    // Every element is re-enabled because an earlier call may have hidden or disabled it, and
    // OnVideoAds is public so it can run again.
    free.enabled = true;
    count.enabled = true;
    icon.enabled = true;
    videoIcon.enabled = true;
    btn.enabled = true;
    btn.GetComponent<BoxCollider>().enabled = true;
    jalriNor.Excel.ItemInfo info = jalriNor.Unity.SingletonScript<UnityAds>.Instance.GetReward(key);
    if(info != null)
    {
      var i = info.icon;
      // An empty icon, such as for the double reward, hides the icon and leaves count.text as it
      // was. A gold reward of count 1 shows "+1".
      if(!string.IsNullOrEmpty(i))
      {
        count.text = "+" + info.count;
        icon.atlas  = NGUIRes.GetAtlas(i);
        icon.spriteName = NGUIRes.GetSpriteName(i);
      }
      else
      {
        icon.enabled = false;
      }
    }
    // Readiness only changes the sprites and colours, and the collider stays enabled in both
    // branches.
    if(UnityAds.IsUnityAdsReady())
    {
      btn.spriteName = normalSprite;
      ib.normalSprite = normalSprite;
      ib.pressedSprite = pressedSprite;
      btn.color = Color.white;
      free.color = Color.white;
      count.color = Color.white;
      videoIcon.color = Color.white;
      icon.color = Color.white;
    }else
    {
      btn.spriteName = pressedSprite;
      ib.normalSprite = pressedSprite;
      ib.pressedSprite = normalSprite;
      btn.color = Color.gray;
      free.color = Color.gray;
      count.color = Color.gray;
      icon.color = Color.gray;
      videoIcon.color = Color.gray;
    }
  }

  void OnGUI()
  {
    btn.parent.gameObject.SetActive(false);
  }
}
