/*
 * Starts the exam application and holds the state the rest of the program reads through the static
 * getters and setters: the host, the current paper, the knowledge trees and the score tables. Main
 * runs the initializer, tries to log a startup event, sets up WinForms, and then calls
 * LoadExamData. LoadExamData gets the host from the payload loader, reads the first paper solution
 * from the host's database context, and checks the environment each subject needs. It then starts
 * a background thread that fills the trees, counts, scores and MaxScore, and sets KnowledgeLoaded
 * when done. Main then runs the host with a MainFrm and disposes the context once Run returns.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Wellazo.Collections.Trees;
using Wellazo.DesignPatterns;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.DataAccess.Contexts;
using Wellazo.Exams.Dratetra;
using Wellazo.Exams.Dratetra.Scores;
using Wellazo.Net.Web.Server;
using PayloadLoader;
using Startup;
using Dratetra.Exam.Base;
using Wellazo.Exams.Dratetra.Properties;

namespace AppHost
{
    internal class ExamLauncher
    {
        /// <summary>
        /// Assigned only when the subject is Dratetra, so for every other subject it stays null.
        /// </summary>
        private static HttpServer _httpServer;
        /// <summary>
        /// Holds the host returned by the payload loader. If this is null, LoadExamData stops the
        /// start.
        /// </summary>
        private static IImportant _importantApplication;

        /// <summary>
        /// Written by the loader thread, so it reads 0 until KnowledgeLoaded is signaled.
        /// </summary>
        public static int MaxScore;

        /// <summary>
        /// Copied from the host only after SetActivationStatus has run.
        /// </summary>
        private static string _productId;

        private static PaperSolution _paperSolution;

        public static KnowledgeFrm KnowledgeFrm { get; set; }

        /// <summary>
        /// Set once by the loader thread after the trees, counts, scores and MaxScore are all
        /// assigned. As a manual-reset event it stays signaled, so every later wait returns at
        /// once.
        /// </summary>
        public static ManualResetEvent KnowledgeLoaded = new ManualResetEvent(false);
        public static ManualResetEvent ReadySignal = new ManualResetEvent(false);

        /// <summary>
        /// Null until the loader thread or SetKnowledgeTrees assigns it.
        /// </summary>
        private static IDictionary<Subject, ITree<TreeNode<Knowledge>>> knowledgeTree = null;

        private static Dictionary<QuestionType, float> _questionTypeScores;

        private static Dictionary<SolutionQuestionType, int> _countBySolutionType;

        /// <summary>
        /// Public, so forms share one context. Main disposes it after the host's Run returns.
        /// </summary>
        public static ExamDbContext DbContext;

        public static IImportant GetHost()
        {
            return _importantApplication;
        }

        public static string GetProductId()
        {
            return _productId;
        }

        public static IDictionary<Subject, ITree<TreeNode<Knowledge>>> GetKnowledgeTrees()
        {
            return knowledgeTree;
        }

        public static void SetKnowledgeTrees(IDictionary<Subject, ITree<TreeNode<Knowledge>>> value)
        {
            knowledgeTree = value;
        }

        public static PaperSolution GetCurrentPaper()
        {
            return _paperSolution;
        }

        public static void SetCurrentPaper(PaperSolution value)
        {
            _paperSolution = value;
        }

        public static Dictionary<QuestionType, float> GetQuestionTypeScores()
        {
            return _questionTypeScores;
        }

        public static void SetQuestionTypeScores(Dictionary<QuestionType, float> value)
        {
            _questionTypeScores = value;
        }

        public static Dictionary<SolutionQuestionType, int> GetCountBySolutionType()
        {
            return _countBySolutionType;
        }

        public static void SetCountBySolutionType(Dictionary<SolutionQuestionType, int> value)
        {
            _countBySolutionType = value;
        }

        /// <summary>
        /// Loading the payload sets the host field as a side effect. A null host requests
        /// Application.Exit and returns null, which LoadExamData treats as failure.
        /// </summary>
        private static ExamDbContext CreateDbContext()
        {
            _importantApplication = PayloadBootstrap.LoadPayload();

            if (_importantApplication == null)
            {
                Application.Exit();
                return null;
            }

            return _importantApplication.DbContext;
        }

        /// <summary>
        /// Returns false to abort startup, after the database, environment or user check fails.
        /// Returns true as soon as the loader thread has started, before its data is ready.
        /// </summary>
        public static bool LoadExamData()
        {
            DbContext = CreateDbContext();

            if (DbContext == null)
            {
                return false;
            }

            try
            {
                // The Include calls eager-load each SolutionQuestionType's QuestionType and
                // Subject. The loader thread's score dictionary reads QuestionType on these rows.
                _paperSolution =

                      DbContext.Solutions.Include(p => p.SolutionQuestiontypes.Select(qt => qt.QuestionType)).Include(p => p.SolutionQuestiontypes.Select(qt => qt.Subject)).First();

                // A bank without a paper throws above, like a bank that cannot be read, and ends
                // the start with the connection tip. GlobalVar's subject and product must be set
                // here. The subject checks and SetActivationStatus below read them.
                Singleton<GlobalVar>.Instance().SubjectId = _paperSolution.SubjectCode;

                Singleton<GlobalVar>.Instance().ProductId = _paperSolution.ProductId;
            }
            catch (Exception)
            {
                MessageBox.Show(Resource.ConnectDatabase, Resource.Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            if (Singleton<GlobalVar>.Instance().SubjectId == Resource.SubjectCodeDratetra)
            {
                // The local web server is created only for the Dratetra subject.
                _httpServer = new HttpServer("http://*:", Settings.Default.VirWebServerPort);
            }

            if (Singleton<GlobalVar>.Instance().SubjectId == Resource.SubjectCodeDratetra || Singleton<GlobalVar>.Instance().SubjectId == Resource.SubjectCodeDratetraPractice) {
                // Dratetra and its practice subject need Excel. When the check fails, answering
                // Yes, the default button, continues the start anyway.
                if (! ExcelPingAdapter.CheckEnvironment()) {
                    if (MessageBox.Show(Resource.MessagePromptExcelNotExistContinue, Resource.Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) {
                        return false;
                    }
                }
            }
            else if (Singleton<GlobalVar>.Instance().SubjectId == Resource.SubjectCodeDratetraPractice4) {
                // Practice4 checks for Access instead, with the same continue-or-stop prompt.
                if (!AccessPingAdapter.CheckEnvironment()) {
                    if (MessageBox.Show(Resource.MessagePromptAccessNotExistContinue, Resource.Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) {
                        return false;
                    }
                }
            }

            // Reads the subject and product set from the paper above, so it must come after that
            // block.
            _importantApplication.SetActivationStatus(Singleton<GlobalVar>.Instance().SubjectId, Singleton<GlobalVar>.Instance().ProductId);

            _productId = _importantApplication.ProductId;

            // The thread is never joined. Callers must wait on KnowledgeLoaded before reading the
            // fields it assigns.
            new Thread(() =>
            {
                knowledgeTree = Wellazo.Exams.DataAccess.Knowledge.KnowledgeTree(DbContext, _paperSolution);

                // Set<SolutionQuestionType> reads the whole table, not just the current paper's
                // rows, and keys each entry by the entity itself.
                _countBySolutionType = DbContext.Set<SolutionQuestionType>().ToDictionary(a => a, a => a.TotalCount);
                // Scores cover only the current paper's operation types. ToDictionary throws if
                // two rows share one QuestionType, and KnowledgeLoaded is then never set.
                _questionTypeScores = _paperSolution.SolutionQuestiontypes.Where(a => a.QuestionType.IsOperationType == true).ToDictionary(a => a.QuestionType, a => a.Score);
                // MaxScore is the largest TotalCount among operation-type question types. For
                // example, counts 5 and 8 give 8, and no operation type gives 0.
                MaxScore = _countBySolutionType.Where(v => v.Key.QuestionType.IsOperationType == true).Select(v => v.Value).DefaultIfEmpty().Max();

                KnowledgeLoaded.Set();
            }).Start();

            return true;
        }

        [STAThread]
        public static void Main()
        {
            // A false result from the initializer ends Main before any window or database work.
            if (!new Initliazer().Initliaze())
            {
                return;
            }

            try
            {
                // Any failure writing the event log entry is swallowed, so logging never blocks
                // startup.
                System.Diagnostics.EventLog.WriteEntry("蓝星试卷讲评系统", "蓝星试卷讲评系统已经启动");
            }
            catch
            {
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Bootstrap.Initialize();
            if (!LoadExamData())
            {
                return;
            }

            if (_importantApplication == null)
            {
                return;
            }
            // Hooked before Run, so the host's ExitApplication runs on every normal WinForms exit.
            Application.ApplicationExit += OnApplicationExit;
            // Run is given a factory, so the host decides when MainFrm is constructed.
            _importantApplication.Run(() => new MainFrm(DbContext));
            DbContext.Dispose();
        }

        private static void OnApplicationExit(object sender, EventArgs e)
        {
            _importantApplication.ExitApplication(sender, e);
            // Environment.Exit ends the process even while the foreground loader thread is still
            // running.
            Environment.Exit(0);
        }
    }
}
