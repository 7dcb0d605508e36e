using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;
using Wellazo.Windows.Text;

namespace Wellazo.Exams.Dratetra
{
    public static class QuestionHelper
    {
        /// <summary>
        /// The letters of an answer's option bits: 1, 2, 4 and 8 are A, B, C and D; 5 is "AC".
        /// </summary>
        public static string IntAnswerToChar(int answer)
        {
            var letters = new StringBuilder();
            for (int bit = 0; bit < 4; bit++)
            {
                if ((answer & (1 << bit)) != 0)
                {
                    letters.Append((char)('A' + bit));
                }
            }
            return letters.ToString();
        }

        /// <summary>
        /// Appends the question's options, each after its letter, to target; helper is the scratch
        /// box that the append helpers need.
        /// </summary>
        public static void BuildChoiceItemRichTextBox(Question question, RichTextBox target, RichTextBox helper)
        {
            foreach (var item in ChoiceItem.ParseFrom(question.SourceAttach).Items)
            {
                target.AppendString("\n" + IntAnswerToChar(item.Id) + "．", Color.Black, helper).AppendRtf(item.Content, helper);
            }
        }

        /// <summary>
        /// The video that shows how the question is done: Demo/&lt;question id&gt;.mp4 beside the
        /// program.
        /// </summary>
        public static string DemoFilename(Question question)
        {
            return Path.Combine(Application.StartupPath, "Demo", question.Id + ".mp4");
        }

        public static void PlayDemoFile(Question question)
        {
            var file = DemoFilename(question);
            if (File.Exists(file))
            {
                Process.Start(file);
            }
        }

        /// <summary>
        /// Empties the student's folder, creating it when missing.
        /// </summary>
        public static void InitExamFolder(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
        }
    }
}
