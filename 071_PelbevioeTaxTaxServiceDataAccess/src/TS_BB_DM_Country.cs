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
        public Model.TS_BB_DM_Country DataRowToModel(DataRow row)
        {
            Model.TS_BB_DM_Country model = new Model.TS_BB_DM_Country();
            if (row != null)
            {
                if ((row["CountryName"] != null) && (row["CountryName"].ToString() != ""))
                {
                    model.CountryName = row["CountryName"].ToString();
                }
                if ((row["CountryCode"] != null) && (row["CountryCode"].ToString() != ""))
                {
                    model.CountryCode = row["CountryCode"].ToString();
                }
                if ((row["CountryShortName"] != null) && (row["CountryShortName"].ToString() != ""))
                {
                    model.CountryShortName = row["CountryShortName"].ToString();
                }
                if ((row["PinyinAbbreviation"] != null) && (row["PinyinAbbreviation"].ToString() != ""))
                {
                    model.PinyinAbbreviation = row["PinyinAbbreviation"].ToString();
                }
                if ((row["PinyinFullName"] != null) && (row["PinyinFullName"].ToString() != ""))
                {
                    model.PinyinFullName = row["PinyinFullName"].ToString();
                }
                if ((row["ordernum"] != null) && (row["ordernum"].ToString() != ""))
                {
                    model.ordernum = int.Parse(row["ordernum"].ToString());
                }
                if ((row["id"] != null) && (row["id"].ToString() != ""))
                {
                    model.id = long.Parse(row["id"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CountryName,CountryCode,CountryShortName,PinyinAbbreviation,PinyinFullName,ordernum,id ");
            builder.Append(" FROM TS_BB_DM_Country ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_DM_Country model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_DM_Country(");
            builder.Append("CountryName,CountryCode,CountryShortName,PinyinAbbreviation,PinyinFullName,ordernum,id)");
            builder.Append(" values (");
            builder.Append("@CountryName,@CountryCode,@CountryShortName,@PinyinAbbreviation,@PinyinFullName,@ordernum,@id)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CountryName", SqlDbType.VarChar, 500), new SqlParameter("@CountryCode", SqlDbType.VarChar, 500), new SqlParameter("@CountryShortName", SqlDbType.VarChar, 500), new SqlParameter("@PinyinAbbreviation", SqlDbType.VarChar, 500), new SqlParameter("@PinyinFullName", SqlDbType.VarChar, 500), new SqlParameter("@ordernum", SqlDbType.Int, 4), new SqlParameter("@id", SqlDbType.BigInt, 8) };
            parameters[0].Value = model.CountryName;
            parameters[1].Value = model.CountryCode;
            parameters[2].Value = model.CountryShortName;
            parameters[3].Value = model.PinyinAbbreviation;
            parameters[4].Value = model.PinyinFullName;
            parameters[5].Value = model.ordernum;
            parameters[6].Value = model.id;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public List<Model.TS_BB_DM_Country> GetModelListAll()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CountryName,CountryCode,CountryShortName,PinyinAbbreviation,PinyinFullName,ordernum,id from TS_BB_DM_Country ");
            DataSet set = DbHelperSQL.Query(builder.ToString());
            List<Model.TS_BB_DM_Country> list = new List<Model.TS_BB_DM_Country>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
        public Model.TS_BB_DM_Country GetModelMC(string MC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CountryName,CountryCode,CountryShortName,PinyinAbbreviation,PinyinFullName,ordernum,id from TS_BB_DM_Country ");
            builder.Append(" where MC=@MC ");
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
