using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Wellazo.Exams.Dratetra.Scores
{
    /// <summary>
    /// Grades the text files in the student's folder against a marking scheme. The scheme has one
    /// check a line, "points|file|text": the file (relative to the folder) must exist and, when
    /// text is given, contain it. The score is the question's score times the share of points
    /// earned.
    /// </summary>
    public class FileScorer
    {
        public const string ScoreType = "File";
        public const string TextWrapper = "Text";

        private readonly string folder;

        public FileScorer(string folder)
        {
            this.folder = folder;
        }

        public decimal Score(string answer, decimal score, out string message)
        {
            int total = 0, earned = 0;
            var failures = new List<string>();
            foreach (var line in answer.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = line.Split(new[] { '|' }, 3);
                int points = int.Parse(parts[0], CultureInfo.InvariantCulture);
                var file = Path.Combine(folder, parts[1]);
                var text = parts.Length > 2 ? parts[2] : "";
                total += points;
                if (!File.Exists(file))
                {
                    failures.Add(string.Format("缺少文件 {0}（{1} 分）", parts[1], points));
                }
                else if (text.Length > 0 && !File.ReadAllText(file, Encoding.UTF8).Contains(text))
                {
                    failures.Add(string.Format("{0} 中没有“{1}”（{2} 分）", parts[1], text, points));
                }
                else
                {
                    earned += points;
                }
            }
            message = failures.Count == 0 ? "全部正确" : string.Join(Environment.NewLine, failures);
            return total == 0 ? 0 : Math.Round(score * earned / total);
        }
    }
}
