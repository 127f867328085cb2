/*
 * Reads and writes TS_GL_G101000, whose rows hold six text fields, two dates (JZRQ and QSRQ) and
 * the integer keys BXH and LC, through DbHelperSQL. GetModel selects one row by BXH and LC and
 * maps it with DataRowToModel; GetList returns unmapped rows for any filter. DeleteAddTran
 * replaces every row of one BXH: a delete command first, then an insert from GetAddSql for each
 * model, all passed to DbHelperSQL.ExecuteSqlTran together. The class keeps no fields.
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
    /// 数据访问类:TS_GL_G101000
    /// </summary>
    public class TS_GL_G101000
    {
        /// <summary>
        /// Hands column BXH and table TS_GL_G101000 to DbHelperSQL.GetMaxID and returns that
        /// result.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G101000");
        }
        /// <summary>
        /// Each column is copied only when present and non-empty, so a database NULL and an empty
        /// string both leave the property as constructed. Text columns are copied as their ToString
        /// text, and a null row gives a model left as constructed.
        /// </summary>
        public Model.TS_GL_G101000 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G101000 model = new Model.TS_GL_G101000();
            if (row != null)
            {
                if ((row["GJ"] != null) && (row["GJ"].ToString() != ""))
                {
                    model.GJ = row["GJ"].ToString();
                }
                if ((row["GLFLX"] != null) && (row["GLFLX"].ToString() != ""))
                {
                    model.GLFLX = row["GLFLX"].ToString();
                }
                if ((row["GLFMC"] != null) && (row["GLFMC"].ToString() != ""))
                {
                    model.GLFMC = row["GLFMC"].ToString();
                }
                if ((row["GLGXLX"] != null) && (row["GLGXLX"].ToString() != ""))
                {
                    model.GLGXLX = row["GLGXLX"].ToString();
                }
                // DateTime.Parse uses the current culture, so the same date text can read
                // differently, or throw FormatException, on machines with other culture settings.
                if ((row["JZRQ"] != null) && (row["JZRQ"].ToString() != ""))
                {
                    model.JZRQ = DateTime.Parse(row["JZRQ"].ToString());
                }
                if ((row["NSRSBHHSFZHM"] != null) && (row["NSRSBHHSFZHM"].ToString() != ""))
                {
                    model.NSRSBHHSFZHM = row["NSRSBHHSFZHM"].ToString();
                }
                if ((row["QSRQ"] != null) && (row["QSRQ"].ToString() != ""))
                {
                    model.QSRQ = DateTime.Parse(row["QSRQ"].ToString());
                }
                if ((row["ZJZL"] != null) && (row["ZJZL"].ToString() != ""))
                {
                    model.ZJZL = row["ZJZL"].ToString();
                }
                // BXH and LC go through int.Parse; text that is not a whole number throws
                // FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended as is after " where "; blank text returns the whole table, and null
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select GJ,GLFLX,GLFMC,GLGXLX,JZRQ,NSRSBHHSFZHM,QSRQ,ZJZL,BXH,LC ");
            builder.Append(" FROM TS_GL_G101000 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert as a Key/Value pair of SQL text and a ten-element parameter array.
        /// Text fields are declared VarChar 500 and the two dates DateTime; array indexes follow
        /// the column list, so index 4 is JZRQ and index 6 is QSRQ.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G101000 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G101000(");
            builder.Append("GJ,GLFLX,GLFMC,GLGXLX,JZRQ,NSRSBHHSFZHM,QSRQ,ZJZL,BXH,LC)");
            builder.Append(" values (");
            builder.Append("@GJ,@GLFLX,@GLFMC,@GLGXLX,@JZRQ,@NSRSBHHSFZHM,@QSRQ,@ZJZL,@BXH,@LC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@GJ", SqlDbType.VarChar, 500), new SqlParameter("@GLFLX", SqlDbType.VarChar, 500), new SqlParameter("@GLFMC", SqlDbType.VarChar, 500), new SqlParameter("@GLGXLX", SqlDbType.VarChar, 500), new SqlParameter("@JZRQ", SqlDbType.DateTime, 8), new SqlParameter("@NSRSBHHSFZHM", SqlDbType.VarChar, 500), new SqlParameter("@QSRQ", SqlDbType.DateTime, 8), new SqlParameter("@ZJZL", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.GJ;
            parameters[1].Value = model.GLFLX;
            parameters[2].Value = model.GLFMC;
            parameters[3].Value = model.GLGXLX;
            parameters[4].Value = model.JZRQ;
            parameters[5].Value = model.NSRSBHHSFZHM;
            parameters[6].Value = model.QSRQ;
            parameters[7].Value = model.ZJZL;
            parameters[8].Value = model.BXH;
            parameters[9].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes all rows whose BXH matches, across every LC, and returns whether
        /// DbHelperSQL.ExecuteSql reported more than zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G101000 ");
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
        /// Matches both BXH and LC; with rows (3,1) and (3,2), GetModel(3,1) returns the first
        /// only, and GetModel(4,1) returns null.
        /// </summary>
        public Model.TS_GL_G101000 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select GJ,GLFLX,GLFMC,GLGXLX,JZRQ,NSRSBHHSFZHM,QSRQ,ZJZL,BXH,LC from TS_GL_G101000 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // Tables[0] is read directly, so the helper's DataSet must contain at least one table.
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Queues the delete for inBXH first, then one insert per model. An empty lst leaves the
        /// group empty after the call, and a null lst throws before the helper runs. An item whose
        /// own BXH differs from inBXH is inserted under its own value, outside the group just
        /// cleared.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G101000> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G101000 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GL_G101000 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
