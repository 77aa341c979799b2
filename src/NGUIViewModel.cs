using UnityEngine;
using jalriNor.MVVM;

/// <summary>
/// NGU iview model.
/// </summary>
public class NGUIViewModel : AbsViewModel
{
	
}
