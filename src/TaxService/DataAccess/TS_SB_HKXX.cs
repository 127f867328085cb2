/*
 * Stores and reads rows of TS_SB_HKXX through DbHelperSQL. GetList returns a DataSet, and
 * DataRowToModel turns one of its rows into a Model.TS_SB_HKXX. AddTran inserts a list of models
 * by collecting the statements GetAddSql prepares and passing them to ExecuteSqlTran in a single
 * call. No state is kept between calls.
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
    /// 数据访问类:TS_SB_HKXX
    /// </summary>
    public class TS_SB_HKXX
    {
        /// <summary>
        /// Fills the fourteen properties from same-named columns. Any column whose text is empty,
        /// DBNull included, is skipped and keeps the model's default; a null row gives an
        /// all-default model. sjse and ybtse are parsed as decimals under the current culture and
        /// throw FormatException on non-numeric text. The other twelve columns are stored exactly
        /// as ToString renders them. Every column must exist in the row's table, or the indexer
        /// throws.
        /// </summary>
        public Model.TS_SB_HKXX DataRowToModel(DataRow row)
        {
            Model.TS_SB_HKXX model = new Model.TS_SB_HKXX();
            if (row != null)
            {
                if ((row["dzsphm"] != null) && (row["dzsphm"].ToString() != ""))
                {
                    model.dzsphm = row["dzsphm"].ToString();
                }
                if ((row["hkrq"] != null) && (row["hkrq"].ToString() != ""))
                {
                    model.hkrq = row["hkrq"].ToString();
                }
                if ((row["kkfhDm"] != null) && (row["kkfhDm"].ToString() != ""))
                {
                    model.kkfhDm = row["kkfhDm"].ToString();
                }
                if ((row["kkfhmc"] != null) && (row["kkfhmc"].ToString() != ""))
                {
                    model.kkfhmc = row["kkfhmc"].ToString();
                }
                if ((row["sjse"] != null) && (row["sjse"].ToString() != ""))
                {
                    model.sjse = decimal.Parse(row["sjse"].ToString());
                }
                if ((row["skgkDm"] != null) && (row["skgkDm"].ToString() != ""))
                {
                    model.skgkDm = row["skgkDm"].ToString();
                }
                if ((row["skssqq"] != null) && (row["skssqq"].ToString() != ""))
                {
                    model.skssqq = row["skssqq"].ToString();
                }
                if ((row["skssqz"] != null) && (row["skssqz"].ToString() != ""))
                {
                    model.skssqz = row["skssqz"].ToString();
                }
                if ((row["ybtse"] != null) && (row["ybtse"].ToString() != ""))
                {
                    model.ybtse = decimal.Parse(row["ybtse"].ToString());
                }
                if ((row["yzpzmxxh"] != null) && (row["yzpzmxxh"].ToString() != ""))
                {
                    model.yzpzmxxh = row["yzpzmxxh"].ToString();
                }
                if ((row["yzpzxh"] != null) && (row["yzpzxh"].ToString() != ""))
                {
                    model.yzpzxh = row["yzpzxh"].ToString();
                }
                if ((row["zspmDm"] != null) && (row["zspmDm"].ToString() != ""))
                {
                    model.zspmDm = row["zspmDm"].ToString();
                }
                if ((row["zsswjgDm"] != null) && (row["zsswjgDm"].ToString() != ""))
                {
                    model.zsswjgDm = row["zsswjgDm"].ToString();
                }
                if ((row["zsxmDm"] != null) && (row["zsxmDm"].ToString() != ""))
                {
                    model.zsxmDm = row["zsxmDm"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the same fourteen columns DataRowToModel expects. strWhere is appended verbatim
        /// as a full SQL condition. Blank or whitespace-only text returns every row, and null
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select dzsphm,hkrq,kkfhDm,kkfhmc,sjse,skgkDm,skssqq,skssqz,ybtse,yzpzmxxh,yzpzxh,zspmDm,zsswjgDm,zsxmDm ");
            builder.Append(" FROM TS_SB_HKXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SB_HKXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SB_HKXX(");
            builder.Append("dzsphm,hkrq,kkfhDm,kkfhmc,sjse,skgkDm,skssqq,skssqz,ybtse,yzpzmxxh,yzpzxh,zspmDm,zsswjgDm,zsxmDm)");
            builder.Append(" values (");
            builder.Append("@dzsphm,@hkrq,@kkfhDm,@kkfhmc,@sjse,@skgkDm,@skssqq,@skssqz,@ybtse,@yzpzmxxh,@yzpzxh,@zspmDm,@zsswjgDm,@zsxmDm)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@dzsphm", SqlDbType.VarChar, 500), new SqlParameter("@hkrq", SqlDbType.VarChar, 500), new SqlParameter("@kkfhDm", SqlDbType.VarChar, 500), new SqlParameter("@kkfhmc", SqlDbType.VarChar, 500), new SqlParameter("@sjse", SqlDbType.Decimal, 9), new SqlParameter("@skgkDm", SqlDbType.VarChar, 500), new SqlParameter("@skssqq", SqlDbType.VarChar, 500), new SqlParameter("@skssqz", SqlDbType.VarChar, 500), new SqlParameter("@ybtse", SqlDbType.Decimal, 9), new SqlParameter("@yzpzmxxh", SqlDbType.VarChar, 500), new SqlParameter("@yzpzxh", SqlDbType.VarChar, 500), new SqlParameter("@zspmDm", SqlDbType.VarChar, 500), new SqlParameter("@zsswjgDm", SqlDbType.VarChar, 500), new SqlParameter("@zsxmDm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.dzsphm;
            parameters[1].Value = model.hkrq;
            parameters[2].Value = model.kkfhDm;
            parameters[3].Value = model.kkfhmc;
            parameters[4].Value = model.sjse;
            parameters[5].Value = model.skgkDm;
            parameters[6].Value = model.skssqq;
            parameters[7].Value = model.skssqz;
            parameters[8].Value = model.ybtse;
            parameters[9].Value = model.yzpzmxxh;
            parameters[10].Value = model.yzpzxh;
            parameters[11].Value = model.zspmDm;
            parameters[12].Value = model.zsswjgDm;
            parameters[13].Value = model.zsxmDm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Queues one insert per model in list order and submits them in one ExecuteSqlTran call.
        /// No key is generated or read back, so every stored value comes from the models as given.
        /// An empty list passes an empty command list.
        /// </summary>
        public void AddTran(List<Model.TS_SB_HKXX> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            foreach (Model.TS_SB_HKXX item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
