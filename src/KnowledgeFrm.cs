using System.Drawing;
using System.Windows.Forms;
using AppHost;
using Wellazo.Exams.Dratetra.UserControls;

namespace Wellazo.Exams.Dratetra
{
    /// <summary>
    /// The knowledge points of the paper's subjects, each with its practised and total questions.
    /// </summary>
    public class KnowledgeFrm : Form
    {
        private KnowledgeTree knowledgeTree;

        public KnowledgeFrm()
        {
            InitializeComponent();
            // The trees are built on the start-up thread.
            ExamLauncher.KnowledgeLoaded.WaitOne();
            knowledgeTree.ShowTree(ExamLauncher.GetKnowledgeTrees(), null);
        }

        private void InitializeComponent()
        {
            knowledgeTree = new KnowledgeTree();
            SuspendLayout();
            knowledgeTree.Dock = DockStyle.Fill;
            knowledgeTree.Name = "knowledgeTree";
            Controls.Add(knowledgeTree);
            ClientSize = new Size(800, 560);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "KnowledgeFrm";
            Text = "知识点练习";
            ResumeLayout(false);
        }
    }
}
