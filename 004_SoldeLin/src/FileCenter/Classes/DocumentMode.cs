/*
 * Enum with two document modes for the file center: View and Edit.
 */
namespace SoldeLin.FileCenter.Classes
{
    public enum DocumentMode
    {
        View,
        Edit
    }
}
