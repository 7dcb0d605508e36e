using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Wellazo.Exams.DataAccess
{
    /// <summary>
    /// A paper: its question types, each with the subject it draws from, and the exam time.
    /// </summary>
    public class PaperSolution
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string SubjectCode { get; set; }
        public Guid ProductId { get; set; }
        /// <summary>
        /// The time allowed for a mock exam, in seconds.
        /// </summary>
        public int ExamTimeSpan { get; set; }
        public virtual ICollection<SolutionQuestionType> SolutionQuestiontypes { get; set; }
    }

    public class SolutionQuestionType
    {
        public int Id { get; set; }
        public virtual QuestionType QuestionType { get; set; }
        public virtual Subject Subject { get; set; }
        public float Score { get; set; }
        public int TotalCount { get; set; }
    }

    public class QuestionType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsOperationType { get; set; }
        /// <summary>
        /// The scorer that grades this type's work files, and the kind of file it reads.
        /// </summary>
        public string ScoreType { get; set; }
        public string WrapperType { get; set; }
    }

    public class Subject
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public virtual Knowledge Root { get; set; }
    }

    /// <summary>
    /// Stored once per question; a question never noted has a null Content.
    /// </summary>
    public class Note
    {
        public string Content { get; set; }
        public DateTime CreateDate { get; set; }
        public int Times { get; set; }
    }

    public class Question
    {
        public int Id { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// A choice question's option bit ("1", "2", "4" or "8"); an operation question's marking
        /// scheme.
        /// </summary>
        public string Answer { get; set; }
        public string StudentAnswer { get; set; }
        public string Analyse { get; set; }
        /// <summary>
        /// A choice question's options; an operation question's work files as a zip archive.
        /// </summary>
        public byte[] SourceAttach { get; set; }
        public byte[] AnswerAttach { get; set; }
        public int SourceNo { get; set; }
        public bool Collected { get; set; }
        public int ExtractionTimes { get; set; }
        public int ErrorTimes { get; set; }
        public int Score { get; set; }
        public int GradeScore { get; set; }
        public DateTime LastDateTime { get; set; }
        public string ErrorMessage { get; set; }
        public virtual Knowledge Knowledge { get; set; }
        public virtual QuestionType QuestionType { get; set; }
        public virtual Subject Subject { get; set; }
        public Note Note { get; set; } = new Note();

        [NotMapped]
        public int QuestionNo { get; set; }
        [NotMapped]
        public bool IsDone { get; set; }
        [NotMapped]
        public bool IsMarked { get; set; }
        [NotMapped]
        public string[] FileNames { get; set; }
    }

    public class ExamHistory
    {
        public int Id { get; set; }
        /// <summary>
        /// The time taken, in seconds.
        /// </summary>
        public int ExamTimes { get; set; }
        public DateTime LastExamTime { get; set; }
        public bool VirtualExam { get; set; }
        public int SetNo { get; set; }
        public int TotalScore { get; set; }
        public int LastScore { get; set; }
    }

    public class SetInfo
    {
        public int Id { get; set; }
        public int No { get; set; }
        public virtual Question Question { get; set; }
    }
}
