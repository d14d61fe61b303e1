/*
 * Image editor view contract: lock or disable editing, set file mode, set save options depending
 * on comments, and expose the image viewer.
 */
using CustomControls;
using SoldeLin.FileCenter.Controls;

namespace SoldeLin.FileCenter.Interfaces
{
    interface IImageEditView : IBaseEditView
    {
        void LockImageEditing();
        void DisableEditing();
        void SetFileMode();
        void SetSaveOptions(bool hasComments);

        ImageViewerControl ImageViewer { get; }
    }
}
