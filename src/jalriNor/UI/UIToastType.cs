namespace jalriNor.UI {
    /// <summary>
    /// How a toast is shown: Now interrupts the toast on screen and goes first, Queue waits its turn.
    /// </summary>
    public enum UIToastType {
        Now,
        Queue
    }
}
