namespace CustomControls.Constants
{
    /// <summary>
    /// Where an edit presenter's record stands: not loaded (Null), created here (New), loaded for
    /// change (Edit/Existing), read only (View), or added onto an existing record (AddNew/AddExisting).
    /// </summary>
    public enum DataState
    {
        Null,
        New,
        Edit,
        Existing,
        View,
        AddNew,
        AddExisting
    }
}
