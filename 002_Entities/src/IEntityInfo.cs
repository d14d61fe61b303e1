namespace Entities
{
    /// <summary>
    /// A result row that belongs to an entity (customer, prospect or agency record) through its EntityUID.
    /// </summary>
    public interface IEntityInfo
    {
        System.Guid EntityUID { get; }
    }
}
