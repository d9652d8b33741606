/*
 * Builds a small gradebook through the library's classes, all sharing one Datasource: a year
 * level, a subject, two students, a quiz category with two quizzes and their scores, an attendance
 * mark and the admin password. Each step reads back the id it needs from the list written by the
 * step before it, so these calls must run in this order.
 */
using System;
using System.Data;
using gradeBook1;

// gradeBook1's example: a year level with a subject, two students, their quiz averages, an
// attendance mark and the admin password, each printed as read back from the database.
class Program
{
    static void Main(string[] args)
    {
        // The first command-line argument, when given, replaces the default connection string.
        Datasource ds = new Datasource(args.Length > 0 ? args[0] :
            "Host=localhost;Username=gradebook;Password=gradebook;Database=gradebook");
        if (!ds.IsConnected)
        {
            Console.WriteLine("Not connected to the database.");
            return;
        }
        YearLevelSubject years = new YearLevelSubject(ds);
        years.NewYearLevel("Grade 8", 0);
        // LoadYearLevel lists newest first and puts the id in column 1, so row 0 is the level just
        // added.
        int yearId = Convert.ToInt32(years.LoadYearLevel().Rows[0][1]);
        years.NewSubject(yearId, "Science", 0);
        int subjId = Convert.ToInt32(years.LoadSubject(yearId).Rows[0][1]);
        Console.WriteLine("Year level: " + years.YrLevelName(yearId) + ", subject: " + years.SubjName(subjId));

        Student student = new Student(ds);
        student.NewStudent("Cruz", "Ana", "Lopez", "S-001", "1 Main St", "", "ana@example.org", "555-0101",
            "Maria Cruz", "555-0102", "", 0, yearId);
        student.NewStudent("Reyes", "Ben", "Santos", "S-002", "2 Main St", "", "ben@example.org", "555-0201",
            "Jose Reyes", "555-0202", "", 0, yearId);
        DataTable students = student.LoadStudents(yearId);

        Exam exam = new Exam(ds);
        exam.NewExamCategory("Quizzes", "Q", 30, subjId, 0);
        // The new subject has only this category, so row 0 holds it, with its id in column 3.
        int catId = Convert.ToInt32(exam.LoadExamCategories(subjId).Rows[0][3]);
        exam.NewExam("Quiz 1", 20, DateTime.Now, catId, 0);
        exam.NewExam("Quiz 2", 10, DateTime.Now, catId, 0);
        DataTable exams = exam.LoadExams(subjId);
        for (int i = 0; i < students.Rows.Count; i++)
        {
            int sid = Convert.ToInt32(students.Rows[i][2]);
            // The scores are 8 − i on exam row 0 and 17 + i on row 1. For Cruz (i = 0), if row 0
            // is the 10-point quiz, the average is (8/10 + 17/20) / 2 = 0.825, which prints as
            // 82.5 percent.
            exam.NewStudentScore(sid, Convert.ToInt32(exams.Rows[0][4]), 8 - i, 0);
            exam.NewStudentScore(sid, Convert.ToInt32(exams.Rows[1][4]), 17 + i, 0);
            Console.WriteLine(students.Rows[i][0] + ", " + students.Rows[i][1] + ": " +
                exam.LoadExamCategory(catId) + " average " + exam.LoadAverage(sid, catId).ToString("P1"));
        }

        Attendance attendance = new Attendance(ds);
        attendance.NewAttendanceType("Present", "P", 0);
        DataTable types = attendance.LoadAttendanceType();
        int firstSid = Convert.ToInt32(students.Rows[0][2]);
        attendance.NewAttendance(DateTime.Now, firstSid, subjId, Convert.ToInt32(types.Rows[types.Rows.Count - 1][2]), 0);
        // Finds today's marks for this student and subject; column 0 holds the attendance type id
        // that LoadAttendanceCode turns into its code.
        int codeId = Convert.ToInt32(attendance.LoadAttendanceCodeId(DateTime.Today, firstSid, subjId).Rows[0][0]);
        Console.WriteLine("Today's attendance of " + students.Rows[0][1] + ": " + attendance.LoadAttendanceCode(codeId));

        AdminPassw admin = new AdminPassw(ds);
        // The flag tells NewAdminPassw whether a password already loads back, so a second run
        // changes the password instead of setting a first one.
        admin.NewAdminPassw("teacher's pet", admin.LoadAdminPassw() != "");
        Console.WriteLine("Admin password: " + admin.LoadAdminPassw());
        ds.CloseDatabase();
    }
}
