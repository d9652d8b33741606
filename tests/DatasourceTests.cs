/*
 * Checks the statement, scalar and table calls of Datasource. It also checks that a closed
 * connection or a bad statement shows a MessageBox instead of throwing.
 */
using System;
using System.Data;
using gradeBook1;
using Xunit;

public class DatasourceTests
{
    [Fact]
    public void ConnectsRunsReadsAndCloses()
    {
        Datasource ds = TestDb.Open();
        Assert.True(ds.IsConnected);
        Assert.True(ds.ExecSQL("INSERT INTO LevelSy DEFAULT VALUES;"));
        object newest = ds.ExecScalar("SELECT max(id) FROM LevelSy;");
        DataTable table = ds.GetData("SELECT id, yearLevelName FROM LevelSy ORDER BY id DESC;");
        Assert.Equal(2, table.Columns.Count);
        // GetData hands values back as text, so the scalar is compared through ToString.
        Assert.Equal(newest.ToString(), table.Rows[0][0]);
        ds.CloseDatabase();
        Assert.True(TestDb.ShowsBox(() => ds.ExecScalar("SELECT max(id) FROM LevelSy;")));
    }

    [Fact]
    public void FailingStatementIsShownAndGivesEmptyTableAndNull()
    {
        Datasource ds = TestDb.Open();
        DataTable table = null;
        object value = "";
        Assert.True(TestDb.ShowsBox(() => table = ds.GetData("SELECT nothing FROM nowhere;")));
        // A failed GetData gives a table with neither columns nor rows.
        Assert.Equal(0, table.Columns.Count + table.Rows.Count);
        Assert.True(TestDb.ShowsBox(() => value = ds.ExecScalar("SELECT nothing FROM nowhere;")));
        Assert.Null(value);
    }
}
