/*
 * Holds a student's passport and name, preset to placeholder values until assigned.
 */
namespace Wellazo.Exams.Dratetra
{
    public class Student
    {
        public string Passport { get; set; }
        public string Name { get; set; }
        public Student()
        {
            Passport = "19700101XXXXXXX";
            Name = "匿名";
        }
    }
}
