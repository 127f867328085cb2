/*
 * Loads and stores rows of TS_YYS_20301006 through DbHelperSQL, converting between its 19 columns
 * and Model.TS_YYS_20301006. Of those columns, bxh and lc are integers and form the key used by
 * Delete and GetModel; dkdjsk, jmse, rkyyse and ynse are decimals; the other thirteen are text.
 * GetList returns raw rows and GetModel returns a model mapped via DataRowToModel. DeleteAddTran
 * combines a bxh-wide delete with GetAddSql inserts into one list for ExecuteSqlTran.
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
    /// 数据访问类:TS_YYS_20301006
    /// </summary>
    public class TS_YYS_20301006
    {
        /// <summary>
        /// The result comes straight from DbHelperSQL.GetMaxID for BXH.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20301006");
        }
        /// <summary>
        /// Each cell is copied only when its text is not empty, which also skips DBNull. Text
        /// columns such as dkdjsqq are stored exactly as the row prints them, with no parsing into
        /// another type.
        /// </summary>
        public Model.TS_YYS_20301006 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20301006 model = new Model.TS_YYS_20301006();
            // With a null row no field is touched and the new model is returned.
            if (row != null)
            {
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    // int.Parse here and for lc throws FormatException on non-integer text.
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["dkdjpzh"] != null) && (row["dkdjpzh"].ToString() != ""))
                {
                    model.dkdjpzh = row["dkdjpzh"].ToString();
                }
                if ((row["dkdjsbh"] != null) && (row["dkdjsbh"].ToString() != ""))
                {
                    model.dkdjsbh = row["dkdjsbh"].ToString();
                }
                if ((row["dkdjsk"] != null) && (row["dkdjsk"].ToString() != ""))
                {
                    // decimal.Parse uses the current culture for dkdjsk, jmse, rkyyse and ynse
                    // alike.
                    model.dkdjsk = decimal.Parse(row["dkdjsk"].ToString());
                }
                if ((row["dkdjsqq"] != null) && (row["dkdjsqq"].ToString() != ""))
                {
                    model.dkdjsqq = row["dkdjsqq"].ToString();
                }
                if ((row["dkdjsqz"] != null) && (row["dkdjsqz"].ToString() != ""))
                {
                    model.dkdjsqz = row["dkdjsqz"].ToString();
                }
                if ((row["jkpzh"] != null) && (row["jkpzh"].ToString() != ""))
                {
                    model.jkpzh = row["jkpzh"].ToString();
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["jmssqq"] != null) && (row["jmssqq"].ToString() != ""))
                {
                    model.jmssqq = row["jmssqq"].ToString();
                }
                if ((row["jmssqz"] != null) && (row["jmssqz"].ToString() != ""))
                {
                    model.jmssqz = row["jmssqz"].ToString();
                }
                if ((row["jmswsh"] != null) && (row["jmswsh"].ToString() != ""))
                {
                    model.jmswsh = row["jmswsh"].ToString();
                }
                if ((row["lb"] != null) && (row["lb"].ToString() != ""))
                {
                    model.lb = row["lb"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["rkpzh"] != null) && (row["rkpzh"].ToString() != ""))
                {
                    model.rkpzh = row["rkpzh"].ToString();
                }
                if ((row["rksqq"] != null) && (row["rksqq"].ToString() != ""))
                {
                    model.rksqq = row["rksqq"].ToString();
                }
                if ((row["rksqz"] != null) && (row["rksqz"].ToString() != ""))
                {
                    model.rksqz = row["rksqz"].ToString();
                }
                if ((row["rkyyse"] != null) && (row["rkyyse"].ToString() != ""))
                {
                    model.rkyyse = decimal.Parse(row["rkyyse"].ToString());
                }
                if ((row["xm"] != null) && (row["xm"].ToString() != ""))
                {
                    // xm and lb are text; lc sits between them because fields follow alphabetical
                    // column order.
                    model.xm = row["xm"].ToString();
                }
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the raw DataSet. Callers wanting models pass each row to DataRowToModel, which
        /// needs all 19 selected column names present.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,dkdjpzh,dkdjsbh,dkdjsk,dkdjsqq,dkdjsqz,jkpzh,jmse,jmssqq,jmssqz,jmswsh,lb,lc,rkpzh,rksqq,rksqz,rkyyse,xm,ynse ");
            builder.Append(" FROM TS_YYS_20301006 ");
            // Empty or blank strWhere selects the whole table; non-blank text is placed after
            // "where" as given, and null fails at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert for one model as SQL text paired with its SqlParameter array, for
        /// DeleteAddTran's batch.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20301006 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20301006(");
            builder.Append("bxh,dkdjpzh,dkdjsbh,dkdjsk,dkdjsqq,dkdjsqz,jkpzh,jmse,jmssqq,jmssqz,jmswsh,lb,lc,rkpzh,rksqq,rksqz,rkyyse,xm,ynse)");
            builder.Append(" values (");
            builder.Append("@bxh,@dkdjpzh,@dkdjsbh,@dkdjsk,@dkdjsqq,@dkdjsqz,@jkpzh,@jmse,@jmssqq,@jmssqz,@jmswsh,@lb,@lc,@rkpzh,@rksqq,@rksqz,@rkyyse,@xm,@ynse)");
            // Thirteen VarChar parameters of size 500, four Decimal of size 9 and two Int of size
            // 4, in the same order as the column list.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@dkdjpzh", SqlDbType.VarChar, 500), new SqlParameter("@dkdjsbh", SqlDbType.VarChar, 500), new SqlParameter("@dkdjsk", SqlDbType.Decimal, 9), new SqlParameter("@dkdjsqq", SqlDbType.VarChar, 500), new SqlParameter("@dkdjsqz", SqlDbType.VarChar, 500), new SqlParameter("@jkpzh", SqlDbType.VarChar, 500), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@jmssqq", SqlDbType.VarChar, 500), new SqlParameter("@jmssqz", SqlDbType.VarChar, 500), new SqlParameter("@jmswsh", SqlDbType.VarChar, 500), new SqlParameter("@lb", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@rkpzh", SqlDbType.VarChar, 500), new SqlParameter("@rksqq", SqlDbType.VarChar, 500), new SqlParameter("@rksqz", SqlDbType.VarChar, 500), new SqlParameter("@rkyyse", SqlDbType.Decimal, 9), new SqlParameter("@xm", SqlDbType.VarChar, 500), new SqlParameter("@ynse", SqlDbType.Decimal, 9) };
            // Assignments follow that positional order: index 12 is @lc and index 18 is @ynse, so
            // any added column shifts the indices after it.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.dkdjpzh;
            parameters[2].Value = model.dkdjsbh;
            parameters[3].Value = model.dkdjsk;
            parameters[4].Value = model.dkdjsqq;
            parameters[5].Value = model.dkdjsqz;
            parameters[6].Value = model.jkpzh;
            parameters[7].Value = model.jmse;
            parameters[8].Value = model.jmssqq;
            parameters[9].Value = model.jmssqz;
            parameters[10].Value = model.jmswsh;
            parameters[11].Value = model.lb;
            parameters[12].Value = model.lc;
            parameters[13].Value = model.rkpzh;
            parameters[14].Value = model.rksqq;
            parameters[15].Value = model.rksqz;
            parameters[16].Value = model.rkyyse;
            parameters[17].Value = model.xm;
            parameters[18].Value = model.ynse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes the row keyed by both bxh and lc. Returns true only when ExecuteSql returns
        /// above zero, e.g. false for bxh 5, lc 2 when no such row exists.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20301006 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Maps only the first row of the first table, and returns null when bxh and lc match
        /// nothing.
        /// </summary>
        public Model.TS_YYS_20301006 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,dkdjpzh,dkdjsbh,dkdjsk,dkdjsqq,dkdjsqz,jkpzh,jmse,jmssqq,jmssqz,jmswsh,lb,lc,rkpzh,rksqq,rksqz,rkyyse,xm,ynse from TS_YYS_20301006 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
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
        /// Queues the delete of all rows with inBXH first, so it precedes every insert. With inBXH
        /// 5 and four models the batch holds five commands; with an empty list it holds just the
        /// delete. A null lst throws in the foreach before anything reaches ExecuteSqlTran.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20301006> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // A separate block keeps builder and parameters local to the delete.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20301006 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20301006 item in lst)
            {
                // The inserted rows keep whatever bxh each model carries; it is not checked
                // against inBXH.
                cmdLst.Add(this.GetAddSql(item));
            }
            // The ordered list is the only thing passed on; this method returns nothing and does
            // not report the outcome.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
