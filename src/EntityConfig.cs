namespace Wellazo.Exams
{
    public static class EntityConfig
    {
        /// <summary>
        /// Part of the name of a backup archive in the student's folder.
        /// </summary>
        public const string Backup = ".bak";
    }
}
