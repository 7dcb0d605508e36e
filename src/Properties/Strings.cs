/*
 * Holds the answering window's captions, messages, font family names and format strings as
 * constants. It also holds the full paths of the button images, each resolved once against the
 * application domain's base directory when the class is first used.
 */
using System;
using System.IO;

namespace Wellazo.Exams.Dratetra.Properties
{
    /// <summary>
    /// The answering window's texts, fonts and the image files of its buttons.
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// These are font family names; a face the machine lacks is substituted by Windows Forms.
        /// </summary>
        public const string FontDefault = "宋体";
        public const string FontContent = "宋体";
        public const string FontTitle = "微软雅黑";
        public const string FontMenu = "微软雅黑";

        public const string AlertTitleWarning = "警告";
        public const string MessageTitleHint = "提示";
        public const string MessageEmptyQuestionLoadFailed = "没有可以练习的试题。";
        public const string MessageExamCompleted = "本组试题已完成，是否继续练习下一组？";
        public const string SubTitle = "上机练习系统";
        public const string SubjectCaption = "科目";
        public const string StudentCaption = "考生姓名：";
        public const string TakeExamNoCaption = "准考证号：";
        public const string StudentInfoPlaceholder = "";
        public const string TimeInitial = "00:00";
        public const string KnowledgeMark = "笔记";
        public const string Collect = "收藏";
        public const string CannelCollect = "取消收藏";
        public const string ViewAnalyze = "解析";
        public const string AnswerSheet = "答题卡";
        public const string AnswerCaption = "答案：";
        public const string AnalyzeCaption = "解析：";
        /// <summary>
        /// {0}: the answer's letters.
        /// </summary>
        public const string AnswerFormatter = "正确答案：{0}";
        public const string PageTitle = "题号";
        public const string PageCaption = "";
        /// <summary>
        /// {0}: the question's number; {1}: the questions in this batch.
        /// </summary>
        public const string QuestionPage = "{0} / {1}";

        /// <summary>
        /// These paths are fixed at type initialization; the files are not checked for existence
        /// here.
        /// </summary>
        public static readonly string Prev = Image("prev.png");
        public static readonly string PrevDisabled = Image("prev-disabled.png");
        public static readonly string Next = Image("next.png");
        public static readonly string NextCompleteDisabled = Image("next-complete-disabled.png");
        public static readonly string DrawerOpen = Image("drawer-open.png");
        /// <summary>
        /// Arrow points to the drawer-closed image, the counterpart of DrawerOpen.
        /// </summary>
        public static readonly string Arrow = Image("drawer-closed.png");

        private static string Image(string name)
        {
            // Images sit in an Images folder beside the program; MainFrm builds its tile paths
            // from Application.StartupPath instead.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", name);
        }
    }
}
