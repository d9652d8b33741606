using System;
using System.Linq;
using System.Windows.Forms;
using gradeBook1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The test database, and rows that several tests need, made through the classes themselves.
static class TestDb
{
    // GRADEBOOK_DB, else the database that stubs/start-db makes for the tests on this machine.
    public static Datasource Open() => new Datasource(Environment.GetEnvironmentVariable("GRADEBOOK_DB") ??
        "Host=localhost;Username=gradebook;Password=gradebook;Database=gradebook_test");

    // Runs the call and closes each MessageBox that it shows (the tests run under a display); true when one was shown.
    public static bool ShowsBox(Action call)
    {
        bool shown = false;
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                {
                    shown = true;
                    box.Close();
                }
            };
            timer.Start();
            call();
        }
        return shown;
    }

    public static int YearLevel(Datasource ds)
    {
        YearLevelSubject y = new YearLevelSubject(ds);
        y.NewYearLevel("Test level", 0);
        return Convert.ToInt32(y.LoadYearLevel().Rows[0][1]);
    }

    public static int Subject(Datasource ds)
    {
        YearLevelSubject y = new YearLevelSubject(ds);
        int yearLevelId = YearLevel(ds);
        y.NewSubject(yearLevelId, "Test subject", 0);
        return Convert.ToInt32(y.LoadSubject(yearLevelId).Rows[0][1]);
    }

    public static int StudentId(Datasource ds)
    {
        Student s = new Student(ds);
        int yearLevelId = YearLevel(ds);
        s.NewStudent("Test", "Student", "", "", "", "", "", "", "", "", "", 0, yearLevelId);
        return Convert.ToInt32(s.LoadStudents(yearLevelId).Rows[0][2]);
    }

    public static int Category(Datasource ds, int subjId)
    {
        Exam e = new Exam(ds);
        e.NewExamCategory("Test category", "T", 100, subjId, 0);
        return Convert.ToInt32(e.LoadExamCategories(subjId).Rows[0][3]);
    }
}
