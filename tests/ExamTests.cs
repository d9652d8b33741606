/*
 * Covers exam categories, exams, scores and the category average, each built on a fresh subject or
 * student from TestDb. Lists are checked by position, so the tests rely on categories sorting by
 * name and on exams listing the newest date first.
 */
using System;
using System.Data;
using gradeBook1;
using Xunit;

public class ExamTests
{
    [Fact]
    public void CategoriesAreAddedEditedListedByNameAndLookedUp()
    {
        Datasource ds = TestDb.Open();
        Exam e = new Exam(ds);
        int subjId = TestDb.Subject(ds);
        Assert.True(e.NewExamCategory("Quizzes", "Q", 20, subjId, 0));
        Assert.True(e.NewExamCategory("Exams", "E", 50, subjId, 0));
        DataTable categories = e.LoadExamCategories(subjId);
        // Categories sort by name, so Exams comes before Quizzes; column 3 holds the id.
        Assert.Equal("Exams", categories.Rows[0][0]);
        Assert.Equal("Quizzes", categories.Rows[1][0]);
        int id = Convert.ToInt32(categories.Rows[1][3]);
        // A nonzero id edits that category's name, code and weight in place.
        Assert.True(e.NewExamCategory("Projects", "P", 30, subjId, id));
        Assert.Equal("Projects", e.LoadExamCategory(id));
        Assert.Equal("P", e.LoadCatCode(id));
        Assert.Equal(30, e.LoadCategWeight(id));
    }

    [Fact]
    public void ExamsAreAddedEditedLoadedAndListedNewestFirst()
    {
        Datasource ds = TestDb.Open();
        Exam e = new Exam(ds);
        int subjId = TestDb.Subject(ds);
        int catId = TestDb.Category(ds, subjId);
        Assert.False(e.HasExams(subjId));
        Assert.True(e.NewExam("Quiz 1", 10, new DateTime(2026, 9, 1), catId, 0));
        Assert.True(e.NewExam("Quiz 2", 20, new DateTime(2026, 9, 8), catId, 0));
        Assert.True(e.HasExams(subjId));
        DataTable exams = e.LoadExams(subjId);
        Assert.Equal("Quiz 2", exams.Rows[0][1]);
        Assert.Equal("Quiz 1", exams.Rows[1][1]);
        int id = Convert.ToInt32(exams.Rows[1][4]);
        DateTime moved = new DateTime(2026, 9, 2, 8, 0, 0);
        Assert.True(e.NewExam("Quiz 1b", 15, moved, catId, id));
        // LoadExam returns the name, points, date and category id, all as text.
        Assert.Equal(new object[] { "Quiz 1b", "15", moved.ToString(), catId.ToString() }, e.LoadExam(id).Rows[0].ItemArray);
    }

    static int NewExam(Exam e, int catId, double points, int subjId)
    {
        e.NewExam("Test exam", points, DateTime.Today, catId, 0);
        // Takes the id from row 0 of the subject's exam list; column 4 holds exam ids.
        return Convert.ToInt32(e.LoadExams(subjId).Rows[0][4]);
    }

    [Fact]
    public void ScoresAreRecordedChangedAndLoaded()
    {
        Datasource ds = TestDb.Open();
        Exam e = new Exam(ds);
        int sid = TestDb.StudentId(ds), subjId = TestDb.Subject(ds);
        int examId = NewExam(e, TestDb.Category(ds, subjId), 10, subjId);
        Assert.True(e.NewStudentScore(sid, examId, 7, 0));
        DataRow score = e.LoadScore(sid, examId).Rows[0];
        Assert.Equal("7", score[0]);
        // Column 1 of the score row is its id, and passing it overwrites the score; the 9.5 shows
        // that fractions are kept.
        Assert.True(e.NewStudentScore(sid, examId, 9.5, Convert.ToInt32(score[1])));
        Assert.Equal("9.5", e.LoadScore(sid, examId).Rows[0][0]);
    }

    [Fact]
    public void AverageIsTheMeanOfEachScoreOverItsPoints()
    {
        Datasource ds = TestDb.Open();
        Exam e = new Exam(ds);
        int sid = TestDb.StudentId(ds), subjId = TestDb.Subject(ds);
        int catId = TestDb.Category(ds, subjId);
        // With no scores the average is 0.
        Assert.Equal(0, e.LoadAverage(sid, catId));
        e.NewStudentScore(sid, NewExam(e, catId, 10, subjId), 5, 0);
        e.NewStudentScore(sid, NewExam(e, catId, 30, subjId), 30, 0);
        // Each score is divided by its exam's points before averaging: (5/10 + 30/30) / 2 = 0.75,
        // not the pooled 35/40 = 0.875.
        Assert.Equal(0.75, e.LoadAverage(sid, catId), 10);
    }
}
