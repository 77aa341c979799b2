namespace jalriNor.UI {
    /// <summary>
    /// The action a UIEvent sends to UIActionHandler, chosen in the inspector together with its
    /// string value.
    /// </summary>
    public enum UIAction {
    }
}
