/*
 * A car that loses hit points from damage messages, unless it is the player's car, and switches to
 * the dead state at zero or below. Notify messages show its spawn info's notice, and every message
 * is then passed on to the base handler.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class CarController : AbsCarController {
    public bool isPlayer = false;

    public override void WakeUp()
    {
        base.WakeUp();
    }

	public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages){
        //受到伤害
        switchMessage.
            Case <int>(MessageType.OnDamage, (attack) =>{
            //属性下来
            if(!isPlayer)
            {
                // For example, 100 hp hit for 30 leaves 70; a blast from ExplodeItem sends 999999,
                // dropping any hp up to that amount to zero or below.
                propertyInfo.currentHp -= attack;
                //死亡
                if (propertyInfo.currentHp <= 0)
                {
                    // Using <= 0 means damage that overshoots still kills.
                    ChangeState(CarState.Dead);
                }
            }	

        }).
            Case(MessageType.OnNotify,()=>{
            //显示气泡
            spawnInfo.Notify();
        });
		base.Handle<T>(source, switchMessage, messages);
	}
}
