/*
 * Looks up UI style values by string key. Child components derived from AbsUIKV each pair a key
 * with a color, a sprite name or a GameObject name. One UIStyleManager, reached through Instance,
 * gathers them at Awake and scans them on request. Instance uses a scene object named
 * _UIStyleManager, or instantiates the prefab of that name from Resources.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

[System.Serializable]
public class AbsUIKV : MonoBehaviour{
	
	public string key;
	
	public virtual void Awake(){
		// An empty key falls back to the GameObject's name, so an entry can be keyed just by
		// naming its object.
		if (string.IsNullOrEmpty(key)) {
			key = gameObject.name;
		}
	}
}

[System.Serializable]
public class UIColor : AbsUIKV{
	public Color color = Color.white;
}

[System.Serializable]
public class UISpriteName : AbsUIKV{
	public string uiSpriteName;
}

[System.Serializable]
public class UIGoName : AbsUIKV{
	public string goName;
}

[System.Serializable]
public class UIImageButtonName : AbsUIKV{
	
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
}

public class UIStyleManager : MonoBehaviour {
	static UIStyleManager sInstance = null;
	
	public static UIStyleManager Instance{
		get{
			if(sInstance == null){
                GameObject go = GameObject.Find("_UIStyleManager");
                if (go == null)
                {
                    go = Instantiate(Resources.Load("_UIStyleManager")) as GameObject;
                    // Instantiate appends "(Clone)" to the name; renaming lets a later
                    // GameObject.Find by this name succeed.
                    go.name = "_UIStyleManager";
                }
					UIStyleManager manager = go.GetComponent<UIStyleManager>();
					sInstance = manager;
				return manager;
			}else{
				return sInstance;
			}
		}
	}

	List<UIColor> uiColors;
	
	List<UISpriteName> uiSpriteNames;
	
	List<UIGoName> uiGoNames;

	
	public virtual void Awake(){
		// GetComponentsInChildren includes this object and skips inactive children by default.
		// These lists stay null until Awake runs.
		this.uiColors = base.GetComponentsInChildren<UIColor>().ToList();
		this.uiSpriteNames = base.GetComponentsInChildren<UISpriteName>().ToList();
		this.uiGoNames = base.GetComponentsInChildren<UIGoName>().ToList();
	}


	public Color GetColor(string key){
		UIColor uc = GetUIKV<UIColor>(key, uiColors);
		return uc.color;
	}
	
	public string GetSpriteName(string key){
		UISpriteName usn = GetUIKV<UISpriteName>(key,uiSpriteNames);
		if (usn == null) {
			return key;
		}
		return usn.uiSpriteName;
	}

    public string GetGoName(string key)
    {
        UIGoName usn = GetUIKV<UIGoName>(key, uiGoNames);
        if (usn == null)
        {
            return key;
        }
        return usn.goName;
    }

	public TUIKV GetUIKV<TUIKV>(string key, List<TUIKV> kvs) where TUIKV : AbsUIKV{
		// Lookup is a linear scan. With duplicate keys the first entry in hierarchy order wins,
		// and no match returns null, which the name getters turn into the key itself.
		for(int i = 0; i < kvs.Count; i ++){
			TUIKV kv = kvs[i];
			if(kv.key.Equals(key)){
				return kv;
			}
		}
		return null;
	}
}
