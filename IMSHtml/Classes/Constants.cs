namespace IMSHtml.Classes
{
    public static class Constants
    {
        /// <summary>
        /// Marks the place in a display template where the entity header goes
        /// (ResourceAccessor.EntityInfoHeaderHTML).
        /// </summary>
        public const string EntityInsertTag = "<!--ENTITYINFO-->";
    }
}
