// Stand-in for the maker's Dratetra.Exam.Base library (not available here): what the host program
// asks of the payload that it loads.
using System;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess.Contexts;

namespace Dratetra.Exam.Base
{
    public interface IImportant
    {
        ExamDbContext DbContext { get; }

        string ProductId { get; }

        void SetActivationStatus(string subjectId, Guid productId);

        /// <summary>
        /// Runs the action only when the product is activated.
        /// </summary>
        void StartAction(Action action);

        void Run(Func<Form> createMainForm);

        void ExitApplication(object sender, EventArgs e);
    }
}
