/*
 * Maps the question bank's entities onto an existing SQLite database through Entity Framework 6.
 * ExamDbContext exposes the queried sets and, in OnModelCreating, names each foreign key column
 * explicitly, since the entities hold navigation properties but no key properties.
 * ExamDbConfiguration registers the SQLite provider factories and services, and its nested
 * resolver picks the factory for any connection Entity Framework is handed.
 */
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace Wellazo.Exams.DataAccess.Contexts
{
    /// <summary>
    /// The question bank. Its tables come from the schema that ships with the program
    /// (DataAccess/Schema.sql); the context never creates them.
    /// </summary>
    public class ExamDbContext : DbContext
    {
        static ExamDbContext()
        {
            // A null initializer stops Entity Framework from checking, creating or migrating the
            // database, so the shipped tables must already match this mapping.
            Database.SetInitializer<ExamDbContext>(null);
        }

        /// <summary>
        /// With ownsConnection left true, disposing the context also disposes the connection; pass
        /// false when the caller keeps using it.
        /// </summary>
        public ExamDbContext(DbConnection connection, bool ownsConnection = true) : base(connection, ownsConnection)
        {
        }

        /// <summary>
        /// Knowledge and SolutionQuestionType have no set here; they are mapped through navigation
        /// and the rules below, and reached with context.Set&lt;Knowledge&gt;().
        /// </summary>
        public DbSet<PaperSolution> Solutions { get; set; }
        public DbSet<Question> Questions { get; set; }
        public DbSet<Subject> Subjects { get; set; }
        public DbSet<ExamHistory> ExamHistory { get; set; }
        public DbSet<SetInfo> SetInfos { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Table names are the singular class names, such as Question, and must match the
            // schema.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Note has no key of its own; its three properties are stored as columns of the
            // Question row.
            modelBuilder.ComplexType<Note>();
            // MapKey supplies the column name because the entity has no key property; a type row
            // whose SolutionId is null belongs to no paper.
            modelBuilder.Entity<PaperSolution>().HasMany(p => p.SolutionQuestiontypes).WithOptional().Map(m => m.MapKey("SolutionId"));
            modelBuilder.Entity<SolutionQuestionType>().HasOptional(t => t.QuestionType).WithMany().Map(m => m.MapKey("QuestionTypeId"));
            modelBuilder.Entity<SolutionQuestionType>().HasOptional(t => t.Subject).WithMany().Map(m => m.MapKey("SubjectId"));
            modelBuilder.Entity<Subject>().HasOptional(s => s.Root).WithMany().Map(m => m.MapKey("RootId"));
            // Knowledge ids are Guids taken from the data rather than generated by the database,
            // so a new point must have its Id set before insert.
            modelBuilder.Entity<Knowledge>().Property(k => k.Id).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            // Points form a tree through ParentId on the same table; a null ParentId marks a root.
            modelBuilder.Entity<Knowledge>().HasOptional(k => k.Parent).WithMany(k => k.Children).Map(m => m.MapKey("ParentId"));
            modelBuilder.Entity<Question>().HasOptional(q => q.Knowledge).WithMany(k => k.Questions).Map(m => m.MapKey("KnowledgeId"));
            modelBuilder.Entity<Question>().HasOptional(q => q.QuestionType).WithMany().Map(m => m.MapKey("QuestionTypeId"));
            modelBuilder.Entity<Question>().HasOptional(q => q.Subject).WithMany().Map(m => m.MapKey("SubjectId"));
            modelBuilder.Entity<SetInfo>().HasOptional(s => s.Question).WithMany().Map(m => m.MapKey("QuestionId"));
        }
    }

    /// <summary>
    /// Entity Framework over System.Data.SQLite: the provider services, and the factory of a
    /// connection, found for SQLite connections as well as the entity connections that wrap them.
    /// </summary>
    public class ExamDbConfiguration : DbConfiguration
    {
        public ExamDbConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            // The EF6 provider services are fetched from the SQLite EF6 factory and registered
            // under the plain provider name.
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(new FactoryResolver());
        }

        private class FactoryResolver : System.Data.Entity.Infrastructure.IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                // A SQLiteConnection maps straight to SQLiteFactory; any other connection falls
                // back to the factory registered for its provider.
                return connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
