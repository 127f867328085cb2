/*
 * Gives read-only access to table OD_SD_A_N_105050: GetList runs a select over its eight columns,
 * optionally filtered, and DataRowToModel turns one returned row into a Model.OD_SD_A_N_105050.
 * The two methods are meant to be used together, with the caller reading the DataSet's rows and
 * passing each one to DataRowToModel. The class has no write methods and holds no state.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105050
    {
        /// <summary>
        /// strWhere must be a full SQL condition without the word "where". An empty or all-blank
        /// string means no filter, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,LJJZKCE,NSTZJE,SSGDZKL,SSJE,YQNDKCE,ZZJE ");
            strSql.Append(" FROM OD_SD_A_N_105050 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A column is assigned only when its cell is non-null and its text is non-empty, so a
        /// DBNull cell leaves the property at its constructed value. Each present value goes
        /// through int.Parse or decimal.Parse on its current-culture text.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105050 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105050 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105050();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["LJJZKCE"] != null) && (row["LJJZKCE"].ToString() != ""))
                {
                    model.LJJZKCE = decimal.Parse(row["LJJZKCE"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
                if ((row["SSGDZKL"] != null) && (row["SSGDZKL"].ToString() != ""))
                {
                    model.SSGDZKL = decimal.Parse(row["SSGDZKL"].ToString());
                }
                if ((row["SSJE"] != null) && (row["SSJE"].ToString() != ""))
                {
                    model.SSJE = decimal.Parse(row["SSJE"].ToString());
                }
                if ((row["YQNDKCE"] != null) && (row["YQNDKCE"].ToString() != ""))
                {
                    model.YQNDKCE = decimal.Parse(row["YQNDKCE"].ToString());
                }
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
            }
            return model;
        }
    }
}
