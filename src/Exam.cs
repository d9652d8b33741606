/*
 * Turns grade-book operations on exams, exam categories and student scores into SQL text and hands
 * it to a shared Datasource, returning that class's success flags, tables and scalars. Save
 * methods insert when the passed id is 0 and update the row with that id otherwise. Free text goes
 * through Utility.SqlString first, and numbers are formatted with the invariant culture so the
 * decimal separator is always a point. The sql field is overwritten by every call, so it holds
 * only the most recent statement.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace gradeBook1
{
    public class Exam
    {
        private Datasource ds;
        private Utility u = new Utility();
        private string sql = string.Empty;
        public Exam(Datasource ds)
        {
            this.ds = ds;
        }
        public bool NewExam(string name, double pts, DateTime d,
            int catId, int examId) 
        {
            // The date is written as DateTime's default current-culture text inside quotes.
            if (examId == 0)
                sql = "INSERT INTO Exam1(examName, examPoints, examDate, catId) " +
                    "VALUES('" + u.SqlString(name) + "', " + pts.ToString(CultureInfo.InvariantCulture) + ", '" + d + "', " + catId + ");";
            else
                sql = "UPDATE Exam1 SET examName='" + u.SqlString(name) + "', examPoints= " + pts.ToString(CultureInfo.InvariantCulture) +
                    ", examDate= '" + d + "', catId=" + catId + " WHERE id= " + examId + ";";
            return ds.ExecSQL(sql);
        }
        public bool NewExamCategory(string catName, string catCode, double ptsWeight, int subjId, int catId)
        {
            // An update changes name, code and weight only; subjectId keeps its stored value.
            if (catId == 0)
                sql = "INSERT INTO ExamCategory(catName, catCode, pointsWeight, subjectId) " +
                    "VALUES('" + u.SqlString(catName) + "', '" + u.SqlString(catCode) +
                    "', " + ptsWeight.ToString(CultureInfo.InvariantCulture) + ", " + subjId + ");";
            else
                sql = "UPDATE ExamCategory SET catName='" + u.SqlString(catName) + "', pointsWeight=" +
                    ptsWeight.ToString(CultureInfo.InvariantCulture) + ", catCode='" + u.SqlString(catCode) + "' WHERE id =" +
                    catId + ";";
            return ds.ExecSQL(sql);
        }
        public DataTable LoadExam(int examId)
        {
            sql = "SELECT examName, examPoints, examDate, catId FROM Exam1 WHERE id=" + examId + ";";
            return ds.GetData(sql);
        }
        public string LoadExamCategory(int catId)
        {
            sql = "SELECT catName FROM ExamCategory WHERE id=" + catId + ";";
            // A missing row gives null, which Convert.ToString turns into an empty string.
            return Convert.ToString(ds.ExecScalar(sql));
        }
        public string LoadCatCode(int catId)
        {
            sql = "SELECT catCode FROM ExamCategory WHERE id=" + catId + ";";
            return Convert.ToString(ds.ExecScalar(sql));
        }
        public DataTable LoadExamCategories( int subjId)
        {
            sql = "SELECT catName, catCode, pointsWeight, id FROM ExamCategory WHERE subjectId= " + 
                subjId + " ORDER BY catName ASC;";
            return ds.GetData(sql);
        }
        public DataTable LoadExams(int subjId)
        {
            // The join to ExamCategory limits exams to the subject; rows come newest id first,
            // with columns in date, name, points, category, id order.
            sql = "SELECT Exam1.examDate, Exam1.examName, Exam1.examPoints, Exam1.catId, Exam1.id FROM Exam1, ExamCategory " +
                "WHERE Exam1.catId = ExamCategory.id AND ExamCategory.subjectId= " + subjId + " ORDER BY Exam1.id DESC;";
            return ds.GetData(sql);
        }
        public bool NewStudentScore(int studId, int examId, double score, int scoreId)
        {
            // An update changes only the score; the row keeps its student and exam.
            if (scoreId == 0)
                sql = "INSERT INTO ExamScore(studId, examId, score) VALUES(" + studId + ", "
                    + examId + ", " + score.ToString(CultureInfo.InvariantCulture) + ");";
            else
                sql = "UPDATE ExamScore SET score= " + score.ToString(CultureInfo.InvariantCulture) + " WHERE id=" + scoreId + ";";
            return ds.ExecSQL(sql);
        }
        public DataTable LoadScore(int sid, int examId)
        {
            // An empty table means the student has no score for that exam yet; otherwise the id
            // column is the scoreId that NewStudentScore needs to update it.
            sql = "SELECT score, id FROM ExamScore WHERE studId=" + sid + " AND examId= "
                + examId + ";";
            return ds.GetData(sql);
        }
        public double LoadCategWeight(int catId)
        {
            sql = "SELECT pointsWeight FROM ExamCategory WHERE id=" + catId + ";";
            // No matching row gives null, which converts to 0.
            return Convert.ToDouble(ds.ExecScalar(sql));
        }
        public double LoadAverage(int sid, int catId)
        {
            // load points and student's score, divide score by points
            // add up and count then divide
            double avg = 0;
            sql = "SELECT Exam1.examPoints, ExamScore.score FROM ExamScore, Exam1 WHERE Exam1.id = ExamScore.examId AND " + 
                "ExamScore.studId= " + sid + " AND Exam1.catId= " + catId + ";";
            DataTable dt = ds.GetData(sql);
            // A student with no scored exams in the category averages 0.
            if (dt.Rows.Count == 0) return avg;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each exam adds score over points, so the result is a fraction of full marks
                // weighting all exams equally: scores 40 of 50 and 10 of 20 give (0.8 + 0.5) / 2 =
                // 0.65. An exam worth 0 points makes this term infinite or NaN under double
                // division.
                avg += Convert.ToDouble(dt.Rows[i][1]) / Convert.ToDouble(dt.Rows[i][0]);
            }
            avg /= dt.Rows.Count;
            return avg;
        }
        public bool HasExams(int subjId)
        {
            sql = "SELECT Exam1.id FROM Exam1, ExamCategory WHERE ExamCategory.subjectId=" + 
                subjId + " AND Exam1.catId= ExamCategory.id;";
            // ExecScalar yields the first matching id or null; null converts to false and any
            // nonzero id to true.
            return Convert.ToBoolean(ds.ExecScalar(sql));
        }
    }
}
