namespace Entities
{
    public partial class Note
    {
        /// <summary>
        /// Gives the note an empty e-mail unless it has one.
        /// </summary>
        public void AssignEmail()
        {
            if (!HasEmail)
            {
                ToggleEmailAssigned();
            }
        }
    }
}
