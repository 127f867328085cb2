/*
 * Maps table TS_ZYS_20703001 to Model.TS_ZYS_20703001 through DbHelperSQL, with rows keyed by bxh
 * and lc and every SQL statement written with lowercase column names. Reads go through GetList or
 * GetModel and then DataRowToModel. Writes use Delete for one bxh/lc pair, or DeleteAddTran, which
 * clears a whole bxh and re-inserts models whose insert commands come from GetAddSql. The select
 * lists, the insert list and DataRowToModel all name the same fourteen columns and must stay in
 * step.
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
    /// 数据访问类:TS_ZYS_20703001
    /// </summary>
    public class TS_ZYS_20703001
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID reports for column BXH of this table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_ZYS_20703001");
        }
        /// <summary>
        /// Reads columns by the lowercase names the selects use. Numeric columns are copied only
        /// when their text is non-empty, so a NULL keeps the model default. A null row gives an
        /// all-default model.
        /// </summary>
        public Model.TS_ZYS_20703001 DataRowToModel(DataRow row)
        {
            Model.TS_ZYS_20703001 model = new Model.TS_ZYS_20703001();
            if (row != null)
            {
                if ((row["bqybse"] != null) && (row["bqybse"].ToString() != ""))
                {
                    model.bqybse = decimal.Parse(row["bqybse"].ToString());
                }
                if ((row["bqjmse"] != null) && (row["bqjmse"].ToString() != ""))
                {
                    model.bqjmse = decimal.Parse(row["bqjmse"].ToString());
                }
                if ((row["bqyjse"] != null) && (row["bqyjse"].ToString() != ""))
                {
                    model.bqyjse = decimal.Parse(row["bqyjse"].ToString());
                }
                if ((row["bqynse"] != null) && (row["bqynse"].ToString() != ""))
                {
                    model.bqynse = decimal.Parse(row["bqynse"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    // int.Parse throws FormatException on non-numeric text; values from an int
                    // column print as plain digits, so 7 becomes "7".
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["hsl"] != null) && (row["hsl"].ToString() != ""))
                {
                    model.hsl = decimal.Parse(row["hsl"].ToString());
                }
                // an empty 计量单位 is read as "" (LoadZYS20703001 shows it again)
                model.jsdw = row["jsdw"].ToString();
                if ((row["jze"] != null) && (row["jze"].ToString() != ""))
                {
                    model.jze = decimal.Parse(row["jze"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["xse"] != null) && (row["xse"].ToString() != ""))
                {
                    model.xse = decimal.Parse(row["xse"].ToString());
                }
                if ((row["xsl"] != null) && (row["xsl"].ToString() != ""))
                {
                    model.xsl = decimal.Parse(row["xsl"].ToString());
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                // an empty zszm (a 品目 with no 子目) is read as "" (LoadZYS20703001 shows it again)
                model.zszm = row["zszm"].ToString();
            }
            // Returned even for a null row, so a caller cannot use null to detect a missing row
            // here; GetModel does that instead.
            return model;
        }

        /// <summary>
        /// strWhere is joined to the query text verbatim and must use this table's column names. A
        /// blank value means all rows, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqybse,bqjmse,bqyjse,bqynse,bxh,hsl,jsdw,jze,lc,sl,xse,xsl,zspm,zszm ");
            builder.Append(" FROM TS_ZYS_20703001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_ZYS_20703001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_ZYS_20703001(");
            builder.Append("bqybse,bqjmse,bqyjse,bqynse,bxh,hsl,jsdw,jze,lc,sl,xse,xsl,zspm,zszm)");
            builder.Append(" values (");
            builder.Append("@bqybse,@bqjmse,@bqyjse,@bqynse,@bxh,@hsl,@jsdw,@jze,@lc,@sl,@xse,@xsl,@zspm,@zszm)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bqybse", SqlDbType.Decimal, 9), new SqlParameter("@bqjmse", SqlDbType.Decimal, 9), new SqlParameter("@bqyjse", SqlDbType.Decimal, 9), new SqlParameter("@bqynse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@hsl", SqlDbType.Decimal, 9), new SqlParameter("@jsdw", SqlDbType.VarChar, 500), new SqlParameter("@jze", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@xse", SqlDbType.Decimal, 9), new SqlParameter("@xsl", SqlDbType.Decimal, 9), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bqybse;
            parameters[1].Value = model.bqjmse;
            parameters[2].Value = model.bqyjse;
            parameters[3].Value = model.bqynse;
            parameters[4].Value = model.bxh;
            parameters[5].Value = model.hsl;
            // jsdw, zspm and zszm go in as they are. ADO.NET counts a null Value as a missing
            // parameter, while the "" that DataRowToModel gives for a NULL jsdw or zszm is stored
            // as an empty string.
            parameters[6].Value = model.jsdw;
            parameters[7].Value = model.jze;
            parameters[8].Value = model.lc;
            parameters[9].Value = model.sl;
            parameters[10].Value = model.xse;
            parameters[11].Value = model.xsl;
            parameters[12].Value = model.zspm;
            parameters[13].Value = model.zszm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_ZYS_20703001 ");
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
        /// Null means no row has this pair; otherwise the first row of the first table is mapped
        /// through DataRowToModel.
        /// </summary>
        public Model.TS_ZYS_20703001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqybse,bqjmse,bqyjse,bqynse,bxh,hsl,jsdw,jze,lc,sl,xse,xsl,zspm,zszm from TS_ZYS_20703001 ");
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
        /// Queues a delete of every row with bxh = inBXH, then one insert per item, and sends the
        /// list in one ExecuteSqlTran call. The delete must stay first, or it would also remove the
        /// new rows.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_ZYS_20703001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_ZYS_20703001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Inserts use each item's own bxh, not inBXH. An empty lst only clears the bxh, and a
            // null lst throws before any command is sent.
            foreach (Model.TS_ZYS_20703001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
