/*
 * Event arguments carrying a QuestionType value together with a Windows Forms Button.
 */
using System;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;

namespace Wellazo.Exams.Dratetra
{
    public class QuestionTypeEventArgs : EventArgs
    {
        public QuestionType QuestionType { get; set; }
        public Button Button { get; set; }
    }
}
