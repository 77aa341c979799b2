namespace jalriNor.Sniper.Messages
{
    /// <summary>
    /// Arguments to be matched by their runtime types, without a result.
    /// </summary>
    public class SwitchTypeC
    {
        public readonly object[] messages;

        private SwitchTypeC(object[] messages)
        {
            this.messages = messages ?? new object[0];
        }

        public static SwitchTypeC On(params object[] messages)
        {
            return new SwitchTypeC(messages);
        }
    }
}
