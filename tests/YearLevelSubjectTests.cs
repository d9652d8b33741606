/*
 * Checks adding, renaming, listing and naming year levels, and the subjects of a year level.
 */
using System;
using System.Data;
using gradeBook1;
using Xunit;

public class YearLevelSubjectTests
{
    [Fact]
    public void YearLevelsAreAddedRenamedListedNewestFirstAndNamed()
    {
        YearLevelSubject y = new YearLevelSubject(TestDb.Open());
        Assert.True(y.NewYearLevel("Grade 7", 0));
        Assert.True(y.NewYearLevel("Grade 9", 0));
        DataTable levels = y.LoadYearLevel();
        // Year levels list newest first, so the later Grade 9 is row 0; column 1 holds the id.
        Assert.Equal("Grade 9", levels.Rows[0][0]);
        Assert.Equal("Grade 7", levels.Rows[1][0]);
        int id = Convert.ToInt32(levels.Rows[1][1]);
        // Renaming trims the spaces around the name, as the check below shows.
        Assert.True(y.NewYearLevel(" Grade 8 ", id));
        Assert.Equal("Grade 8", y.YrLevelName(id));
    }

    [Fact]
    public void SubjectsAreAddedRenamedListedByNameAndNamed()
    {
        Datasource ds = TestDb.Open();
        YearLevelSubject y = new YearLevelSubject(ds);
        int yearLevelId = TestDb.YearLevel(ds);
        Assert.True(y.NewSubject(yearLevelId, "Math", 0));
        Assert.True(y.NewSubject(yearLevelId, "English", 0));
        DataTable subjects = y.LoadSubject(yearLevelId);
        // Subjects list by name, so English comes before Math.
        Assert.Equal("English", subjects.Rows[0][0]);
        Assert.Equal("Math", subjects.Rows[1][0]);
        int id = Convert.ToInt32(subjects.Rows[1][1]);
        // A nonzero subject id renames that subject instead of adding a new one.
        Assert.True(y.NewSubject(yearLevelId, "Algebra", id));
        Assert.Equal("Algebra", y.SubjName(id));
    }
}
