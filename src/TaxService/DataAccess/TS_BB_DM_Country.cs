/*
 * Maps rows of TS_BB_DM_Country, made of GJMC, GJDM, GJJC, PYJC, PYJM, ORDERNUM and ID, onto its
 * model through DbHelperSQL. The columns PYJC and PYJM feed the model properties
 * PinyinAbbreviation and PinyinFullName, so the column names and property names differ for those
 * two. DataRowToModel and GetAddSql must keep the same column-to-property pairing. Reads either
 * load the whole table or find one row by GJMC.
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
    /// 数据访问类:TS_BB_DM_Country
    /// </summary>
    public class TS_BB_DM_Country
    {
        /// <summary>
        /// DBNull or empty values are skipped and leave the property at its default. ORDERNUM is
        /// parsed as int and ID as long. For example, an ID of "9000000000" is beyond the int range
        /// but fits long. Non-numeric text in either column throws, as does a column missing from
        /// the row.
        /// </summary>
        public Model.TS_BB_DM_Country DataRowToModel(DataRow row)
        {
            Model.TS_BB_DM_Country model = new Model.TS_BB_DM_Country();
            if (row != null)
            {
                if ((row["GJMC"] != null) && (row["GJMC"].ToString() != ""))
                {
                    model.gjmc = row["GJMC"].ToString();
                }
                if ((row["GJDM"] != null) && (row["GJDM"].ToString() != ""))
                {
                    model.gjdm = row["GJDM"].ToString();
                }
                if ((row["GJJC"] != null) && (row["GJJC"].ToString() != ""))
                {
                    model.gjjc = row["GJJC"].ToString();
                }
                if ((row["PYJC"] != null) && (row["PYJC"].ToString() != ""))
                {
                    model.PinyinAbbreviation = row["PYJC"].ToString();
                }
                if ((row["PYJM"] != null) && (row["PYJM"].ToString() != ""))
                {
                    model.PinyinFullName = row["PYJM"].ToString();
                }
                if ((row["ORDERNUM"] != null) && (row["ORDERNUM"].ToString() != ""))
                {
                    model.ordernum = int.Parse(row["ORDERNUM"].ToString());
                }
                if ((row["ID"] != null) && (row["ID"].ToString() != ""))
                {
                    model.id = long.Parse(row["ID"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after " where " as given and must be valid SQL. Blank text returns
        /// all rows, and null throws from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select GJMC,GJDM,GJJC,PYJC,PYJM,ORDERNUM,ID ");
            builder.Append(" FROM TS_BB_DM_Country ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// ORDERNUM is bound as Int(4) and ID as BigInt(8), matching the int and long parsing in
        /// DataRowToModel. Each array index must line up with the column order of the insert text.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_DM_Country model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_DM_Country(");
            builder.Append("GJMC,GJDM,GJJC,PYJC,PYJM,ORDERNUM,ID)");
            builder.Append(" values (");
            builder.Append("@GJMC,@GJDM,@GJJC,@PYJC,@PYJM,@ORDERNUM,@ID)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@GJMC", SqlDbType.VarChar, 500), new SqlParameter("@GJDM", SqlDbType.VarChar, 500), new SqlParameter("@GJJC", SqlDbType.VarChar, 500), new SqlParameter("@PYJC", SqlDbType.VarChar, 500), new SqlParameter("@PYJM", SqlDbType.VarChar, 500), new SqlParameter("@ORDERNUM", SqlDbType.Int, 4), new SqlParameter("@ID", SqlDbType.BigInt, 8) };
            parameters[0].Value = model.gjmc;
            parameters[1].Value = model.gjdm;
            parameters[2].Value = model.gjjc;
            parameters[3].Value = model.PinyinAbbreviation;
            parameters[4].Value = model.PinyinFullName;
            parameters[5].Value = model.ordernum;
            parameters[6].Value = model.id;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Sends no filter and no ORDER BY, so the list holds every row in whatever order the
        /// database returns them. An empty table gives an empty list.
        /// </summary>
        public List<Model.TS_BB_DM_Country> GetModelListAll()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select GJMC,GJDM,GJJC,PYJC,PYJM,ORDERNUM,ID from TS_BB_DM_Country ");
            DataSet set = DbHelperSQL.Query(builder.ToString());
            List<Model.TS_BB_DM_Country> list = new List<Model.TS_BB_DM_Country>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
        /// <summary>
        /// Matches the exact GJMC value, not GJDM, and returns the first matching row or null.
        /// </summary>
        public Model.TS_BB_DM_Country GetModelMC(string MC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select GJMC,GJDM,GJJC,PYJC,PYJM,ORDERNUM,ID from TS_BB_DM_Country ");
            builder.Append(" where GJMC=@MC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@MC", SqlDbType.VarChar, 500) };
            parameters[0].Value = MC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
    }
}
