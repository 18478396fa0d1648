namespace WM
{
    /// <summary>
    /// Whether FmListSetting adds a new title or edits a registered one.
    /// </summary>
    public enum ListSetteingMode
    {
        ADD,
        EDIT,
    }
}
