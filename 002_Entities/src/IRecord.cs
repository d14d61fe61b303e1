namespace Entities
{
    /// <summary>
    /// A result row that is a record of its own (a note, file, task or policy) that can be opened by its UID.
    /// </summary>
    public interface IRecord
    {
    }
}
