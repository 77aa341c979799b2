/*
 * Base MonoBehaviour for scene-loading screens with an overridable Start and a LoadingHandled hook
 * that returns false unless a subclass overrides it.
 */
using UnityEngine;
using jalriNor.Devs;

namespace jalriNor.Unity.Scenes
{
	
	public abstract class AbsSceneLoading : MonoBehaviour
	{
		
		public  string defaultLoading;

		
		public virtual void Start(){

		}

		public virtual bool LoadingHandled(){ return false;}
		
	}
	


}
