/*
 * Describes what an exam form exposes: its paper solution, student, operation mode and
 * visibility-change event.
 */
using System;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;

namespace Wellazo.Exams.Dratetra
{
    public interface IExamForm
    {
        PaperSolution Solution { get; }
        Student Student { get; }
        event EventHandler VisibleChanged;
        ExamMode OperationMode { get; }
    }
}
