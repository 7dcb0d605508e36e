/*
 * Plain data holder with a set number, counts, scores and a last time, all settable.
 */
using System;

namespace Wellazo.Exams.Dratetra
{
    public class ExamHistoryRecord
    {
        public int SetNo { get; set; }
        public int Times { get; set; }
        public int Score { get; set; }   
        public DateTime LastTime { get; set; }
        public int TotalScore { get; set; }
    }
}
