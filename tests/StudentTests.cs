/*
 * Checks adding, editing, listing, loading and counting students, and excluding a student from a
 * subject and taking the exclusion back.
 */
using System;
using System.Data;
using gradeBook1;
using Xunit;

public class StudentTests
{
    [Fact]
    public void StudentsAreAddedEditedListedByLastNameLoadedAndCounted()
    {
        Datasource ds = TestDb.Open();
        Student s = new Student(ds);
        int yearLevelId = TestDb.YearLevel(ds);
        // StudentCount counts every student in the database, so the test compares against the
        // count taken before its own two adds.
        int before = s.StudentCount();
        Assert.True(s.NewStudent("Santos", "Ana", "Lim", "S-1", "1 Main St", "Apt 2", "ana@school.org", "555-01",
            "Rosa Santos", "555-02", "ana.png", 0, yearLevelId));
        // Empty text in every optional field still adds a student.
        Assert.True(s.NewStudent("Abad", "Ben", "", "", "", "", "", "", "", "", "", 0, yearLevelId));
        Assert.Equal(before + 2, s.StudentCount());
        DataTable students = s.LoadStudents(yearLevelId);
        // Students list by last name, so Abad comes before Santos; column 2 holds the id.
        Assert.Equal("Abad", students.Rows[0][0]);
        Assert.Equal("Santos", students.Rows[1][0]);
        int id = Convert.ToInt32(students.Rows[1][2]);
        // LoadStudent returns the eleven text fields in the order NewStudent takes them, without
        // the id or the year level.
        Assert.Equal(new object[] { "Santos", "Ana", "Lim", "S-1", "1 Main St", "Apt 2", "ana@school.org", "555-01",
            "Rosa Santos", "555-02", "ana.png" }, s.LoadStudent(id).Rows[0].ItemArray);
        // Passing the id as the twelfth argument rewrites every field of that student.
        Assert.True(s.NewStudent("Santos", "Anna", "L", "S-9", "9 Elm St", "", "anna@school.org", "555-09",
            "Rey Santos", "555-08", "anna.png", id, yearLevelId));
        Assert.Equal(new object[] { "Santos", "Anna", "L", "S-9", "9 Elm St", "", "anna@school.org", "555-09",
            "Rey Santos", "555-08", "anna.png" }, s.LoadStudent(id).Rows[0].ItemArray);
    }

    [Fact]
    public void StudentIsExcludedFromSubjectAndIncludedAgain()
    {
        Datasource ds = TestDb.Open();
        Student s = new Student(ds);
        int sid = TestDb.StudentId(ds), subjId = TestDb.Subject(ds);
        Assert.False(s.IsExcluded(sid, subjId));
        Assert.True(s.UpdateExcluded(true, sid, subjId));
        Assert.True(s.IsExcluded(sid, subjId));
        Assert.True(s.UpdateExcluded(false, sid, subjId));
        Assert.False(s.IsExcluded(sid, subjId));
    }
}
