namespace Entities.Constants
{
    /// <summary>
    /// What a user assigned to a task does with it: accept or decline it, drop it from the list
    /// (after declining, or not), or, for the task's owner, delete the task or take it back.
    /// </summary>
    public enum ResourceVerificationActions
    {
        Accepted,
        Declined,
        Delete,
        DeclineDelete,
        DeleteTask,
        AssignToSelf
    }
}
