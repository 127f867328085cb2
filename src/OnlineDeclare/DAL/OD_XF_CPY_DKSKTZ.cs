/*
 * Stores and fetches rows of the OD_XF_CPY_DKSKTZ table through DbHelperSQL. Each row has BXH and
 * LC keys, text columns and decimal columns. GetModel and GetList query the table, and
 * DataRowToModel turns each result row into a model. DeleteAddTran rebuilds every row of one BXH
 * by joining the delete command from GetDeleteSql with one insert from GetAddSql per model, then
 * passing the list to ExecuteSqlTran. The class has no fields, so it carries no state from call to
 * call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_CPY_DKSKTZ
    {
        /// <summary>
        /// Deletes all rows with the given BXH, regardless of LC. It returns true when the helper
        /// reports more than zero affected rows, so deleting a BXH that has no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_DKSKTZ ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns null when no row has this BXH and LC, and maps just the first row if more than
        /// one matches. Every column read by DataRowToModel must stay in this select list.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_DKSKTZ GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DKPZHM,DKPZKJRQ,DKPZZL,RQ,SLGJ,SLLXLY,SLQTLY,SLYE,XFSSL,YNGJ,YNLXLY,YNQTLY,YNYE,ZY from OD_XF_CPY_DKSKTZ ");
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
        /// Order matters here: the delete sits at index 0 and the inserts follow in list order, so
        /// the old rows for inBXH are gone before the new ones are added. An empty list only
        /// deletes. Inserted rows take BXH from each model rather than from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_DKSKTZ> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_DKSKTZ g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Text in strWhere is appended untouched after " where " when it is not blank. Empty or
        /// whitespace input returns all rows, and null input throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DKPZHM,DKPZKJRQ,DKPZZL,RQ,SLGJ,SLLXLY,SLQTLY,SLYE,XFSSL,YNGJ,YNLXLY,YNQTLY,YNYE,ZY ");
            strSql.Append(" FROM OD_XF_CPY_DKSKTZ ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Starts from a new model and fills it column by column. A null row therefore yields an
        /// empty model instead of null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_DKSKTZ DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_DKSKTZ model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_DKSKTZ();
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
                // The text columns DKPZHM, DKPZKJRQ, DKPZZL, RQ and ZY are copied with ToString
                // after a null check only. Because a DB NULL arrives as DBNull, it becomes "" on
                // the model rather than staying null.
                if (row["DKPZHM"] != null)
                {
                    model.DKPZHM = row["DKPZHM"].ToString();
                }
                if (row["DKPZKJRQ"] != null)
                {
                    model.DKPZKJRQ = row["DKPZKJRQ"].ToString();
                }
                if (row["DKPZZL"] != null)
                {
                    model.DKPZZL = row["DKPZZL"].ToString();
                }
                if (row["RQ"] != null)
                {
                    model.RQ = row["RQ"].ToString();
                }
                // Decimal columns are parsed only when their text is non-empty. A DB NULL gives ""
                // and is skipped, leaving the new-model value, while stored text such as 100.25 is
                // parsed by decimal.Parse.
                if ((row["SLGJ"] != null) && (row["SLGJ"].ToString() != ""))
                {
                    model.SLGJ = decimal.Parse(row["SLGJ"].ToString());
                }
                if ((row["SLLXLY"] != null) && (row["SLLXLY"].ToString() != ""))
                {
                    model.SLLXLY = decimal.Parse(row["SLLXLY"].ToString());
                }
                if ((row["SLQTLY"] != null) && (row["SLQTLY"].ToString() != ""))
                {
                    model.SLQTLY = decimal.Parse(row["SLQTLY"].ToString());
                }
                if ((row["SLYE"] != null) && (row["SLYE"].ToString() != ""))
                {
                    model.SLYE = decimal.Parse(row["SLYE"].ToString());
                }
                if ((row["XFSSL"] != null) && (row["XFSSL"].ToString() != ""))
                {
                    model.XFSSL = decimal.Parse(row["XFSSL"].ToString());
                }
                if ((row["YNGJ"] != null) && (row["YNGJ"].ToString() != ""))
                {
                    model.YNGJ = decimal.Parse(row["YNGJ"].ToString());
                }
                if ((row["YNLXLY"] != null) && (row["YNLXLY"].ToString() != ""))
                {
                    model.YNLXLY = decimal.Parse(row["YNLXLY"].ToString());
                }
                if ((row["YNQTLY"] != null) && (row["YNQTLY"].ToString() != ""))
                {
                    model.YNQTLY = decimal.Parse(row["YNQTLY"].ToString());
                }
                if ((row["YNYE"] != null) && (row["YNYE"].ToString() != ""))
                {
                    model.YNYE = decimal.Parse(row["YNYE"].ToString());
                }
                if (row["ZY"] != null)
                {
                    model.ZY = row["ZY"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Same delete as Delete, but returned unrun as a pair of SQL text and boxed SqlParameter
        /// array, for use in a batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_DKSKTZ ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The sixteen columns, placeholders and parameters are listed in one shared order. Text
        /// values are declared as VarChar of size 200, and numbers as Int or Decimal.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_DKSKTZ model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_DKSKTZ(");
            strSql.Append("BXH,LC,DKPZHM,DKPZKJRQ,DKPZZL,RQ,SLGJ,SLLXLY,SLQTLY,SLYE,XFSSL,YNGJ,YNLXLY,YNQTLY,YNYE,ZY)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DKPZHM,@DKPZKJRQ,@DKPZZL,@RQ,@SLGJ,@SLLXLY,@SLQTLY,@SLYE,@XFSSL,@YNGJ,@YNLXLY,@YNQTLY,@YNYE,@ZY)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DKPZHM", SqlDbType.VarChar, 200), new SqlParameter("@DKPZKJRQ", SqlDbType.VarChar, 200), new SqlParameter("@DKPZZL", SqlDbType.VarChar, 200), new SqlParameter("@RQ", SqlDbType.VarChar, 200), new SqlParameter("@SLGJ", SqlDbType.Decimal, 9), new SqlParameter("@SLLXLY", SqlDbType.Decimal, 9), new SqlParameter("@SLQTLY", SqlDbType.Decimal, 9), new SqlParameter("@SLYE", SqlDbType.Decimal, 9), new SqlParameter("@XFSSL", SqlDbType.Decimal, 9), new SqlParameter("@YNGJ", SqlDbType.Decimal, 9), new SqlParameter("@YNLXLY", SqlDbType.Decimal, 9), new SqlParameter("@YNQTLY", SqlDbType.Decimal, 9), new SqlParameter("@YNYE", SqlDbType.Decimal, 9), new SqlParameter("@ZY", SqlDbType.VarChar, 200) };
            // Each index must match its slot in the array above. Index 5 is RQ and index 15 is ZY,
            // so inserting a column shifts every later index.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DKPZHM;
            parameters[3].Value = model.DKPZKJRQ;
            parameters[4].Value = model.DKPZZL;
            parameters[5].Value = model.RQ;
            parameters[6].Value = model.SLGJ;
            parameters[7].Value = model.SLLXLY;
            parameters[8].Value = model.SLQTLY;
            parameters[9].Value = model.SLYE;
            parameters[10].Value = model.XFSSL;
            parameters[11].Value = model.YNGJ;
            parameters[12].Value = model.YNLXLY;
            parameters[13].Value = model.YNQTLY;
            parameters[14].Value = model.YNYE;
            parameters[15].Value = model.ZY;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
