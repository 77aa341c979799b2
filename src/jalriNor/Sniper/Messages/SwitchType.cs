namespace jalriNor.Sniper.Messages
{
    /// <summary>
    /// Arguments to be matched by their runtime types, with a result of type T.
    /// </summary>
    public class SwitchType<T>
    {
        public readonly object[] messages;

        private SwitchType(object[] messages)
        {
            this.messages = messages ?? new object[0];
        }

        /// <summary>
        /// Starts a type switch over the arguments whose result is a TResult.
        /// </summary>
        public static SwitchType<TResult> On<TResult>(params object[] messages)
        {
            return new SwitchType<TResult>(messages);
        }
    }
}
