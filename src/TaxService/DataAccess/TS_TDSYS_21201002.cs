/*
 * Reads and writes rows of TS_TDSYS_21201002, where single rows are addressed by BXH and LC. The
 * SQL names columns and parameters in upper case, while Model.TS_TDSYS_21201002 uses lower-case
 * properties, so the mapping between them is written out in DataRowToModel and GetAddSql. Compared
 * with TS_TDSYS_21201001, this table also carries TDBH, DH and JZE. DeleteAddTran rebuilds all
 * rows under one BXH from a list of models, and no state is kept between calls.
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
    /// 数据访问类:TS_TDSYS_21201002
    /// </summary>
    public class TS_TDSYS_21201002
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with column BXH and this table's name.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDSYS_21201002");
        }
        /// <summary>
        /// Reads the 16 upper-case columns into lower-case properties. BXH and LC go through
        /// int.Parse; DWSE, TDMJ, YNSE, JMSE, JZE, YJSE and YBSE through decimal.Parse; the other
        /// seven stay strings. A null row yields a model with all defaults.
        /// </summary>
        public Model.TS_TDSYS_21201002 DataRowToModel(DataRow row)
        {
            Model.TS_TDSYS_21201002 model = new Model.TS_TDSYS_21201002();
            if (row != null)
            {
                // DBNull becomes "" through ToString, so the check skips it and the property keeps
                // its default; every column below follows the same rule.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["XMDM"] != null) && (row["XMDM"].ToString() != ""))
                {
                    model.xmdm = row["XMDM"].ToString();
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.xmmc = row["XMMC"].ToString();
                }
                if ((row["TDBH"] != null) && (row["TDBH"].ToString() != ""))
                {
                    model.tdbh = row["TDBH"].ToString();
                }
                if ((row["DH"] != null) && (row["DH"].ToString() != ""))
                {
                    model.dh = row["DH"].ToString();
                }
                if ((row["TDDJ"] != null) && (row["TDDJ"].ToString() != ""))
                {
                    model.tddj = row["TDDJ"].ToString();
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    // The decimal is rendered as text and parsed back under the current culture,
                    // so a stored 0.50 becomes "0.50" and then 0.50m. Unparseable text throws
                    // FormatException.
                    model.dwse = decimal.Parse(row["DWSE"].ToString());
                }
                if ((row["TDMJ"] != null) && (row["TDMJ"].ToString() != ""))
                {
                    model.tdmj = decimal.Parse(row["TDMJ"].ToString());
                }
                if ((row["SQQ"] != null) && (row["SQQ"].ToString() != ""))
                {
                    model.sqq = row["SQQ"].ToString();
                }
                if ((row["SQZ"] != null) && (row["SQZ"].ToString() != ""))
                {
                    model.sqz = row["SQZ"].ToString();
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["JMSE"].ToString());
                }
                // JZE is read only here and in GetAddSql index 13; TS_TDSYS_21201001 has no such
                // column.
                if ((row["JZE"] != null) && (row["JZE"].ToString() != ""))
                {
                    model.jze = decimal.Parse(row["JZE"].ToString());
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
            builder.Append("select BXH,LC,XMDM,XMMC,TDBH,DH,TDDJ,DWSE,TDMJ,SQQ,SQZ,YNSE,JMSE,JZE,YJSE,YBSE ");
            builder.Append(" FROM TS_TDSYS_21201002 ");
            // strWhere is appended verbatim after " where ". Blank text returns all rows, and null
            // throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert command, as SQL text paired with its SqlParameter array boxed as
        /// object, for DeleteAddTran to queue.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDSYS_21201002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDSYS_21201002(");
            builder.Append("BXH,LC,XMDM,XMMC,TDBH,DH,TDDJ,DWSE,TDMJ,SQQ,SQZ,YNSE,JMSE,JZE,YJSE,YBSE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XMDM,@XMMC,@TDBH,@DH,@TDDJ,@DWSE,@TDMJ,@SQQ,@SQZ,@YNSE,@JMSE,@JZE,@YJSE,@YBSE)");
            // Index 0 is BXH and 1 is LC (Int); 2 to 6 and 9 to 10 are VarChar of size 500; 7, 8
            // and 11 to 15 are Decimal. Each assignment below depends on these positions.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@TDBH", SqlDbType.VarChar, 500), new SqlParameter("@DH", SqlDbType.VarChar, 500), new SqlParameter("@TDDJ", SqlDbType.VarChar, 500), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@TDMJ", SqlDbType.Decimal, 9), new SqlParameter("@SQQ", SqlDbType.VarChar, 500), new SqlParameter("@SQZ", SqlDbType.VarChar, 500), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JZE", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YBSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.xmdm;
            parameters[3].Value = model.xmmc;
            parameters[4].Value = model.tdbh;
            parameters[5].Value = model.dh;
            parameters[6].Value = model.tddj;
            parameters[7].Value = model.dwse;
            parameters[8].Value = model.tdmj;
            parameters[9].Value = model.sqq;
            parameters[10].Value = model.sqz;
            parameters[11].Value = model.ynse;
            parameters[12].Value = model.jmse;
            parameters[13].Value = model.jze;
            parameters[14].Value = model.yjse;
            parameters[15].Value = model.ybse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns true only when DbHelperSQL.ExecuteSql returns a positive number, so a BXH and LC
        /// pair with no matching row gives false.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDSYS_21201002 ");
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
        /// Maps only the first row of the first table if several match, and returns null when none
        /// do.
        /// </summary>
        public Model.TS_TDSYS_21201002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XMDM,XMMC,TDBH,DH,TDDJ,DWSE,TDMJ,SQQ,SQZ,YNSE,JMSE,JZE,YJSE,YBSE from TS_TDSYS_21201002 ");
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
        /// Queues a delete of all rows with BXH equal to inBXH, whatever their LC, then one insert
        /// per item, and passes them together to DbHelperSQL.ExecuteSqlTran. The items' own bxh
        /// values are not compared with inBXH. An empty lst leaves just the delete, and a null lst
        /// or null item throws before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_TDSYS_21201002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDSYS_21201002 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_TDSYS_21201002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
