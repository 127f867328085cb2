/*
 * Reads and writes rows of table OD_GL_G110000_1, selected by BXH alone or by BXH plus LC. Each
 * row carries text, decimal and three date columns. Queries go through DbHelperSQL, and
 * DataRowToModel converts a DataRow column by column, skipping empty values. Delete acts at once.
 * DeleteAddTran builds a delete pair with GetDeleteSql and one insert pair per model with
 * GetAddSql, then sends them in that order to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G110000_1
    {
        /// <summary>
        /// Deletes all rows for this BXH whatever their LC. The result is true only when the
        /// affected count returned by ExecuteSql is greater than zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G110000_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_1 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDSJFSCBZEBZ,BNDSJFSCBZEJE,BNDSJSYZEBZ,BNDSJSYZEJE,BNDYQSYZEBZ,BNDYQSYZEJE,CBFTXYMC,QDRQ,XYQXJZRQ,XYQXQSRQ,XYSJNR,XYXH from OD_GL_G110000_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // When a BXH has several LC rows, only row 0 of the result is mapped. Use
            // GetModel(BXH, LC) to choose a specific row; a missing match returns null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Order matters here: the delete for inBXH is queued before the inserts, because a later
        /// delete would also catch inserted rows whose BXH equals inBXH. With inBXH 3 and three
        /// models the list holds four commands. Inserted rows keep whatever BXH each model holds.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_1 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDSJFSCBZEBZ,BNDSJFSCBZEJE,BNDSJSYZEBZ,BNDSJSYZEJE,BNDYQSYZEBZ,BNDYQSYZEJE,CBFTXYMC,QDRQ,XYQXJZRQ,XYQXQSRQ,XYSJNR,XYXH from OD_GL_G110000_1 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The condition text is concatenated unchanged into the statement, so it must be valid SQL
        /// on its own. Whitespace-only input returns every row, and null throws when Trim is
        /// called.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDSJFSCBZEBZ,BNDSJFSCBZEJE,BNDSJSYZEBZ,BNDSJSYZEJE,BNDYQSYZEBZ,BNDYQSYZEJE,CBFTXYMC,QDRQ,XYQXJZRQ,XYQXQSRQ,XYSJNR,XYXH ");
            strSql.Append(" FROM OD_GL_G110000_1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_1();
            // With a null row the caller still receives a new, unfilled model.
            if (row != null)
            {
                // DataRow returns DBNull for NULL columns, and DBNull's text is empty, so numeric
                // and date fields are parsed only when a value is present and otherwise keep their
                // defaults.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // String fields check only for null, so a NULL column becomes an empty string in
                // the model rather than null.
                if (row["BNDSJFSCBZEBZ"] != null)
                {
                    model.BNDSJFSCBZEBZ = row["BNDSJFSCBZEBZ"].ToString();
                }
                // decimal.Parse reads the column's text form; text that is not a number raises a
                // FormatException.
                if ((row["BNDSJFSCBZEJE"] != null) && (row["BNDSJFSCBZEJE"].ToString() != ""))
                {
                    model.BNDSJFSCBZEJE = decimal.Parse(row["BNDSJFSCBZEJE"].ToString());
                }
                if (row["BNDSJSYZEBZ"] != null)
                {
                    model.BNDSJSYZEBZ = row["BNDSJSYZEBZ"].ToString();
                }
                if ((row["BNDSJSYZEJE"] != null) && (row["BNDSJSYZEJE"].ToString() != ""))
                {
                    model.BNDSJSYZEJE = decimal.Parse(row["BNDSJSYZEJE"].ToString());
                }
                if (row["BNDYQSYZEBZ"] != null)
                {
                    model.BNDYQSYZEBZ = row["BNDYQSYZEBZ"].ToString();
                }
                if ((row["BNDYQSYZEJE"] != null) && (row["BNDYQSYZEJE"].ToString() != ""))
                {
                    model.BNDYQSYZEJE = decimal.Parse(row["BNDYQSYZEJE"].ToString());
                }
                if (row["CBFTXYMC"] != null)
                {
                    model.CBFTXYMC = row["CBFTXYMC"].ToString();
                }
                // Dates make a round trip through text: DataRow gives the value's string form and
                // DateTime.Parse reads it back under the current culture. An empty value leaves
                // the default DateTime in the model.
                if ((row["QDRQ"] != null) && (row["QDRQ"].ToString() != ""))
                {
                    model.QDRQ = DateTime.Parse(row["QDRQ"].ToString());
                }
                if ((row["XYQXJZRQ"] != null) && (row["XYQXJZRQ"].ToString() != ""))
                {
                    model.XYQXJZRQ = DateTime.Parse(row["XYQXJZRQ"].ToString());
                }
                if ((row["XYQXQSRQ"] != null) && (row["XYQXQSRQ"].ToString() != ""))
                {
                    model.XYQXQSRQ = DateTime.Parse(row["XYQXQSRQ"].ToString());
                }
                if (row["XYSJNR"] != null)
                {
                    model.XYSJNR = row["XYSJNR"].ToString();
                }
                if (row["XYXH"] != null)
                {
                    model.XYXH = row["XYXH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same statement as Delete but does not run it, so the statement can be batched
        /// with inserts in DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G110000_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G110000_1(");
            strSql.Append("BXH,LC,BNDSJFSCBZEBZ,BNDSJFSCBZEJE,BNDSJSYZEBZ,BNDSJSYZEJE,BNDYQSYZEBZ,BNDYQSYZEJE,CBFTXYMC,QDRQ,XYQXJZRQ,XYQXQSRQ,XYSJNR,XYXH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNDSJFSCBZEBZ,@BNDSJFSCBZEJE,@BNDSJSYZEBZ,@BNDSJSYZEJE,@BNDYQSYZEBZ,@BNDYQSYZEJE,@CBFTXYMC,@QDRQ,@XYQXJZRQ,@XYQXQSRQ,@XYSJNR,@XYXH)");
            // DateTime parameters have no size. The string parameters are declared with size 200,
            // the decimal parameters with size 9 and the integers with size 4.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNDSJFSCBZEBZ", SqlDbType.VarChar, 200), new SqlParameter("@BNDSJFSCBZEJE", SqlDbType.Decimal, 9), new SqlParameter("@BNDSJSYZEBZ", SqlDbType.VarChar, 200), new SqlParameter("@BNDSJSYZEJE", SqlDbType.Decimal, 9), new SqlParameter("@BNDYQSYZEBZ", SqlDbType.VarChar, 200), new SqlParameter("@BNDYQSYZEJE", SqlDbType.Decimal, 9), new SqlParameter("@CBFTXYMC", SqlDbType.VarChar, 200), new SqlParameter("@QDRQ", SqlDbType.DateTime), new SqlParameter("@XYQXJZRQ", SqlDbType.DateTime), new SqlParameter("@XYQXQSRQ", SqlDbType.DateTime), new SqlParameter("@XYSJNR", SqlDbType.VarChar, 200), new SqlParameter("@XYXH", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNDSJFSCBZEBZ;
            parameters[3].Value = model.BNDSJFSCBZEJE;
            parameters[4].Value = model.BNDSJSYZEBZ;
            parameters[5].Value = model.BNDSJSYZEJE;
            parameters[6].Value = model.BNDYQSYZEBZ;
            parameters[7].Value = model.BNDYQSYZEJE;
            parameters[8].Value = model.CBFTXYMC;
            // The three date fields are passed as the model's DateTime values, so a model whose
            // dates were never set sends the default DateTime.
            parameters[9].Value = model.QDRQ;
            parameters[10].Value = model.XYQXJZRQ;
            parameters[11].Value = model.XYQXQSRQ;
            parameters[12].Value = model.XYSJNR;
            parameters[13].Value = model.XYXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
