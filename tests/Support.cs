/*
 * Shared support for all tests. Ui runs one background STA thread with a message loop, where test
 * code and every form live. Bank creates a throwaway SQLite bank and registers it with
 * ExamLauncher. Ui.Run marshals a test body onto that thread, then drops unused handlers and
 * disposes leftover forms. Handlers added by When and AnswerMessageBox are matched by a 50 ms
 * timer on the same thread, which lets a test answer a modal dialog while the code that opened it
 * blocks. Parallel runs are turned off because the thread, the handlers, ExamLauncher's statics
 * and Exam.db are shared.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppHost;
using ICSharpCode.SharpZipLib.Zip;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.DataAccess.Contexts;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs test code on one thread with a message loop, where every form of the tests lives; a
    /// modal dialog is driven by handlers that run once a form of a given type is shown.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Created on the loop thread, so Invoke on it runs code there.
        /// </summary>
        private static readonly Control invoker;
        /// <summary>
        /// Pairs of a form filter and an action, each used at most once. They are locked because
        /// Run clears them from the test thread while Poll reads them on the loop thread.
        /// </summary>
        private static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> handlers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();

        static Ui()
        {
            // Relative paths used by the program resolve against the test binaries' directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var ready = new ManualResetEvent(false);
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                // Creating the handle on this thread is what makes Invoke marshal here.
                created.CreateControl();
                // The timer ticks on this thread and also inside the loop of any modal dialog,
                // since such a loop pumps the same thread.
                var poll = new System.Windows.Forms.Timer { Interval = 50 };
                poll.Tick += (s, e) => Poll();
                poll.Start();
                // Signalled after the control and the timer exist. Application.Run without a form
                // keeps pumping until the process ends, which a background thread does not
                // prevent.
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            // STA apartment is required for Windows Forms.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            invoker = created;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            // The body's exception is kept and not thrown inside Invoke, so the cleanup below
            // always runs first.
            invoker.Invoke(new Action(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));
            lock (handlers)
            {
                // Handlers that never matched are dropped, so they cannot fire in a later test.
                handlers.Clear();
            }
            invoker.Invoke(new Action(() =>
            {
                // A copy is taken, because disposing a form removes it from OpenForms while the
                // loop goes on.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }
            }));
            if (error != null)
            {
                // The original exception is kept as the inner exception, with its stack trace.
                throw new TargetInvocationException(error.Message, error);
            }
        }

        /// <summary>
        /// Once a visible form of type T (that the filter accepts) shows up, act on it, once.
        /// </summary>
        public static void When<T>(Action<T> act, Func<T, bool> filter = null) where T : Form
        {
            lock (handlers)
            {
                // The type test comes first, so the filter only ever sees a T.
                handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T && (filter == null || filter((T)f)), f => act((T)f)));
            }
        }

        /// <summary>
        /// Answers the next message box with the button that has the given text (Yes, No, OK ...).
        /// </summary>
        public static void AnswerMessageBox(string button)
        {
            lock (handlers)
            {
                // Message boxes are recognised by the name of their form's type. The button is
                // matched by its text, and First throws if no button has that text.
                handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm",
                    f => Controls(f).OfType<Button>().First(b => b.Text == button).PerformClick()));
            }
        }

        /// <summary>
        /// Picks the option with the given answer bit (1, 2, 4 or 8) in the answering window.
        /// </summary>
        public static void Pick(Wellazo.Exams.Dratetra.ChoiceFrm form, int bit)
        {
            // Bit 1 maps to option 0, 2 to 1, 4 to 2, and any other value to option 3.
            Field<RadioButton[]>(form, "options")[bit == 1 ? 0 : bit == 2 ? 1 : bit == 4 ? 2 : 3].PerformClick();
        }

        /// <summary>
        /// Chooses the choice type in an exam form's answering area and presses its enter button.
        /// </summary>
        public static void EnterChoices(Form exam, Wellazo.Exams.DataAccess.QuestionType choice)
        {
            var operation = Field<Wellazo.Exams.Dratetra.UserControls.UCOperation>(exam, "ucOperation1");
            operation.SetQuestionType(choice);
            // The enter button is found by its caption among all nested controls; Single throws
            // unless exactly one has it.
            Controls(operation).OfType<Button>().Single(b => b.Text == "进入答题").PerformClick();
        }

        /// <summary>
        /// Lets the message loop run until the condition holds, for at most ten seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            // Meant for use inside Run: DoEvents pumps the calling thread's messages, so form work
            // goes on while waiting. The final assert fails if the condition still does not hold
            // after ten seconds.
            var until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Exits the grade form once its grading thread is done.
        /// </summary>
        public static void ExitWhenGraded()
        {
            // Matches a FrmGrade only once label7 is hidden, then calls its Exit handler with no
            // sender.
            When<Wellazo.Exams.Dratetra.FrmGrade>(grade => Call(grade, "Exit", null, EventArgs.Empty), grade => !Field<Label>(grade, "label7").Visible);
        }

        /// <summary>
        /// Depth-first, each control before its children, recursing through every level.
        /// </summary>
        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandchild in Controls(child))
                {
                    yield return grandchild;
                }
            }
        }

        /// <summary>
        /// A field's or, failing that, a property's value, private ones included.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            // Private members declared on base classes are not found with these flags. If neither
            // a field nor a property has the name, GetProperty returns null and the call throws.
            var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var field = owner.GetType().GetField(name, flags);
            return (T)(field != null ? field.GetValue(owner) : owner.GetType().GetProperty(name, flags).GetValue(owner));
        }

        /// <summary>
        /// Runs the lambda that the owner's method hands on (to StartAction), with its captured
        /// values.
        /// </summary>
        public static void Behind(object owner, string method, string captured, object value)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            // Looks through the owner's private nested types for the first one with a method whose
            // name begins with the method name in angle brackets.
            foreach (var type in owner.GetType().GetNestedTypes(BindingFlags.NonPublic))
            {
                var lambda = type.GetMethods(flags).FirstOrDefault(m => m.Name.StartsWith("<" + method + ">"));
                if (lambda != null)
                {
                    // It builds one such object, points its field ending in __this at the owner,
                    // sets the named captured field, and invokes the method with no arguments.
                    // Only the first matching type is used, and none throws
                    // MissingMethodException.
                    var closure = Activator.CreateInstance(type);
                    type.GetFields().Single(f => f.Name.EndsWith("__this")).SetValue(closure, owner);
                    type.GetField(captured).SetValue(closure, value);
                    lambda.Invoke(closure, null);
                    return;
                }
            }
            throw new MissingMethodException(method);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // With no extra arguments, params passes an empty array, which suits parameterless
            // methods like StartExcise. An overloaded name makes GetMethod throw.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Runs on each timer tick and fires at most one handler per tick. Handlers are tried in
        /// the order they were added, against visible open forms only.
        /// </summary>
        private static void Poll()
        {
            KeyValuePair<Func<Form, bool>, Action<Form>> found = default(KeyValuePair<Func<Form, bool>, Action<Form>>);
            Form form = null;
            lock (handlers)
            {
                foreach (var handler in handlers)
                {
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && handler.Key(f));
                    if (form != null)
                    {
                        found = handler;
                        break;
                    }
                }
                if (form == null)
                {
                    return;
                }
                // Removed under the lock but invoked after it is released, so a handler that
                // blocks in a modal loop does not keep Run from clearing the list.
                handlers.Remove(found);
            }
            found.Value(form);
        }
    }

    /// <summary>
    /// A new database from the shipped schema, made the program's own, with a small bank: one
    /// paper of an operation type and a choice type, two subjects with points on two levels.
    /// </summary>
    public class Bank : IDisposable
    {
        public readonly string File;
        public readonly ExamDbContext Context;
        public PaperSolution Paper;
        public QuestionType Operation, Choice;
        public Subject Basics, Excel;
        public Knowledge Root, Overview, History, Kinds, ExcelRoot;

        public Bank(string subjectCode = "TEST", string file = null)
        {
            // By default a unique file in the temp directory; StartTests pass Exam.db instead.
            // Delete clears any earlier file, so the schema runs on an empty database.
            File = file ?? Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid() + ".db");
            System.IO.File.Delete(File);
            // BinaryGUID=False makes System.Data.SQLite store GUIDs as text.
            var connection = "Data Source=" + File + ";BinaryGUID=False";
            using (var sqlite = new SQLiteConnection(connection))
            {
                sqlite.Open();
                // The whole schema script runs as one command.
                new SQLiteCommand(System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")), sqlite).ExecuteNonQuery();
            }
            // The context gets its own connection with the same settings.
            Context = new ExamDbContext(new SQLiteConnection(connection));
            Operation = new QuestionType { Name = "文件操作题", IsOperationType = true, ScoreType = "File", WrapperType = "Text" };
            Choice = new QuestionType { Name = "单项选择题" };
            // The source codes grow by two digits per level: "", 01, then 0101 and 0102.
            Root = Point("计算机基础知识", "", null);
            Overview = Point("计算机概述", "01", Root);
            History = Point("发展史", "0101", Overview);
            Kinds = Point("分类", "0102", Overview);
            ExcelRoot = Point("Excel", "", null);
            Basics = new Subject { Name = "计算机基础知识", Order = 2, Root = Root };
            Excel = new Subject { Name = "Excel", Order = 1, Root = ExcelRoot };
            // The operation type carries 40 for one Excel question, and the choice type 4 each for
            // two Basics questions.
            Paper = new PaperSolution
            {
                Name = "测试试卷", SubjectCode = subjectCode, ProductId = Guid.NewGuid(), ExamTimeSpan = 600,
                SolutionQuestiontypes = new List<SolutionQuestionType>
                {
                    new SolutionQuestionType { QuestionType = Operation, Subject = Excel, Score = 40, TotalCount = 1 },
                    new SolutionQuestionType { QuestionType = Choice, Subject = Basics, Score = 4, TotalCount = 2 }
                }
            };
            // The points reach the context through Point; saving writes them together with the
            // paper and subjects.
            Context.Solutions.Add(Paper);
            Context.Subjects.Add(Basics);
            Context.Subjects.Add(Excel);
            Context.SaveChanges();
            // Registering the context, paper and the operation type's 40 lets forms built directly
            // by tests find them without LoadExamData.
            ExamLauncher.DbContext = Context;
            ExamLauncher.SetCurrentPaper(Paper);
            ExamLauncher.SetQuestionTypeScores(new Dictionary<QuestionType, float> { { Operation, 40 } });
        }

        public Knowledge Point(string name, string code, Knowledge parent)
        {
            // Children and Questions start empty, so tests can add to them, as with
            // Kinds.Questions.
            var point = new Knowledge { Id = Guid.NewGuid(), Name = name, SourceCode = code, Parent = parent, Children = new List<Knowledge>(), Questions = new List<Question>() };
            Context.Set<Knowledge>().Add(point);
            return point;
        }

        /// <summary>
        /// A choice question whose right option is the given bit (1, 2, 4 or 8).
        /// </summary>
        public Question ChoiceQuestion(Knowledge point, int answer, int sourceNo, int set = 0)
        {
            // Four options with Ids 1, 2, 4 and 8, stored UTF-8 inside ChoiceItem. The answer is
            // the right bit as text, such as "2".
            var items = string.Concat(new[] { 1, 2, 4, 8 }.Select(bit => "<Item Id=\"" + bit + "\">{\\rtf1 option " + bit + "}</Item>"));
            return Add(new Question
            {
                Title = "{\\rtf1 question " + sourceNo + "}", Answer = answer.ToString(), Analyse = "{\\rtf1 because}",
                SourceAttach = System.Text.Encoding.UTF8.GetBytes("<ChoiceItem>" + items + "</ChoiceItem>"),
                SourceNo = sourceNo, Score = 4, Knowledge = point, QuestionType = Choice, Subject = Basics
            }, set);
        }

        /// <summary>
        /// An operation question: its work file "data.txt", and a scheme that wants "total" in it.
        /// </summary>
        public Question OperationQuestion(int sourceNo, int set = 0)
        {
            return Add(new Question
            {
                Title = "{\\rtf1 write total}", Answer = "10|data.txt|\n30|data.txt|total", Analyse = "{\\rtf1 add total}",
                SourceAttach = Zip("data.txt", "numbers"), AnswerAttach = Zip("data.txt", "numbers total"),
                SourceNo = sourceNo, Score = 40, Knowledge = ExcelRoot, QuestionType = Operation, Subject = Excel
            }, set);
        }

        public static byte[] Zip(string name, string content)
        {
            using (var stream = new MemoryStream())
            {
                // The zip stream is closed before ToArray so the archive is complete. ToArray
                // still works on a closed MemoryStream.
                using (var zip = new ZipOutputStream(stream))
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    var data = System.Text.Encoding.UTF8.GetBytes(content);
                    zip.Write(data, 0, data.Length);
                }
                return stream.ToArray();
            }
        }

        private Question Add(Question question, int set)
        {
            Context.Questions.Add(question);
            // A set number of 0 or less adds no SetInfo row.
            if (set > 0)
            {
                Context.SetInfos.Add(new SetInfo { No = set, Question = question });
            }
            // Saved at once, so every question is written before it is returned.
            Context.SaveChanges();
            return question;
        }

        public void Dispose()
        {
            Context.Dispose();
            // Pooled connections would keep the file open, which would make Delete fail.
            SQLiteConnection.ClearAllPools();
            System.IO.File.Delete(File);
        }
    }
}
