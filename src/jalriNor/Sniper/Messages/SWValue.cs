namespace jalriNor.Sniper.Messages
{
    /// <summary>
    /// Boxes a value so it can be the result of a message, whose result type must be a class.
    /// </summary>
    public class SWValue<T>
    {
        public T value;

        public SWValue(T value)
        {
            this.value = value;
        }
    }
}
