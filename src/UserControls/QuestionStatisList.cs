/*
 * Adds flag-style display states, icon sizes and a question event delegate.
 */
using System;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra;
using Wellazo.Windows.Forms;

namespace Wellazo.Exams.Dratetra.UserControls
{
    [Flags]
    public enum DisplayMode
    {
        /// <summary>
        /// Values copy ChoiceQuestionMode, so Done|Error gives 3 and NoDone, being zero, sets no
        /// bit.
        /// </summary>
        NoDone = ChoiceQuestionMode.NoDone,
        Done = ChoiceQuestionMode.Done,
        Error = ChoiceQuestionMode.Error
    }
    public delegate void QuestionEventHandler(object sender, QuestionEventArgs e);
    public enum IconSize
    {
        Small, Large
    }
}
