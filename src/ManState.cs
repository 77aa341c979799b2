using UnityEngine;

public enum ManState
{
	/// <summary>
	/// 空闲
	/// </summary>
	Idle,
	
	/// <summary>
	/// 说话
	/// </summary>
	Talk,

    /// <summary>
    /// 抓人
    /// </summary>
    Catch,
	
	/// <summary>
	/// 行走
	/// </summary>
	WalkTo,
	/// <summary>
	/// 奔跑
	/// </summary>
	RunTo,
	
	/// <summary>
	/// 走慢点
	/// </summary>
	RunSlowTo,
	/// <summary>
	/// 受伤奔跑
	/// </summary>
	ShockRunTo,
	/// <summary>
	/// 潜行
	/// </summary>
	SneakTo,

	/// <summary>
	/// 杀人
	/// </summary>
	Kill,

	/// <summary>
	/// 转向某个地方
	/// </summary>
	RotateTo,

    Attack,
	
	/// <summary>
	/// 开枪一次
	/// </summary>
	FireOnce,

    /// <summary>
    /// RPG攻击
    /// </summary>
    Rpg,
	
	/// <summary>
	/// 持续开枪
	/// </summary>
	Fire,
	
	/// <summary>
	/// 躲藏并开枪
	/// </summary>
	HideAndFire,
 
	/// <summary>
	/// 加载血溅道具
	/// </summary>
	LoadProp,
	/// <summary>
	/// 销毁血溅道具
	/// </summary>
	DestroyProp,
	
	/// <summary>
	/// 发送一个游戏事件
	/// </summary>
	SendEvent,
	
	/// <summary>
	/// 播放动画
	/// </summary>
	PlayAnimation,
	
	/// <summary>
	/// 播放一个声音
	/// </summary>
	PlaySound,

	/// <summary>
	/// 死亡(把刺杀，爆炸和被击中一类死归类到一个状态)
	/// </summary>
	Dead,
	/// <summary>
	/// 自爆
	/// </summary>
	SuicideBomb,
	/// <summary>
	/// 玩家死亡
	/// </summary>
	KillerPlayer,
    /// <summary>
    /// 预警红y.
    /// </summary>
    ShowWarning,
    /// <summary>
    /// 消失
    /// </summary>
    Disappear ,



}
