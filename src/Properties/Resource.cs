namespace Wellazo.Exams.Dratetra.Properties
{
    /// <summary>
    /// Start-up texts and the subject codes that need a check of the machine.
    /// </summary>
    internal static class Resource
    {
        public const string Tip = "提示";
        public const string ConnectDatabase = "无法连接题库数据库，请检查程序安装是否完整。";
        public const string MessagePromptExcelNotExistContinue = "本机没有安装 Microsoft Excel，操作题将无法完成。是否继续？";
        public const string MessagePromptAccessNotExistContinue = "本机没有安装 Microsoft Access，操作题将无法完成。是否继续？";
        /// <summary>
        /// The Excel subject: the exam pages are served by the local web server.
        /// </summary>
        public const string SubjectCodeDratetra = "DRATETRA";
        public const string SubjectCodeDratetraPractice = "DRATETRA-PRACTICE";
        /// <summary>
        /// The Access subject.
        /// </summary>
        public const string SubjectCodeDratetraPractice4 = "DRATETRA-PRACTICE4";
    }
}
