using System;
using gradeBook1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class YearLevelSubjectTests
{
    // The test database: GRADEBOOK_DB, else the one that stubs/start-db makes for the tests on this machine.
    public static Datasource Db() => new Datasource(Environment.GetEnvironmentVariable("GRADEBOOK_DB") ??
        "Host=localhost;Username=gradebook;Password=gradebook;Database=gradebook_test");

    [Fact]
    public void YearLevelIsSavedAndFoundAgain()
    {
        var y = new YearLevelSubject(Db());
        Assert.True(y.NewYearLevel("Grade 7", 0));
        int id = Convert.ToInt32(y.LoadYearLevel().Rows[0][1]);
        Assert.Equal("Grade 7", y.YrLevelName(id));
    }
}
