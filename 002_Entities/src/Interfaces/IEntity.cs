namespace Entities.Interfaces
{
    /// <summary>
    /// An entity that can accept its changes and be copied.
    /// </summary>
    public interface IEntity
    {
        void AcceptChanges(bool propagate);

        IEntity Copy();
    }
}
