namespace Common.Constants
{
    /// <summary>
    /// Called by an edit or display window when it has saved, so that its opener can refresh. The
    /// value is the saved record, or null.
    /// </summary>
    public delegate void RefreshCallbackDelegate(object value);
}
