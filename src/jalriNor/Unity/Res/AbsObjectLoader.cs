/*
 * On Awake, fills instance with the asset for the device's quality level, either loading it or,
 * when instantiateOne is set, instantiating a copy. High devices use pathHigh, mid devices use
 * pathMid or fall back to pathHigh, and all others use pathLow. An empty path leaves instance as
 * it was.
 */
using UnityEngine;
using jalriNor.Devs;

namespace jalriNor.Unity.Res
{
	public abstract class AbsObjectLoader<T> : MonoBehaviour where T:Object{
		public bool instantiateOne;
		public T instance;
		public string pathHigh,pathMid,pathLow;
		
		public virtual void Awake ()
		{
			try{
				
				if(SysInfoManager.IsSysLevelHigh){
					
					if(!string.IsNullOrEmpty(pathHigh)){
						if(instantiateOne){
							instance=ResManager.Instantiate<T>(pathHigh);
						}else{
							instance=ResManager.Load<T>(pathHigh);
						}
					}
					
				}else if(SysInfoManager.IsSysLevelMid){
					string path=!string.IsNullOrEmpty(pathMid)?pathMid:pathHigh;
					if(!string.IsNullOrEmpty(path)){
						
						if(instantiateOne){
							instance=ResManager.Instantiate<T>(path);
						}else{
							instance=ResManager.Load<T>(path);
						}
					}
					
				}else{
					
					if(!string.IsNullOrEmpty(pathLow)){
						
						if(instantiateOne){
							instance=ResManager.Instantiate<T>(pathLow);
						}else{
							instance=ResManager.Load<T>(pathLow);
						}
					}
					
				}
			}catch(System.Exception e){
				Logger.E("high:"+pathHigh+" mid:"+pathMid+" low:"+pathLow+" "+e);
			}
			
		}
		
	}
	
}
