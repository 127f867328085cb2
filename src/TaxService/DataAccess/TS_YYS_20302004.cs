/*
 * Reads and writes rows of table TS_YYS_20302004, converting them to and from
 * Model.TS_YYS_20302004 objects with twelve fields: two integer keys, four text fields and six
 * decimals. GetModel and Delete address one row by BXH and LC, and GetList returns a DataSet for a
 * caller-supplied condition. DeleteAddTran stores a full BXH group by queuing a delete of that
 * group ahead of one GetAddSql insert per model, and hands the queue to
 * DbHelperSQL.ExecuteSqlTran.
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
    /// 数据访问类:TS_YYS_20302004
    /// </summary>
    public class TS_YYS_20302004
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID gives for column BXH on this table, with no
        /// adjustment.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302004");
        }
        /// <summary>
        /// A column whose value prints as an empty string, which includes DBNull, is skipped, so
        /// its field keeps its default. A null row yields a default model. The row must include all
        /// twelve selected columns, or the DataRow indexer throws.
        /// </summary>
        public Model.TS_YYS_20302004 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302004 model = new Model.TS_YYS_20302004();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["SBH"] != null) && (row["SBH"].ToString() != ""))
                {
                    model.sbh = row["SBH"].ToString();
                }
                // HTQYRQ and JXQYRQ are read as plain strings and are not parsed as dates.
                if ((row["HTQYRQ"] != null) && (row["HTQYRQ"].ToString() != ""))
                {
                    model.htqyrq = row["HTQYRQ"].ToString();
                }
                if ((row["JXQYRQ"] != null) && (row["JXQYRQ"].ToString() != ""))
                {
                    model.jxqyrq = row["JXQYRQ"].ToString();
                }
                if ((row["HBMC"] != null) && (row["HBMC"].ToString() != ""))
                {
                    model.hbmc = row["HBMC"].ToString();
                }
                // The decimal columns, from ZHL to LXSR, are converted with decimal.Parse, which
                // throws FormatException on text that is not a number.
                if ((row["ZHL"] != null) && (row["ZHL"].ToString() != ""))
                {
                    model.zhl = decimal.Parse(row["ZHL"].ToString());
                }
                if ((row["ZJSRYB"] != null) && (row["ZJSRYB"].ToString() != ""))
                {
                    model.zjsryb = decimal.Parse(row["ZJSRYB"].ToString());
                }
                if ((row["ZJSRRMB"] != null) && (row["ZJSRRMB"].ToString() != ""))
                {
                    model.zjsrrmb = decimal.Parse(row["ZJSRRMB"].ToString());
                }
                if ((row["SJCBYB"] != null) && (row["SJCBYB"].ToString() != ""))
                {
                    model.sjcbyb = decimal.Parse(row["SJCBYB"].ToString());
                }
                if ((row["SJCBRMB"] != null) && (row["SJCBRMB"].ToString() != ""))
                {
                    model.sjcbrmb = decimal.Parse(row["SJCBRMB"].ToString());
                }
                if ((row["LXSR"] != null) && (row["LXSR"].ToString() != ""))
                {
                    model.lxsr = decimal.Parse(row["LXSR"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Appends strWhere after "where" as given, so "BXH=4 and LC=1" gives "... where BXH=4 and
        /// LC=1". Whitespace-only input returns all rows, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,SBH,HTQYRQ,JXQYRQ,HBMC,ZHL,ZJSRYB,ZJSRRMB,SJCBYB,SJCBRMB,LXSR ");
            builder.Append(" FROM TS_YYS_20302004 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Produces the insert text paired with its SqlParameter array, boxed as object, which is
        /// the form that DeleteAddTran collects for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302004 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302004(");
            builder.Append("BXH,LC,SBH,HTQYRQ,JXQYRQ,HBMC,ZHL,ZJSRYB,ZJSRRMB,SJCBYB,SJCBRMB,LXSR)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@SBH,@HTQYRQ,@JXQYRQ,@HBMC,@ZHL,@ZJSRYB,@ZJSRRMB,@SJCBYB,@SJCBRMB,@LXSR)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SBH", SqlDbType.VarChar, 500), new SqlParameter("@HTQYRQ", SqlDbType.VarChar, 500), new SqlParameter("@JXQYRQ", SqlDbType.VarChar, 500), new SqlParameter("@HBMC", SqlDbType.VarChar, 500), new SqlParameter("@ZHL", SqlDbType.Decimal, 9), new SqlParameter("@ZJSRYB", SqlDbType.Decimal, 9), new SqlParameter("@ZJSRRMB", SqlDbType.Decimal, 9), new SqlParameter("@SJCBYB", SqlDbType.Decimal, 9), new SqlParameter("@SJCBRMB", SqlDbType.Decimal, 9), new SqlParameter("@LXSR", SqlDbType.Decimal, 9) };
            // Indexes follow the array's construction order, from 0 for @BXH to 11 for @LXSR, so
            // the insert text, the array and these assignments must change together.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.sbh;
            parameters[3].Value = model.htqyrq;
            parameters[4].Value = model.jxqyrq;
            parameters[5].Value = model.hbmc;
            parameters[6].Value = model.zhl;
            parameters[7].Value = model.zjsryb;
            parameters[8].Value = model.zjsrrmb;
            parameters[9].Value = model.sjcbyb;
            parameters[10].Value = model.sjcbrmb;
            parameters[11].Value = model.lxsr;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns true only when ExecuteSql reports a positive count for the BXH/LC delete, and
        /// false when nothing matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302004 ");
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
        /// Maps only the first row of the first table, and returns null when no row has this BXH
        /// and LC.
        /// </summary>
        public Model.TS_YYS_20302004 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,SBH,HTQYRQ,JXQYRQ,HBMC,ZHL,ZJSRYB,ZJSRRMB,SJCBYB,SJCBRMB,LXSR from TS_YYS_20302004 ");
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
        /// The group delete runs first in the queue so the inserts after it survive. The inserts
        /// use each model's own bxh rather than inBXH. An empty list queues only the delete, and a
        /// null list throws in the foreach before execution.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302004> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302004 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302004 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
