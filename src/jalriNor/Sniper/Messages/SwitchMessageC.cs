namespace jalriNor.Sniper.Messages
{
    /// <summary>
    /// A message key with its arguments, for matching without a result.
    /// </summary>
    public class SwitchMessageC<TKey>
    {
        public readonly TKey key;

        public readonly object[] messages;

        public SwitchMessageC(TKey key, params object[] messages)
        {
            this.key = key;
            this.messages = messages ?? new object[0];
        }
    }
}
