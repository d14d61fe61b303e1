/*
 * Contract for types that can navigate to an entity or to a record.
 */
namespace SoldeLin.Core.Shared
{
    public interface IGoTo
    {
        void GoToEntity();
        void GoToRecord();
    }
}
