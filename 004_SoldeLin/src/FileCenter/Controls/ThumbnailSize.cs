/*
 * Thumbnail sizes in declaration order, so Max is 0 and Small is 4.
 */
namespace SoldeLin.FileCenter.Controls
{
    public enum ThumbnailSize
    {
        Max,
        ExtraLarge,
        Large,
        Normal,
        Small
    }
}
