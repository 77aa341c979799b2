namespace jalriNor.Sniper.Messages {
    /// <summary>
    /// 隐藏游戏界面事件，这此事件一般会受NGUIState.ShowUI影响
    /// </summary>
    public class HidePlayingEvent
        : AbsSniperEvent
    {

    }
}
