namespace CustomControls
{
    public partial class BaseEditForm
    {
        /// <summary>
        /// Set by a form's closing handler when it blocked the close (a note that must be saved):
        /// the form stays open with its record as it is.
        /// </summary>
        protected bool DoNotResetClose { get; set; }
    }
}
