/*
 * Reads and writes rows of the OD_GL_G114010 table, filtering by a BXH value and, within it, an LC
 * value. Every query goes through DbHelperSQL with typed parameters, and every row read is turned
 * into a model by DataRowToModel, which both GetModel overloads share. Rewriting a whole BXH group
 * goes through DeleteAddTran. It asks GetDeleteSql and GetAddSql for SQL text paired with
 * parameter arrays and hands the ordered list to DbHelperSQL.ExecuteSqlTran, with the delete ahead
 * of the inserts. Delete, by contrast, runs its single statement at once.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G114010
    {
        /// <summary>
        /// Removes every row with the given BXH, whatever its LC. Returns true when the
        /// affected-row count from DbHelperSQL.ExecuteSql is above zero, so a BXH with no rows
        /// gives false rather than an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G114010 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Filters on BXH only and returns the first row of the result, or null when nothing
        /// matches. The query has no ORDER BY, so when one BXH has several LC rows, which one comes
        /// back depends on the order the server returns. Use the two-argument overload to pick a
        /// specific LC.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114010 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDJTDQYSDS,GJ,GYRS,LCSY,SQLR,SRFGLF,SRGLF,SRZJ,YJNQYSDS,YXZC,ZCZB from OD_GL_G114010 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces the whole set of rows for inBXH. The delete is added first and one insert per
        /// model follows, so if the list runs in order the new rows are not removed by their own
        /// delete. An empty lst leaves only the delete, which clears that BXH. A null lst throws at
        /// the foreach before anything is sent. Each model's own BXH is inserted as given and is
        /// not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114010> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114010 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The same lookup narrowed to one LC; returns null when that BXH/LC pair has no row.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114010 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDJTDQYSDS,GJ,GYRS,LCSY,SQLR,SRFGLF,SRGLF,SRZJ,YJNQYSDS,YXZC,ZCZB from OD_GL_G114010 ");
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
        /// Appends strWhere verbatim after WHERE when it holds anything besides whitespace, so
        /// "LC&gt;2" gives "... FROM OD_GL_G114010  where LC&gt;2". An empty or blank string
        /// returns the whole table. strWhere must not be null, because Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDJTDQYSDS,GJ,GYRS,LCSY,SQLR,SRFGLF,SRGLF,SRZJ,YJNQYSDS,YXZC,ZCZB ");
            strSql.Append(" FROM OD_GL_G114010 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds a model from one row, copying a numeric column only when its text form is
        /// non-empty. A database NULL arrives as DBNull, whose ToString is "". So a NULL LCSY
        /// leaves model.LCSY at the model's default instead of reaching decimal.Parse. A null row
        /// yields a model holding only defaults. The row must carry every column named here, since
        /// the DataRow indexer throws for an unknown column name.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114010 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114010 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114010();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BNDJTDQYSDS"] != null) && (row["BNDJTDQYSDS"].ToString() != ""))
                {
                    model.BNDJTDQYSDS = decimal.Parse(row["BNDJTDQYSDS"].ToString());
                }
                // GJ is text, so it is copied without the empty check, and a NULL GJ becomes ""
                // rather than null.
                if (row["GJ"] != null)
                {
                    model.GJ = row["GJ"].ToString();
                }
                if ((row["GYRS"] != null) && (row["GYRS"].ToString() != ""))
                {
                    model.GYRS = decimal.Parse(row["GYRS"].ToString());
                }
                if ((row["LCSY"] != null) && (row["LCSY"].ToString() != ""))
                {
                    model.LCSY = decimal.Parse(row["LCSY"].ToString());
                }
                if ((row["SQLR"] != null) && (row["SQLR"].ToString() != ""))
                {
                    model.SQLR = decimal.Parse(row["SQLR"].ToString());
                }
                if ((row["SRFGLF"] != null) && (row["SRFGLF"].ToString() != ""))
                {
                    model.SRFGLF = decimal.Parse(row["SRFGLF"].ToString());
                }
                if ((row["SRGLF"] != null) && (row["SRGLF"].ToString() != ""))
                {
                    model.SRGLF = decimal.Parse(row["SRGLF"].ToString());
                }
                if ((row["SRZJ"] != null) && (row["SRZJ"].ToString() != ""))
                {
                    model.SRZJ = decimal.Parse(row["SRZJ"].ToString());
                }
                if ((row["YJNQYSDS"] != null) && (row["YJNQYSDS"].ToString() != ""))
                {
                    model.YJNQYSDS = decimal.Parse(row["YJNQYSDS"].ToString());
                }
                if ((row["YXZC"] != null) && (row["YXZC"].ToString() != ""))
                {
                    model.YXZC = decimal.Parse(row["YXZC"].ToString());
                }
                if ((row["ZCZB"] != null) && (row["ZCZB"].ToString() != ""))
                {
                    model.ZCZB = decimal.Parse(row["ZCZB"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete without running it. The key is the SQL text and the value is the
        /// SqlParameter array boxed as object, which is the pair shape DeleteAddTran collects for
        /// ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G114010 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, without executing, an insert of all thirteen columns. Values are assigned by
        /// array index, so parameter i must sit at the same position as the i-th column. Adding a
        /// column means changing the column list, the placeholder list, the array and the
        /// assignments together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114010 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G114010(");
            strSql.Append("BXH,LC,BNDJTDQYSDS,GJ,GYRS,LCSY,SQLR,SRFGLF,SRGLF,SRZJ,YJNQYSDS,YXZC,ZCZB)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNDJTDQYSDS,@GJ,@GYRS,@LCSY,@SQLR,@SRFGLF,@SRGLF,@SRZJ,@YJNQYSDS,@YXZC,@ZCZB)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNDJTDQYSDS", SqlDbType.Decimal, 9), new SqlParameter("@GJ", SqlDbType.VarChar, 200), new SqlParameter("@GYRS", SqlDbType.Decimal, 9), new SqlParameter("@LCSY", SqlDbType.Decimal, 9), new SqlParameter("@SQLR", SqlDbType.Decimal, 9), new SqlParameter("@SRFGLF", SqlDbType.Decimal, 9), new SqlParameter("@SRGLF", SqlDbType.Decimal, 9), new SqlParameter("@SRZJ", SqlDbType.Decimal, 9), new SqlParameter("@YJNQYSDS", SqlDbType.Decimal, 9), new SqlParameter("@YXZC", SqlDbType.Decimal, 9), new SqlParameter("@ZCZB", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNDJTDQYSDS;
            parameters[3].Value = model.GJ;
            parameters[4].Value = model.GYRS;
            parameters[5].Value = model.LCSY;
            parameters[6].Value = model.SQLR;
            parameters[7].Value = model.SRFGLF;
            parameters[8].Value = model.SRGLF;
            parameters[9].Value = model.SRZJ;
            parameters[10].Value = model.YJNQYSDS;
            parameters[11].Value = model.YXZC;
            parameters[12].Value = model.ZCZB;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
