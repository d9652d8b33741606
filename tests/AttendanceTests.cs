/*
 * Checks attendance types and marks against the test database: adding and editing a type,
 * recording and changing a mark, and finding marks by day. Each test makes its own student and
 * subject through TestDb, so rows left in the shared database by other tests don't change the
 * counts.
 */
using System;
using System.Data;
using gradeBook1;
using Xunit;

public class AttendanceTests
{
    static int TypeId(Attendance a, string name, string code)
    {
        a.NewAttendanceType(name, code, 0);
        // Type names can repeat across runs, so the id in column 3 is taken from the first listed
        // row with that name.
        return Convert.ToInt32(a.LoadAttendanceType().Select("Column1 = '" + name + "'")[0][2]);
    }

    [Fact]
    public void AttendanceTypesAreAddedEditedListedAndCoded()
    {
        Attendance a = new Attendance(TestDb.Open());
        Assert.True(a.NewAttendanceType("Tardy", "T", 0));
        DataRow[] found = a.LoadAttendanceType().Select("Column1 = 'Tardy'");
        Assert.Equal("T", found[0][1]);
        int id = Convert.ToInt32(found[0][2]);
        Assert.True(a.NewAttendanceType("Excused", "E", id));
        Assert.Equal("E", a.LoadAttendanceCode(id));
        Assert.Equal("Excused", a.LoadAttendanceType().Select("Column3 = '" + id + "'")[0][0]);
    }

    [Fact]
    public void MarksAreRecordedChangedFoundForTheDayAndListed()
    {
        Datasource ds = TestDb.Open();
        Attendance a = new Attendance(ds);
        int sid = TestDb.StudentId(ds), subjId = TestDb.Subject(ds);
        int present = TypeId(a, "Present", "P"), absent = TypeId(a, "Absent", "A");
        DateTime day = new DateTime(2026, 3, 2, 9, 30, 0);
        Assert.True(a.NewAttendance(day, sid, subjId, present, 0));
        DataTable marks = a.LoadAttendanceCodeId(day.Date, sid, subjId);
        Assert.Equal(present.ToString(), marks.Rows[0][0]);
        // Passing the mark id from column 1 edits that mark instead of adding one, which is why
        // LoadAttendance lists only one row below.
        Assert.True(a.NewAttendance(day, sid, subjId, absent, Convert.ToInt32(marks.Rows[0][1])));
        Assert.Equal(absent.ToString(), a.LoadAttendanceCodeId(day.Date, sid, subjId).Rows[0][0]);
        DataTable all = a.LoadAttendance(sid);
        // LoadAttendance gives text columns: the date as DateTime.ToString writes it, then the
        // type id and the subject id.
        Assert.Equal(new object[] { day.ToString(), absent.ToString(), subjId.ToString() }, all.Rows[0].ItemArray);
        Assert.Equal(1, all.Rows.Count);
    }

    [Theory]
    [InlineData(2026, 5, 14)]
    [InlineData(2026, 4, 30)]
    [InlineData(2026, 12, 31)]
    public void MarkDuringADayIsFoundForThatDayOnly(int year, int month, int dayOfMonth)
    {
        Datasource ds = TestDb.Open();
        Attendance a = new Attendance(ds);
        int sid = TestDb.StudentId(ds), subjId = TestDb.Subject(ds);
        DateTime day = new DateTime(year, month, dayOfMonth);
        a.NewAttendance(day.AddHours(14), sid, subjId, TypeId(a, "Here", "H"), 0);
        // A mark at 14:00 counts for its own day only. The month-end and year-end cases make the
        // next day fall in a new month or year.
        Assert.Equal(1, a.LoadAttendanceCodeId(day, sid, subjId).Rows.Count);
        Assert.Equal(0, a.LoadAttendanceCodeId(day.AddDays(-1), sid, subjId).Rows.Count);
        Assert.Equal(0, a.LoadAttendanceCodeId(day.AddDays(1), sid, subjId).Rows.Count);
    }
}
