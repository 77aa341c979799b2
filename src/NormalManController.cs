using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

/// <summary>
/// 非拆弹者
/// </summary>
public class NormalManController : AbsManController
{
    
}
