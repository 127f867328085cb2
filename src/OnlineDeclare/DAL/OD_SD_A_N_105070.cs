/*
 * Reads table OD_SD_A_N_105070 only. GetList selects nine columns (two ints, one text column
 * SZDWMC and six decimals) under an optional condition, and DataRowToModel converts one row of
 * that result into a Model.OD_SD_A_N_105070. The class has no save methods and no fields.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105070
    {
        /// <summary>
        /// The condition is added word for word after " where ", and a blank one selects every row.
        /// Callers then pass each row of Tables[0] to DataRowToModel.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,SZDWMC,GYZZJE,GYASSGD,GYSSJE,GYNSTZJE,FGYZZJE,NSTZJE ");
            strSql.Append(" FROM OD_SD_A_N_105070 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Numeric cells are read only when present and non-empty, and are parsed from
        /// current-culture text. A malformed value throws, with no partial model returned.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105070 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105070 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105070();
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
                // SZDWMC skips the empty-text test, so a DBNull cell becomes "" instead of staying
                // unset.
                if (row["SZDWMC"] != null)
                {
                    model.SZDWMC = row["SZDWMC"].ToString();
                }
                if ((row["GYZZJE"] != null) && (row["GYZZJE"].ToString() != ""))
                {
                    model.GYZZJE = decimal.Parse(row["GYZZJE"].ToString());
                }
                if ((row["GYASSGD"] != null) && (row["GYASSGD"].ToString() != ""))
                {
                    model.GYASSGD = decimal.Parse(row["GYASSGD"].ToString());
                }
                if ((row["GYSSJE"] != null) && (row["GYSSJE"].ToString() != ""))
                {
                    model.GYSSJE = decimal.Parse(row["GYSSJE"].ToString());
                }
                if ((row["GYNSTZJE"] != null) && (row["GYNSTZJE"].ToString() != ""))
                {
                    model.GYNSTZJE = decimal.Parse(row["GYNSTZJE"].ToString());
                }
                if ((row["FGYZZJE"] != null) && (row["FGYZZJE"].ToString() != ""))
                {
                    model.FGYZZJE = decimal.Parse(row["FGYZZJE"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
            }
            return model;
        }
    }
}
