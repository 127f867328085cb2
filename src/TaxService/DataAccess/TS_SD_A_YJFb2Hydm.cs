/*
 * Maps the TS_SD_A_YJFb2Hydm table to its model through DbHelperSQL. The table has seven text
 * columns, CODE, C1, C2, C3, MC, LYDM and LYMC, all read and written as strings. GetModel fetches
 * one row by CODE, GetModelList fetches every row, and GetList returns a raw DataSet for a filter
 * the caller writes. Each reader sends rows through DataRowToModel, so a change to the column set
 * must be made there and in each select list together. GetAddSql builds an insert command without
 * running it.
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
    /// 数据访问类:TS_SD_A_YJFb2Hydm
    /// </summary>
    public class TS_SD_A_YJFb2Hydm
    {
        /// <summary>
        /// Fills a new model column by column. A null row returns the empty model, and any DBNull
        /// or empty column is skipped, so its property keeps the model's initial value. Columns are
        /// looked up by name, so a DataRow lacking any of the seven throws.
        /// </summary>
        public Model.TS_SD_A_YJFb2Hydm DataRowToModel(DataRow row)
        {
            Model.TS_SD_A_YJFb2Hydm model = new Model.TS_SD_A_YJFb2Hydm();
            if (row != null)
            {
                if ((row["CODE"] != null) && (row["CODE"].ToString() != ""))
                {
                    model.Code = row["CODE"].ToString();
                }
                if ((row["C1"] != null) && (row["C1"].ToString() != ""))
                {
                    model.C1 = row["C1"].ToString();
                }
                if ((row["C2"] != null) && (row["C2"].ToString() != ""))
                {
                    model.C2 = row["C2"].ToString();
                }
                if ((row["C3"] != null) && (row["C3"].ToString() != ""))
                {
                    model.C3 = row["C3"].ToString();
                }
                if ((row["MC"] != null) && (row["MC"].ToString() != ""))
                {
                    model.MC = row["MC"].ToString();
                }
                if ((row["LYDM"] != null) && (row["LYDM"].ToString() != ""))
                {
                    model.LYDM = row["LYDM"].ToString();
                }
                if ((row["LYMC"] != null) && (row["LYMC"].ToString() != ""))
                {
                    model.LYMC = row["LYMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere follows " where " as written, so "C1='A'" filters on C1. An empty or blank
        /// filter returns all rows, and a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CODE,C1,C2,C3,MC,LYDM,LYMC ");
            builder.Append(" FROM TS_SD_A_YJFb2Hydm ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text paired with its SqlParameter array boxed as object. Every
        /// parameter is VarChar of size 500, and the array order must match the placeholder order.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_A_YJFb2Hydm model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_A_YJFb2Hydm(");
            builder.Append("CODE,C1,C2,C3,MC,LYDM,LYMC)");
            builder.Append(" values (");
            builder.Append("@CODE,@C1,@C2,@C3,@MC,@LYDM,@LYMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CODE", SqlDbType.VarChar, 500), new SqlParameter("@C1", SqlDbType.VarChar, 500), new SqlParameter("@C2", SqlDbType.VarChar, 500), new SqlParameter("@C3", SqlDbType.VarChar, 500), new SqlParameter("@MC", SqlDbType.VarChar, 500), new SqlParameter("@LYDM", SqlDbType.VarChar, 500), new SqlParameter("@LYMC", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.Code;
            parameters[1].Value = model.C1;
            parameters[2].Value = model.C2;
            parameters[3].Value = model.C3;
            parameters[4].Value = model.MC;
            parameters[5].Value = model.LYDM;
            parameters[6].Value = model.LYMC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Looks up by CODE alone. No match returns null, and if CODE repeats only the first row is
        /// mapped.
        /// </summary>
        public Model.TS_SD_A_YJFb2Hydm GetModel(string inCode)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CODE,C1,C2,C3,MC,LYDM,LYMC from TS_SD_A_YJFb2Hydm ");
            builder.Append(" where CODE=@CODE ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CODE", SqlDbType.VarChar, 500) };
            parameters[0].Value = inCode;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Loads the whole table with no filter or ordering and maps each row. An empty table gives
        /// an empty list, not null.
        /// </summary>
        public List<Model.TS_SD_A_YJFb2Hydm> GetModelList()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CODE,C1,C2,C3,MC,LYDM,LYMC from TS_SD_A_YJFb2Hydm ");
            DataSet set = DbHelperSQL.Query(builder.ToString());
            List<Model.TS_SD_A_YJFb2Hydm> list = new List<Model.TS_SD_A_YJFb2Hydm>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
    }
}
