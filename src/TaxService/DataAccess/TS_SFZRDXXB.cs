/*
 * Maps rows of the TS_SFZRDXXB table to Model.TS_SFZRDXXB objects, reads rows with a filter the
 * caller supplies, and replaces all rows stored under one DJXH with a new set. GetList returns a
 * DataSet whose rows can be passed to DataRowToModel. DeleteAddTran uses the private GetAddSql to
 * turn each model into an insert command and queues those after a single delete. No state is kept
 * between calls; each method builds its own SQL text from scratch.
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
    /// 数据访问类:TS_SFZRDXXB
    /// </summary>
    public class TS_SFZRDXXB
    {
        /// <summary>
        /// Copies a DataRow into a new model one column at a time. A null row gives back a model
        /// with every property at its default. Columns are looked up by name, so the row must come
        /// from a table that has all 36 of these columns, such as the result of GetList.
        /// </summary>
        public Model.TS_SFZRDXXB DataRowToModel(DataRow row)
        {
            Model.TS_SFZRDXXB model = new Model.TS_SFZRDXXB();
            if (row != null)
            {
                // A DBNull value becomes "" through ToString, so the empty check skips it and the
                // property keeps its default. The same two-part test guards every column below
                // except ZSZM_DM.
                if ((row["RDPZUUID"] != null) && (row["RDPZUUID"].ToString() != ""))
                {
                    model.RDPZUUID = row["RDPZUUID"].ToString();
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.DJXH = row["DJXH"].ToString();
                }
                if ((row["ZFSBZ"] != null) && (row["ZFSBZ"].ToString() != ""))
                {
                    model.ZFSBZ = row["ZFSBZ"].ToString();
                }
                if ((row["RDZSUUID"] != null) && (row["RDZSUUID"].ToString() != ""))
                {
                    model.RDZSUUID = row["RDZSUUID"].ToString();
                }
                if ((row["ZSXM_DM"] != null) && (row["ZSXM_DM"].ToString() != ""))
                {
                    model.ZSXM_DM = row["ZSXM_DM"].ToString();
                }
                if ((row["ZSXM_MC"] != null) && (row["ZSXM_MC"].ToString() != ""))
                {
                    model.ZSXM_MC = row["ZSXM_MC"].ToString();
                }
                if ((row["ZSPM_DM"] != null) && (row["ZSPM_DM"].ToString() != ""))
                {
                    model.ZSPM_DM = row["ZSPM_DM"].ToString();
                }
                if ((row["ZSPM_MC"] != null) && (row["ZSPM_MC"].ToString() != ""))
                {
                    model.ZSPM_MC = row["ZSPM_MC"].ToString();
                }
                // Unlike the other columns, ZSZM_DM is only checked against null, so a DBNull
                // value is stored as an empty string instead of leaving the property at its
                // default.
                if (row["ZSZM_DM"] != null)
                {
                    model.ZSZM_DM = row["ZSZM_DM"].ToString();
                }
                if ((row["ZSZM_MC"] != null) && (row["ZSZM_MC"].ToString() != ""))
                {
                    model.ZSZM_MC = row["ZSZM_MC"].ToString();
                }
                if ((row["RDYXQQ"] != null) && (row["RDYXQQ"].ToString() != ""))
                {
                    model.RDYXQQ = row["RDYXQQ"].ToString();
                }
                if ((row["RDYXQZ"] != null) && (row["RDYXQZ"].ToString() != ""))
                {
                    model.RDYXQZ = row["RDYXQZ"].ToString();
                }
                if ((row["HY_DM"] != null) && (row["HY_DM"].ToString() != ""))
                {
                    model.HY_DM = row["HY_DM"].ToString();
                }
                if ((row["HY_MC"] != null) && (row["HY_MC"].ToString() != ""))
                {
                    model.HY_MC = row["HY_MC"].ToString();
                }
                if ((row["SBQX_DM"] != null) && (row["SBQX_DM"].ToString() != ""))
                {
                    model.SBQX_DM = row["SBQX_DM"].ToString();
                }
                if ((row["SBQX_MC"] != null) && (row["SBQX_MC"].ToString() != ""))
                {
                    model.SBQX_MC = row["SBQX_MC"].ToString();
                }
                if ((row["NSQX_DM"] != null) && (row["NSQX_DM"].ToString() != ""))
                {
                    model.NSQX_DM = row["NSQX_DM"].ToString();
                }
                // The value is turned into text and parsed back with decimal.Parse, both under the
                // current culture, so a column value of 12.5 comes back as 12.5m. Text that does
                // not parse throws FormatException, and no model is returned.
                if ((row["SLHDWSE"] != null) && (row["SLHDWSE"].ToString() != ""))
                {
                    model.SLHDWSE = decimal.Parse(row["SLHDWSE"].ToString());
                }
                if ((row["YSKM_DM"] != null) && (row["YSKM_DM"].ToString() != ""))
                {
                    model.YSKM_DM = row["YSKM_DM"].ToString();
                }
                // ZSL takes the same text-to-decimal path as SLHDWSE. These two are the only
                // numeric properties filled here; every other column is copied as a string.
                if ((row["ZSL"] != null) && (row["ZSL"].ToString() != ""))
                {
                    model.ZSL = decimal.Parse(row["ZSL"].ToString());
                }
                if ((row["YSFPBL_DM"] != null) && (row["YSFPBL_DM"].ToString() != ""))
                {
                    model.YSFPBL_DM = row["YSFPBL_DM"].ToString();
                }
                if ((row["SKGK_DM"] != null) && (row["SKGK_DM"].ToString() != ""))
                {
                    model.SKGK_DM = row["SKGK_DM"].ToString();
                }
                if ((row["JKQX_DM"] != null) && (row["JKQX_DM"].ToString() != ""))
                {
                    model.JKQX_DM = row["JKQX_DM"].ToString();
                }
                if ((row["JKQX_MC"] != null) && (row["JKQX_MC"].ToString() != ""))
                {
                    model.JKQX_MC = row["JKQX_MC"].ToString();
                }
                if ((row["ZSDLFS_DM"] != null) && (row["ZSDLFS_DM"].ToString() != ""))
                {
                    model.ZSDLFS_DM = row["ZSDLFS_DM"].ToString();
                }
                if ((row["ZGSWSKFJ_DM"] != null) && (row["ZGSWSKFJ_DM"].ToString() != ""))
                {
                    model.ZGSWSKFJ_DM = row["ZGSWSKFJ_DM"].ToString();
                }
                if ((row["LRR_DM"] != null) && (row["LRR_DM"].ToString() != ""))
                {
                    model.LRR_DM = row["LRR_DM"].ToString();
                }
                // LRRQ, like the other string columns, holds the ToString form of the database
                // value, so its format follows the column's type and the current culture.
                if ((row["LRRQ"] != null) && (row["LRRQ"].ToString() != ""))
                {
                    model.LRRQ = row["LRRQ"].ToString();
                }
                if ((row["XGR_DM"] != null) && (row["XGR_DM"].ToString() != ""))
                {
                    model.XGR_DM = row["XGR_DM"].ToString();
                }
                if ((row["XGRQ"] != null) && (row["XGRQ"].ToString() != ""))
                {
                    model.XGRQ = row["XGRQ"].ToString();
                }
                if ((row["SJGSDQ"] != null) && (row["SJGSDQ"].ToString() != ""))
                {
                    model.SJGSDQ = row["SJGSDQ"].ToString();
                }
                if ((row["YXBZ"] != null) && (row["YXBZ"].ToString() != ""))
                {
                    model.YXBZ = row["YXBZ"].ToString();
                }
                if ((row["SJTB_SJ"] != null) && (row["SJTB_SJ"].ToString() != ""))
                {
                    model.SJTB_SJ = row["SJTB_SJ"].ToString();
                }
                if ((row["GFJBJG_DM"] != null) && (row["GFJBJG_DM"].ToString() != ""))
                {
                    model.GFJBJG_DM = row["GFJBJG_DM"].ToString();
                }
                if ((row["ZSXMCXBZ_DM"] != null) && (row["ZSXMCXBZ_DM"].ToString() != ""))
                {
                    model.ZSXMCXBZ_DM = row["ZSXMCXBZ_DM"].ToString();
                }
                if ((row["JFJC_DM"] != null) && (row["JFJC_DM"].ToString() != ""))
                {
                    model.JFJC_DM = row["JFJC_DM"].ToString();
                }
            }
            // Returned even when the row was null, so this method never hands back null.
            return model;
        }

        /// <summary>
        /// Selects every column of TS_SFZRDXXB and applies strWhere only when it contains non-blank
        /// text.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select RDPZUUID,DJXH,ZFSBZ,RDZSUUID,ZSXM_DM,ZSXM_MC,ZSPM_DM,ZSPM_MC,ZSZM_DM,ZSZM_MC,RDYXQQ,RDYXQZ,HY_DM,HY_MC,SBQX_DM,SBQX_MC,NSQX_DM,SLHDWSE,YSKM_DM,ZSL,YSFPBL_DM,SKGK_DM,JKQX_DM,JKQX_MC,ZSDLFS_DM,ZGSWSKFJ_DM,LRR_DM,LRRQ,XGR_DM,XGRQ,SJGSDQ,YXBZ,SJTB_SJ,GFJBJG_DM,ZSXMCXBZ_DM,JFJC_DM ");
            builder.Append(" FROM TS_SFZRDXXB ");
            // strWhere is placed after " where " exactly as given, so it must be a complete SQL
            // condition. For example, "DJXH='1'" produces "... FROM TS_SFZRDXXB  where DJXH='1'".
            // An empty or all-blank string returns all rows, and a null string throws
            // NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The query is sent without parameters, so any value inside strWhere must already be
            // written as an SQL literal.
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert command without running it. The key is the SQL text and the value is
        /// the SqlParameter array boxed as object, which is the pair shape DeleteAddTran collects
        /// for DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SFZRDXXB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SFZRDXXB(");
            builder.Append("RDPZUUID,DJXH,ZFSBZ,RDZSUUID,ZSXM_DM,ZSXM_MC,ZSPM_DM,ZSPM_MC,ZSZM_DM,ZSZM_MC,RDYXQQ,RDYXQZ,HY_DM,HY_MC,SBQX_DM,SBQX_MC,NSQX_DM,SLHDWSE,YSKM_DM,ZSL,YSFPBL_DM,SKGK_DM,JKQX_DM,JKQX_MC,ZSDLFS_DM,ZGSWSKFJ_DM,LRR_DM,LRRQ,XGR_DM,XGRQ,SJGSDQ,YXBZ,SJTB_SJ,GFJBJG_DM,ZSXMCXBZ_DM,JFJC_DM)");
            builder.Append(" values (");
            builder.Append("@RDPZUUID,@DJXH,@ZFSBZ,@RDZSUUID,@ZSXM_DM,@ZSXM_MC,@ZSPM_DM,@ZSPM_MC,@ZSZM_DM,@ZSZM_MC,@RDYXQQ,@RDYXQZ,@HY_DM,@HY_MC,@SBQX_DM,@SBQX_MC,@NSQX_DM,@SLHDWSE,@YSKM_DM,@ZSL,@YSFPBL_DM,@SKGK_DM,@JKQX_DM,@JKQX_MC,@ZSDLFS_DM,@ZGSWSKFJ_DM,@LRR_DM,@LRRQ,@XGR_DM,@XGRQ,@SJGSDQ,@YXBZ,@SJTB_SJ,@GFJBJG_DM,@ZSXMCXBZ_DM,@JFJC_DM)");
            // String columns are VarChar of size 500, and SLHDWSE and ZSL are Decimal. The
            // assignments below address this array by index, so adding or removing a parameter
            // here shifts every later index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@RDPZUUID", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@ZFSBZ", SqlDbType.VarChar, 500), new SqlParameter("@RDZSUUID", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM_MC", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM_MC", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM_MC", SqlDbType.VarChar, 500), new SqlParameter("@RDYXQQ", SqlDbType.VarChar, 500), new SqlParameter("@RDYXQZ", SqlDbType.VarChar, 500), new SqlParameter("@HY_DM", SqlDbType.VarChar, 500), new SqlParameter("@HY_MC", SqlDbType.VarChar, 500), new SqlParameter("@SBQX_DM", SqlDbType.VarChar, 500), new SqlParameter("@SBQX_MC", SqlDbType.VarChar, 500), new SqlParameter("@NSQX_DM", SqlDbType.VarChar, 500), new SqlParameter("@SLHDWSE", SqlDbType.Decimal, 9), new SqlParameter("@YSKM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSL", SqlDbType.Decimal, 9), new SqlParameter("@YSFPBL_DM", SqlDbType.VarChar, 500), new SqlParameter("@SKGK_DM", SqlDbType.VarChar, 500), new SqlParameter("@JKQX_DM", SqlDbType.VarChar, 500), new SqlParameter("@JKQX_MC", SqlDbType.VarChar, 500), new SqlParameter("@ZSDLFS_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWSKFJ_DM", SqlDbType.VarChar, 500), new SqlParameter("@LRR_DM", SqlDbType.VarChar, 500), new SqlParameter("@LRRQ", SqlDbType.VarChar, 500), new SqlParameter("@XGR_DM", SqlDbType.VarChar, 500), new SqlParameter("@XGRQ", SqlDbType.VarChar, 500), new SqlParameter("@SJGSDQ", SqlDbType.VarChar, 500), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500), new SqlParameter("@SJTB_SJ", SqlDbType.VarChar, 500), new SqlParameter("@GFJBJG_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSXMCXBZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@JFJC_DM", SqlDbType.VarChar, 500) };
            // Values are taken from the model as they stand, so a property that DataRowToModel
            // left at its default is written back with that default.
            parameters[0].Value = model.RDPZUUID;
            parameters[1].Value = model.DJXH;
            parameters[2].Value = model.ZFSBZ;
            parameters[3].Value = model.RDZSUUID;
            parameters[4].Value = model.ZSXM_DM;
            parameters[5].Value = model.ZSXM_MC;
            parameters[6].Value = model.ZSPM_DM;
            parameters[7].Value = model.ZSPM_MC;
            parameters[8].Value = model.ZSZM_DM;
            parameters[9].Value = model.ZSZM_MC;
            parameters[10].Value = model.RDYXQQ;
            parameters[11].Value = model.RDYXQZ;
            parameters[12].Value = model.HY_DM;
            parameters[13].Value = model.HY_MC;
            parameters[14].Value = model.SBQX_DM;
            parameters[15].Value = model.SBQX_MC;
            parameters[16].Value = model.NSQX_DM;
            // Index 17 (SLHDWSE) and index 19 (ZSL) receive the decimal values; every other index
            // receives a string property.
            parameters[17].Value = model.SLHDWSE;
            parameters[18].Value = model.YSKM_DM;
            parameters[19].Value = model.ZSL;
            parameters[20].Value = model.YSFPBL_DM;
            parameters[21].Value = model.SKGK_DM;
            parameters[22].Value = model.JKQX_DM;
            parameters[23].Value = model.JKQX_MC;
            parameters[24].Value = model.ZSDLFS_DM;
            parameters[25].Value = model.ZGSWSKFJ_DM;
            parameters[26].Value = model.LRR_DM;
            parameters[27].Value = model.LRRQ;
            parameters[28].Value = model.XGR_DM;
            parameters[29].Value = model.XGRQ;
            parameters[30].Value = model.SJGSDQ;
            parameters[31].Value = model.YXBZ;
            parameters[32].Value = model.SJTB_SJ;
            parameters[33].Value = model.GFJBJG_DM;
            parameters[34].Value = model.ZSXMCXBZ_DM;
            parameters[35].Value = model.JFJC_DM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Replaces the stored rows for one DJXH with the rows in lst. It queues one delete
        /// followed by one insert per item, then hands the whole list to DbHelperSQL.ExecuteSqlTran
        /// in a single call.
        /// </summary>
        public void DeleteAddTran(string DJXH, List<Model.TS_SFZRDXXB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The inner block keeps builder and parameters local to the delete command.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SFZRDXXB ");
                // The delete matches only on DJXH, while each insert uses the DJXH the item
                // carries. An item with a different DJXH is therefore added without removing that
                // DJXH's existing rows.
                builder.Append(" where DJXH=@DJXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500) };
                parameters[0].Value = DJXH;
                // Added first, so the delete comes before every insert in the list.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An empty lst leaves only the delete in the list, which clears every row for that
            // DJXH. A null lst throws in foreach before anything reaches the database.
            foreach (Model.TS_SFZRDXXB item in lst)
            {
                // A null item makes GetAddSql throw while the list is being built, so none of the
                // commands, not even the delete, reaches ExecuteSqlTran.
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
