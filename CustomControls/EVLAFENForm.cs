namespace CustomControls
{
    /// <summary>
    /// The window base that parts 001 and 003 (and the task verification form) derive from: an
    /// FMCForm under another name.
    /// </summary>
    public class EVLAFENForm : FMCForm
    {
    }
}
