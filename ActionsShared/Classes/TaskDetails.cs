namespace ActionsShared.Classes
{
    /// <summary>
    /// The task part of an action or note template: the users it goes to (see
    /// CommonMethods.GetUserUIDs), the primary one, and its priority code.
    /// </summary>
    public class TaskDetails
    {
        public string Users { get; set; }

        public string PrimaryUser { get; set; }

        public string Priority { get; set; } = "N";
    }
}
