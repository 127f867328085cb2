/*
 * Reads and writes the thirteen columns of TS_GL_G114010 as Model.TS_GL_G114010 objects via
 * DbHelperSQL. BXH and LC are int, GJ is text, and the other ten columns are decimal in every
 * query, parse and parameter. GetModel selects a single row by BXH and LC and maps it with
 * DataRowToModel, while GetList passes through a caller's where clause. DeleteAddTran rewrites all
 * rows for one BXH: a delete followed by one GetAddSql insert per model, all handed in one list to
 * DbHelperSQL.ExecuteSqlTran. No state is held on the instance.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:TS_GL_G114010
    /// </summary>
    public class TS_GL_G114010
    {
        /// <summary>
        /// Asks DbHelperSQL.GetMaxID about column BXH in TS_GL_G114010 and returns the answer
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G114010");
        }
        /// <summary>
        /// Each of the thirteen columns is copied only when its text is non-empty, so DBNull cells
        /// leave the model's initial values in place. Eleven columns are parsed as decimal and two
        /// as int, and any malformed text throws. GJ is copied as a string. Columns are looked up
        /// by name, so the select order is irrelevant here.
        /// </summary>
        public Model.TS_GL_G114010 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G114010 model = new Model.TS_GL_G114010();
            // A null row still returns a new, unfilled model.
            if (row != null)
            {
                if ((row["BNDJTDQYSDS"] != null) && (row["BNDJTDQYSDS"].ToString() != ""))
                {
                    model.BNDJTDQYSDS = decimal.Parse(row["BNDJTDQYSDS"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["GJ"] != null) && (row["GJ"].ToString() != ""))
                {
                    model.GJ = row["GJ"].ToString();
                }
                if ((row["GYRS"] != null) && (row["GYRS"].ToString() != ""))
                {
                    model.GYRS = decimal.Parse(row["GYRS"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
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
        /// strWhere is concatenated after " where " as literal SQL, such as "BXH=4 and LC=1".
        /// Whitespace-only text returns the full table, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNDJTDQYSDS,BXH,GJ,GYRS,LC,LCSY,SQLR,SRFGLF,SRGLF,SRZJ,YJNQYSDS,YXZC,ZCZB ");
            builder.Append(" FROM TS_GL_G114010 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Produces, without executing, an insert of all thirteen columns as a pair of SQL text and
        /// a SqlParameter array, the pair type DeleteAddTran queues.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G114010 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G114010(");
            builder.Append("BNDJTDQYSDS,BXH,GJ,GYRS,LC,LCSY,SQLR,SRFGLF,SRGLF,SRZJ,YJNQYSDS,YXZC,ZCZB)");
            builder.Append(" values (");
            builder.Append("@BNDJTDQYSDS,@BXH,@GJ,@GYRS,@LC,@LCSY,@SQLR,@SRFGLF,@SRGLF,@SRZJ,@YJNQYSDS,@YXZC,@ZCZB)");
            // BNDJTDQYSDS is first in the column list, so BXH is parameter 1 and LC is parameter
            // 4, not 0 and 1 as in the select-by-key methods.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNDJTDQYSDS", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@GJ", SqlDbType.VarChar, 500), new SqlParameter("@GYRS", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@LCSY", SqlDbType.Decimal, 9), new SqlParameter("@SQLR", SqlDbType.Decimal, 9), new SqlParameter("@SRFGLF", SqlDbType.Decimal, 9), new SqlParameter("@SRGLF", SqlDbType.Decimal, 9), new SqlParameter("@SRZJ", SqlDbType.Decimal, 9), new SqlParameter("@YJNQYSDS", SqlDbType.Decimal, 9), new SqlParameter("@YXZC", SqlDbType.Decimal, 9), new SqlParameter("@ZCZB", SqlDbType.Decimal, 9) };
            // Index n here must name the same column as element n of the array and position n of
            // both the column and placeholder lists. A shift anywhere writes values into the wrong
            // columns.
            parameters[0].Value = model.BNDJTDQYSDS;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.GJ;
            parameters[3].Value = model.GYRS;
            parameters[4].Value = model.LC;
            parameters[5].Value = model.LCSY;
            parameters[6].Value = model.SQLR;
            parameters[7].Value = model.SRFGLF;
            parameters[8].Value = model.SRGLF;
            parameters[9].Value = model.SRZJ;
            parameters[10].Value = model.YJNQYSDS;
            parameters[11].Value = model.YXZC;
            parameters[12].Value = model.ZCZB;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Every row sharing this BXH is removed regardless of LC. The result is true only when
        /// ExecuteSql returns a count above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G114010 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// When several rows match both keys, only the first one in the result is mapped. An empty
        /// result returns null.
        /// </summary>
        public Model.TS_GL_G114010 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNDJTDQYSDS,BXH,GJ,GYRS,LC,LCSY,SQLR,SRFGLF,SRGLF,SRZJ,YJNQYSDS,YXZC,ZCZB from TS_GL_G114010 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Given inBXH 4 and five models, six commands are queued: the delete for BXH 4 first, then
        /// the five inserts in list order. With an empty list only the delete remains, so BXH 4
        /// ends up with no rows. A null list throws inside the foreach before any command is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G114010> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G114010 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GL_G114010 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The commands reach DbHelperSQL.ExecuteSqlTran in the order built above: the delete
            // for inBXH, then the inserts.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
