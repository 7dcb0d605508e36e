/*
 * Holds a subject id and a product id in one shared instance through the Singleton base.
 */
using System;
using System.Windows.Forms;
using Wellazo.DesignPatterns;

namespace Wellazo.Exams.Dratetra
{
    public class GlobalVar : Singleton<GlobalVar>
    {
        public string SubjectId { get; set; }
        public Guid ProductId { get; set; }

        public GlobalVar()
        {


        }
    }
}
