/*
 * Note editor view contract. Besides disabling the note and hiding the history and email buttons,
 * it pairs display and binding calls for tasks, email and call center, and exposes the email and
 * RTF edit controls.
 */
using CustomControls;
using SoldeLin.Email.Controls;
using SoldeLin.Notes.Controls;

namespace SoldeLin.Notes.Interfaces
{
    public interface INoteEditView : IBaseEditView
    {
        void DisableNote();
        void HideHistoryButton();
        void HideEmailButton();
        void SetTaskDisplay();
        void SetEmailDisplay();
        void SetCallCenterDisplay(bool show);
        void SetTaskBinding();
        void SetEmailBinding();
        void SetCallCenterBinding();

        // Properties
        EmailEditControl EmailEditControl { get; }
        NoteRTFEditControl RTFControl { get; }
    }
}
