namespace Wellazo.Exams.Dratetra
{
    /// <summary>
    /// One row of figures, kept in the constructor's order, for binding to a grid or a chart.
    /// </summary>
    public class KnowledgeRow<T1, T2, T3, T4, T5, T6, T7>
    {
        public KnowledgeRow(T1 first, T2 second, T3 third, T4 fourth, T5 fifth, T6 sixth, T7 seventh)
        {
            FirstValue = first;
            SecordValue = second;
            ThirdValue = third;
            FourthValue = fourth;
            FifthValue = fifth;
            SixthValue = sixth;
            SeventhValue = seventh;
        }

        public T1 FirstValue { get; private set; }
        public T2 SecordValue { get; private set; }
        public T3 ThirdValue { get; private set; }
        public T4 FourthValue { get; private set; }
        public T5 FifthValue { get; private set; }
        public T6 SixthValue { get; private set; }
        public T7 SeventhValue { get; private set; }
    }
}
