namespace Entities.Constants
{
    /// <summary>
    /// Told of a record that changed: its UID or the record itself.
    /// </summary>
    public delegate void UpdateRecordDelegate(object value);
}
