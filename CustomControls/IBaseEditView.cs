using CustomControls.Constants;

namespace CustomControls
{
    /// <summary>
    /// What an edit presenter asks of its view (a BaseEditForm): show the record's state and
    /// caption, bind to the record, check it, and close once saved or cancelled.
    /// </summary>
    public interface IBaseEditView
    {
        DataState DataState { get; set; }

        /// <summary>The record's UID as text ("New" for a new record), shown in the status bar.</summary>
        string UIDText { get; set; }

        void BuildCaption(string title, string type, string subTitle);

        void SetBindings();

        bool ValidateData();

        void ValidateControls();

        void PresenterSaved();

        void PresenterCancelled();
    }
}
