/*
 * Shared enums for question state, exam progress, grade-form result and exam mode, plus a
 * question-type event delegate.
 */
using Wellazo.Exams.DataAccess;

namespace Wellazo.Exams.Dratetra
{
    public delegate void QuestionTypeEventHandler(object sender, QuestionTypeEventArgs args);
    public enum ChoiceQuestionMode
    {
        /// <summary>
        /// DisplayMode reuses these explicit values, so casts between the two enums keep their
        /// meaning.
        /// </summary>
        NoDone = 0,
        Done = 1,
        Error = 2
    }

    public enum EnumExamStatus
    {
        BeforeExam,
        Examing,
        AfterExam
    }

    public enum FrmGradeResult
    {
        Back,
        Exit
    }

    public enum ExamMode
    {
        Excise,
        General,
        Virtual,
        Collected
    }
}
