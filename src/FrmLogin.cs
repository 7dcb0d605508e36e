/*
 * Collects the candidate's admission number, name and set number, then opens that set as a timed
 * virtual exam. The set list holds the distinct set numbers from SetInfos in ascending order, with
 * the first one preselected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppHost;
using Wellazo.Exams.DataAccess;
using Wellazo.Windows.Forms;

namespace Wellazo.Exams.Dratetra
{
    /// <summary>
    /// The mock exam's sign-in: the candidate's admission number and name and the set to sit.
    /// </summary>
    public class FrmLogin : Form
    {
        private readonly PaperSolution paper;
        private Label lblPassport;
        private TextBox txtPassport;
        private Label lblName;
        private TextBox txtName;
        private Label lblSet;
        private ComboBox cboSet;
        private Button btnLogin;

        public FrmLogin(PaperSolution paper)
        {
            this.paper = paper;
            InitializeComponent();
            Text = paper.Name + " - 模拟考试";
            // The items are boxed ints, which BtnLogin_Click unboxes from SelectedItem.
            cboSet.Items.AddRange(ExamLauncher.DbContext.SetInfos.Select(s => s.No).Distinct().OrderBy(n => n).ToList().Cast<object>().ToArray());
            if (cboSet.Items.Count > 0)
            {
                cboSet.SelectedIndex = 0;
            }
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // Values are trimmed, so a box holding only spaces counts as empty; an empty set list
            // also stops here.
            if (txtPassport.Text.Trim().Length == 0 || txtName.Text.Trim().Length == 0 || cboSet.SelectedItem == null)
            {
                MessageBox.Show("请输入准考证号和姓名，并选择试卷。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var student = new Student { Passport = txtPassport.Text.Trim(), Name = txtName.Text.Trim() };
            int setNo = (int)cboSet.SelectedItem;
            // SetQuestions clears any earlier answers and flags before the exam form receives the
            // questions.
            var exam = new GeneralExamForm(paper, MainFrm.SetQuestions(ExamLauncher.DbContext, paper, setNo), student, ExamMode.Virtual, setNo);
            FormHelper.ShowNext(this, exam, false, true, true);
        }

        private void InitializeComponent()
        {
            lblPassport = new Label();
            txtPassport = new TextBox();
            lblName = new Label();
            txtName = new TextBox();
            lblSet = new Label();
            cboSet = new ComboBox();
            btnLogin = new Button();
            SuspendLayout();
            lblPassport.Text = "准考证号：";
            lblPassport.Location = new Point(40, 40);
            lblPassport.AutoSize = true;
            txtPassport.Location = new Point(130, 36);
            txtPassport.Size = new Size(200, 21);
            txtPassport.Name = "txtPassport";
            lblName.Text = "姓名：";
            lblName.Location = new Point(40, 80);
            lblName.AutoSize = true;
            txtName.Location = new Point(130, 76);
            txtName.Size = new Size(200, 21);
            txtName.Name = "txtName";
            lblSet.Text = "试卷：";
            lblSet.Location = new Point(40, 120);
            lblSet.AutoSize = true;
            cboSet.Location = new Point(130, 116);
            cboSet.Size = new Size(200, 21);
            cboSet.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSet.Name = "cboSet";
            btnLogin.Text = "登录";
            btnLogin.Location = new Point(130, 160);
            btnLogin.Size = new Size(100, 30);
            btnLogin.Name = "btnLogin";
            btnLogin.Click += BtnLogin_Click;
            Controls.AddRange(new Control[] { lblPassport, txtPassport, lblName, txtName, lblSet, cboSet, btnLogin });
            AcceptButton = btnLogin;
            ClientSize = new Size(380, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmLogin";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
