namespace Entities.Interfaces
{
    /// <summary>
    /// An entity that links the objects it holds back to itself (or to the given parent) after it
    /// has been received or built.
    /// </summary>
    public interface INavigationEntity
    {
        void WireUp(object parent = null);
    }
}
