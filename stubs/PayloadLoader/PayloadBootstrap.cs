// Stand-in for the maker's payload (not available here): it opens the question bank named in
// App.config, creating it from the shipped schema and the sample bank in stubs/ when the file is
// missing, and runs the main window. Activation goes to LicenceServer, which always refuses, so
// StartAction never runs its action.
using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Dratetra.Exam.Base;
using Wellazo.Exams.DataAccess.Contexts;

namespace PayloadLoader
{
    public static class PayloadBootstrap
    {
        public const string ConnectionName = "ExamDb";

        /// <summary>
        /// The payload over the database, or null when it cannot be opened.
        /// </summary>
        public static IImportant LoadPayload()
        {
            var setting = ConfigurationManager.ConnectionStrings[ConnectionName];
            if (setting == null)
            {
                return null;
            }
            var builder = new SQLiteConnectionStringBuilder(setting.ConnectionString);
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            builder.DataSource = Path.Combine(folder, builder.DataSource);
            try
            {
                if (!File.Exists(builder.DataSource))
                {
                    CreateDatabase(builder.ConnectionString, Path.Combine(folder, "Schema.sql"), Path.Combine(folder, "SampleBank.sql"));
                }
                return new Payload(new ExamDbContext(new SQLiteConnection(builder.ConnectionString)));
            }
            catch (Exception ex) when (ex is SQLiteException || ex is IOException)
            {
                return null;
            }
        }

        private static void CreateDatabase(string connectionString, params string[] scripts)
        {
            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    foreach (var script in scripts)
                    {
                        using (var command = new SQLiteCommand(File.ReadAllText(script), connection, transaction))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
        }
    }

    /// <summary>
    /// Stand-in for the maker's licence server: no key is issued here, every request is refused.
    /// </summary>
    public static class LicenceServer
    {
        public static bool Activate(string subjectId, Guid productId)
        {
            return false;
        }
    }

    internal class Payload : IImportant
    {
        private bool activated;

        public Payload(ExamDbContext context)
        {
            DbContext = context;
        }

        public ExamDbContext DbContext { get; private set; }

        public string ProductId { get; private set; }

        public void SetActivationStatus(string subjectId, Guid productId)
        {
            ProductId = productId.ToString();
            activated = LicenceServer.Activate(subjectId, productId);
        }

        public void StartAction(Action action)
        {
            if (!activated)
            {
                MessageBox.Show("本软件尚未激活，请先激活后再使用此功能。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            action();
        }

        public void Run(Func<Form> createMainForm)
        {
            Application.Run(createMainForm());
        }

        public void ExitApplication(object sender, EventArgs e)
        {
            DbContext.Database.Connection.Close();
        }
    }
}
