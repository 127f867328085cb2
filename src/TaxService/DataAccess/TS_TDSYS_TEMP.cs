/*
 * Reads and rewrites rows of the TS_TDSYS_TEMP table through DbHelperSQL, converting between
 * DataRow and Model.TS_TDSYS_TEMP. GetList and GetModel return either a raw DataSet or a model
 * built by DataRowToModel, which copies only columns that hold a value. Delete removes rows by
 * SYUUID and SSNY. DeleteAddTran builds one delete that clears a whole NSRSBH, then one insert per
 * model from GetAddSql, and hands that ordered list to DbHelperSQL.ExecuteSqlTran. The class keeps
 * no fields, so every call builds its own SQL text and parameters.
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
    /// 数据访问类:TS_TDSYS_TEMP
    /// </summary>
    public class TS_TDSYS_TEMP
    {
        /// <summary>
        /// Fills a new model from one row; a null row gives back a model that still holds its
        /// constructor defaults. Every column named below must exist in the row's table, because
        /// the DataRow indexer throws ArgumentException for an unknown column name. A database NULL
        /// comes back as DBNull, whose ToString is "", so the != "" test skips it and leaves the
        /// model field at its default.
        /// </summary>
        public Model.TS_TDSYS_TEMP DataRowToModel(DataRow row)
        {
            Model.TS_TDSYS_TEMP model = new Model.TS_TDSYS_TEMP();
            if (row != null)
            {
                if ((row["SYUUID"] != null) && (row["SYUUID"].ToString() != ""))
                {
                    model.syuuid = row["SYUUID"].ToString();
                }
                if ((row["JSYJ"] != null) && (row["JSYJ"].ToString() != ""))
                {
                    // Numeric columns are round-tripped through their text form and parsed under
                    // the current culture. For example, a JSYJ holding 12.50 becomes "12.50" and
                    // then 12.50 again.
                    model.jsyj = decimal.Parse(row["JSYJ"].ToString());
                }
                if ((row["TDDJDM"] != null) && (row["TDDJDM"].ToString() != ""))
                {
                    model.tddjDm = row["TDDJDM"].ToString();
                }
                if ((row["SL1"] != null) && (row["SL1"].ToString() != ""))
                {
                    model.sl1 = decimal.Parse(row["SL1"].ToString());
                }
                // Groups 1 to 3 repeat the same four columns, and each suffix is copied only to
                // the field with that suffix. A row that fills only group 1 therefore leaves the
                // group 2 and group 3 fields at their defaults.
                if ((row["SSJMXZDM1"] != null) && (row["SSJMXZDM1"].ToString() != ""))
                {
                    model.ssjmxzdm1 = row["SSJMXZDM1"].ToString();
                }
                if ((row["JMSXMMC1"] != null) && (row["JMSXMMC1"].ToString() != ""))
                {
                    model.jmsxmmc1 = row["JMSXMMC1"].ToString();
                }
                if ((row["JMMJ1"] != null) && (row["JMMJ1"].ToString() != ""))
                {
                    model.jmmj1 = decimal.Parse(row["JMMJ1"].ToString());
                }
                if ((row["YJMSJE1"] != null) && (row["YJMSJE1"].ToString() != ""))
                {
                    model.yjmsje1 = decimal.Parse(row["YJMSJE1"].ToString());
                }
                if ((row["SSJMXZDM2"] != null) && (row["SSJMXZDM2"].ToString() != ""))
                {
                    model.ssjmxzdm2 = row["SSJMXZDM2"].ToString();
                }
                if ((row["JMSXMMC2"] != null) && (row["JMSXMMC2"].ToString() != ""))
                {
                    model.jmsxmmc2 = row["JMSXMMC2"].ToString();
                }
                if ((row["JMMJ2"] != null) && (row["JMMJ2"].ToString() != ""))
                {
                    model.jmmj2 = decimal.Parse(row["JMMJ2"].ToString());
                }
                if ((row["YJMSJE2"] != null) && (row["YJMSJE2"].ToString() != ""))
                {
                    model.yjmsje2 = decimal.Parse(row["YJMSJE2"].ToString());
                }
                if ((row["SSJMXZDM3"] != null) && (row["SSJMXZDM3"].ToString() != ""))
                {
                    model.ssjmxzdm3 = row["SSJMXZDM3"].ToString();
                }
                if ((row["JMSXMMC3"] != null) && (row["JMSXMMC3"].ToString() != ""))
                {
                    model.jmsxmmc3 = row["JMSXMMC3"].ToString();
                }
                if ((row["JMMJ3"] != null) && (row["JMMJ3"].ToString() != ""))
                {
                    model.jmmj3 = decimal.Parse(row["JMMJ3"].ToString());
                }
                if ((row["YJMSJE3"] != null) && (row["YJMSJE3"].ToString() != ""))
                {
                    model.yjmsje3 = decimal.Parse(row["YJMSJE3"].ToString());
                }
                if ((row["SSNY"] != null) && (row["SSNY"].ToString() != ""))
                {
                    model.ssny = row["SSNY"].ToString();
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["YBTSE"] != null) && (row["YBTSE"].ToString() != ""))
                {
                    model.ybtse = decimal.Parse(row["YBTSE"].ToString());
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.nsrsbh = row["NSRSBH"].ToString();
                }
                if ((row["TDBH"] != null) && (row["TDBH"].ToString() != ""))
                {
                    model.tdbh = row["TDBH"].ToString();
                }
                if ((row["DH"] != null) && (row["DH"].ToString() != ""))
                {
                    model.dh = row["DH"].ToString();
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.djxh = row["DJXH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Appends strWhere verbatim after "where", so it must be valid T-SQL over this table's
        /// columns. An empty or blank string returns every row. A null string throws on Trim before
        /// any query is sent.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SYUUID,JSYJ,TDDJDM,SL1,SSJMXZDM1,JMSXMMC1,JMMJ1,YJMSJE1,SSJMXZDM2,JMSXMMC2,JMMJ2,YJMSJE2,SSJMXZDM3,JMSXMMC3,JMMJ3,YJMSJE3,SSNY,YNSE,JMSE,YJSE,YBTSE,NSRSBH,TDBH,DH,DJXH ");
            builder.Append(" FROM TS_TDSYS_TEMP ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds an insert without running it and returns the SQL text as the key and the
        /// SqlParameter array, boxed as object, as the value. DeleteAddTran collects pairs of this
        /// shape for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDSYS_TEMP model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDSYS_TEMP(");
            builder.Append("SYUUID,JSYJ,TDDJDM,SL1,SSJMXZDM1,JMSXMMC1,JMMJ1,YJMSJE1,SSJMXZDM2,JMSXMMC2,JMMJ2,YJMSJE2,SSJMXZDM3,JMSXMMC3,JMMJ3,YJMSJE3,SSNY,YNSE,JMSE,YJSE,YBTSE,NSRSBH,TDBH,DH,DJXH)");
            builder.Append(" values (");
            builder.Append("@SYUUID,@JSYJ,@TDDJDM,@SL1,@SSJMXZDM1,@JMSXMMC1,@JMMJ1,@YJMSJE1,@SSJMXZDM2,@JMSXMMC2,@JMMJ2,@YJMSJE2,@SSJMXZDM3,@JMSXMMC3,@JMMJ3,@YJMSJE3,@SSNY,@YNSE,@JMSE,@YJSE,@YBTSE,@NSRSBH,@TDBH,@DH,@DJXH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SYUUID", SqlDbType.VarChar, 500), new SqlParameter("@JSYJ", SqlDbType.Decimal, 9), new SqlParameter("@TDDJDM", SqlDbType.VarChar, 500), new SqlParameter("@SL1", SqlDbType.Decimal, 9), new SqlParameter("@SSJMXZDM1", SqlDbType.VarChar, 500), new SqlParameter("@JMSXMMC1", SqlDbType.VarChar, 500), new SqlParameter("@JMMJ1", SqlDbType.Decimal, 9), new SqlParameter("@YJMSJE1", SqlDbType.Decimal, 9), new SqlParameter("@SSJMXZDM2", SqlDbType.VarChar, 500), new SqlParameter("@JMSXMMC2", SqlDbType.VarChar, 500), new SqlParameter("@JMMJ2", SqlDbType.Decimal, 9), new SqlParameter("@YJMSJE2", SqlDbType.Decimal, 9), new SqlParameter("@SSJMXZDM3", SqlDbType.VarChar, 500), new SqlParameter("@JMSXMMC3", SqlDbType.VarChar, 500), new SqlParameter("@JMMJ3", SqlDbType.Decimal, 9), new SqlParameter("@YJMSJE3", SqlDbType.Decimal, 9), new SqlParameter("@SSNY", SqlDbType.VarChar, 500), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YBTSE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@TDBH", SqlDbType.VarChar, 500), new SqlParameter("@DH", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500) };
            // Values are assigned by array index, so each index must match the position at which
            // its parameter is declared above. A new column needs an entry in the column list, the
            // placeholder list, the array and one assignment here.
            parameters[0].Value = model.syuuid;
            parameters[1].Value = model.jsyj;
            parameters[2].Value = model.tddjDm;
            parameters[3].Value = model.sl1;
            parameters[4].Value = model.ssjmxzdm1;
            parameters[5].Value = model.jmsxmmc1;
            parameters[6].Value = model.jmmj1;
            parameters[7].Value = model.yjmsje1;
            parameters[8].Value = model.ssjmxzdm2;
            parameters[9].Value = model.jmsxmmc2;
            parameters[10].Value = model.jmmj2;
            parameters[11].Value = model.yjmsje2;
            parameters[12].Value = model.ssjmxzdm3;
            parameters[13].Value = model.jmsxmmc3;
            parameters[14].Value = model.jmmj3;
            parameters[15].Value = model.yjmsje3;
            parameters[16].Value = model.ssny;
            parameters[17].Value = model.ynse;
            parameters[18].Value = model.jmse;
            parameters[19].Value = model.yjse;
            parameters[20].Value = model.ybtse;
            parameters[21].Value = model.nsrsbh;
            parameters[22].Value = model.tdbh;
            parameters[23].Value = model.dh;
            parameters[24].Value = model.djxh;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Matches SYUUID and SSNY but not NSRSBH, so one call can remove rows that belong to
        /// several NSRSBH values. It returns true only when ExecuteSql reports a result greater
        /// than zero.
        /// </summary>
        public bool Delete(string syuuid, string ssny)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDSYS_TEMP ");
            builder.Append(" where SYUUID=@SYUUID and SSNY=@SSNY ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SYUUID", SqlDbType.VarChar, 500), new SqlParameter("@SSNY", SqlDbType.VarChar, 500) };
            parameters[0].Value = syuuid;
            parameters[1].Value = ssny;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up a row by NSRSBH, SYUUID and SSNY together and returns null when nothing
        /// matches.
        /// </summary>
        public Model.TS_TDSYS_TEMP GetModel(string nsrsbh, string syuuid, string ssny)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SYUUID,JSYJ,TDDJDM,SL1,SSJMXZDM1,JMSXMMC1,JMMJ1,YJMSJE1,SSJMXZDM2,JMSXMMC2,JMMJ2,YJMSJE2,SSJMXZDM3,JMSXMMC3,JMMJ3,YJMSJE3,SSNY,YNSE,JMSE,YJSE,YBTSE,NSRSBH,TDBH,DH,DJXH from TS_TDSYS_TEMP ");
            builder.Append(" where NSRSBH=@NSRSBH and SYUUID=@SYUUID and SSNY=@SSNY ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@SYUUID", SqlDbType.VarChar, 500), new SqlParameter("@SSNY", SqlDbType.VarChar, 500) };
            parameters[0].Value = nsrsbh;
            parameters[1].Value = syuuid;
            parameters[2].Value = ssny;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // If several rows match, only the first row of the first table is mapped. The query
            // has no order by, so which row comes first is not fixed.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces every row of one NSRSBH with the given list in a single call to ExecuteSqlTran.
        /// </summary>
        public void DeleteAddTran(string nsrsbh, List<Model.TS_TDSYS_TEMP> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDSYS_TEMP ");
                builder.Append(" where NSRSBH=@NSRSBH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500) };
                parameters[0].Value = nsrsbh;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each item is inserted with its own nsrsbh field, and nothing checks that it equals
            // the argument. An empty list queues only the delete, which clears that NSRSBH. A null
            // list throws here, before ExecuteSqlTran is called, so nothing is executed.
            foreach (Model.TS_TDSYS_TEMP item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
