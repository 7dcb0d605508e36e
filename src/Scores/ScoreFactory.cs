namespace Wellazo.Exams.Dratetra.Scores
{
    public class ScoreFactory
    {
        /// <summary>
        /// The scorer for a question type's ScoreType and WrapperType, reading the files in
        /// folder; null when either type is unknown.
        /// </summary>
        public FileScorer Create(string scoreType, string wrapperType, string folder)
        {
            if (scoreType == FileScorer.ScoreType && wrapperType == FileScorer.TextWrapper)
            {
                return new FileScorer(folder);
            }
            return null;
        }
    }
}
