/*
 * A pool of cloned AudioSource objects, each wrapped in an item that marks whether it is in use,
 * so several copies of one sound can play at once. WarmUp fills the pool up front from originObj,
 * and Stop and Pause act on every clone in the pool.
 */
using UnityEngine;
using System;

public class AudioSourceRecycle : AbsRecycle<AudioSourceRecycle.AudioRecycleItem>
{
	[Serializable]
	public class AudioRecycleItem : AbsRecycleItem
	{
		public AudioSource audio;
		public bool isUsing;
		
		/// <summary>
		/// Marks the item as taken. The pool base class is expected to call this when it hands the
		/// item out.
		/// </summary>
		public override void Retain()
		{
			isUsing = true;
		}
		
		/// <summary>
		/// Stops the clip before clearing the flag, so a clip that is still playing does not go on
		/// sounding while the item sits idle.
		/// </summary>
		public override void Release()
		{
            audio.Stop(); 
			isUsing = false;
		}
		
		public override bool IsUsing()
		{
			return isUsing;
		}
	}
	
	public override AudioRecycleItem NewRecycleItem(UnityEngine.Object newObj)
	{
		AudioRecycleItem recycleItem = new AudioRecycleItem();
		// The pooled object must be a GameObject that carries an AudioSource; the cast throws
		// otherwise.
		recycleItem.audio = ((GameObject)newObj).GetComponent<AudioSource>();
		return recycleItem;
	}
	
	public override void WarmUp()
	{
		// Clones originObj under this transform, one per pass, until the pool holds max items;
		// with no origin the loop never runs.
		while (originObj != null && recycleItems.Count < max)
		{
			if (originObj != null)
			{
				GameObject newGo = (GameObject)Instantiate(originObj);
				newGo.transform.parent = transform;
				AbsRecycleItem absRecycleItem = NewRecycleItem(newGo);
				recycleItems.Add((AudioRecycleItem)absRecycleItem);
			}
		}
	}

    public virtual void Stop()
    {
        for (int i = 0; i < recycleItems.Count; i++)
        {
            recycleItems[i].audio.Stop();
        }
    }
	
	public virtual void Pause()
	{
		for (int i = 0; i < recycleItems.Count; i++)
		{
			recycleItems[i].audio.Pause();
		}
	}
}
