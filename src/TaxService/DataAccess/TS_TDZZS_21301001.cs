/*
 * Reads and replaces rows of TS_TDZZS_21301001, whose rows are keyed by BXH together with LC,
 * through DbHelperSQL. DataRowToModel converts a result row into Model.TS_TDZZS_21301001, and
 * GetModel and GetList query by key or by a free filter. Delete removes a single BXH and LC pair.
 * DeleteAddTran clears an entire BXH and inserts the given models, each built by GetAddSql, in the
 * order handed to ExecuteSqlTran.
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
    /// 数据访问类:TS_TDZZS_21301001
    /// </summary>
    public class TS_TDZZS_21301001
    {
        /// <summary>
        /// Passes the BXH column and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDZZS_21301001");
        }
        /// <summary>
        /// Builds a model from one row and returns defaults for a null row. Every column named here
        /// must exist in the row's table.
        /// </summary>
        public Model.TS_TDZZS_21301001 DataRowToModel(DataRow row)
        {
            Model.TS_TDZZS_21301001 model = new Model.TS_TDZZS_21301001();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // BXH and LC are parsed with int.Parse from their text form; a non-empty value
                    // that is not an integer throws FormatException.
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                // These three text columns are copied without the empty check. A database NULL,
                // which reads as DBNull and prints as "", therefore sets the field to an empty
                // string rather than leaving its default.
                if (row["FCLXDM"] != null)
                {
                    model.fclxdm = row["FCLXDM"].ToString();
                }
                if (row["FCLX"] != null)
                {
                    model.fclx = row["FCLX"].ToString();
                }
                if (row["FCLXZM"] != null)
                {
                    model.fclxzm = row["FCLXZM"].ToString();
                }
                if ((row["YSSR"] != null) && (row["YSSR"].ToString() != ""))
                {
                    model.yssr = decimal.Parse(row["YSSR"].ToString());
                }
                if ((row["HBSR"] != null) && (row["HBSR"].ToString() != ""))
                {
                    model.hbsr = decimal.Parse(row["HBSR"].ToString());
                }
                if ((row["SWSR"] != null) && (row["SWSR"].ToString() != ""))
                {
                    model.swsr = decimal.Parse(row["SWSR"].ToString());
                }
                if ((row["XSSR"] != null) && (row["XSSR"].ToString() != ""))
                {
                    model.xssr = decimal.Parse(row["XSSR"].ToString());
                }
                if ((row["YZL"] != null) && (row["YZL"].ToString() != ""))
                {
                    model.yzl = decimal.Parse(row["YZL"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["YBSE"] != null) && (row["YBSE"].ToString() != ""))
                {
                    model.ybse = decimal.Parse(row["YBSE"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,FCLXDM,FCLX,FCLXZM,YSSR,HBSR,SWSR,XSSR,YZL,YNSE,YJSE,YBSE ");
            builder.Append(" FROM TS_TDZZS_21301001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds, but does not run, the insert for one model and pairs the SQL with its parameter
        /// array. The value assignments depend on the array order declared here.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZS_21301001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21301001(");
            builder.Append("BXH,LC,FCLXDM,FCLX,FCLXZM,YSSR,HBSR,SWSR,XSSR,YZL,YNSE,YJSE,YBSE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@FCLXDM,@FCLX,@FCLXZM,@YSSR,@HBSR,@SWSR,@XSSR,@YZL,@YNSE,@YJSE,@YBSE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FCLXDM", SqlDbType.VarChar, 500), new SqlParameter("@FCLX", SqlDbType.VarChar, 500), new SqlParameter("@FCLXZM", SqlDbType.VarChar, 500), new SqlParameter("@YSSR", SqlDbType.Decimal, 9), new SqlParameter("@HBSR", SqlDbType.Decimal, 9), new SqlParameter("@SWSR", SqlDbType.Decimal, 9), new SqlParameter("@XSSR", SqlDbType.Decimal, 9), new SqlParameter("@YZL", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YBSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.fclxdm;
            parameters[3].Value = model.fclx;
            parameters[4].Value = model.fclxzm;
            parameters[5].Value = model.yssr;
            parameters[6].Value = model.hbsr;
            parameters[7].Value = model.swsr;
            parameters[8].Value = model.xssr;
            parameters[9].Value = model.yzl;
            parameters[10].Value = model.ynse;
            parameters[11].Value = model.yjse;
            parameters[12].Value = model.ybse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the row matching both BXH and LC, and returns true only when ExecuteSql's result
        /// is above zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21301001 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the first row matching BXH and LC, or null when none matches.
        /// </summary>
        public Model.TS_TDZZS_21301001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,FCLXDM,FCLX,FCLXZM,YSSR,HBSR,SWSR,XSSR,YZL,YNSE,YJSE,YBSE from TS_TDZZS_21301001 ");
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
        /// Replaces all rows under inBXH, across every LC, with the given list.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_TDZZS_21301001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                // Queuing the delete first keeps it from removing the rows the inserts add under
                // the same BXH.
                builder.Append("delete from TS_TDZZS_21301001 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Models are inserted with their own bxh, which is not checked against inBXH. An empty
            // list therefore just clears inBXH, and a null list throws here before anything runs.
            foreach (Model.TS_TDZZS_21301001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
