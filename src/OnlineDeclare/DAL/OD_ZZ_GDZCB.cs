/*
 * Reads and deletes rows of table OD_ZZ_GDZCB by BXH. GetList returns the columns BXH, LC, JXSE
 * and JXSELJ, and DataRowToModel maps one such row into a model. There are no insert builders and
 * no DeleteAddTran, so rows can only be removed from here.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_GDZCB
    {
        /// <summary>
        /// Returns true only when ExecuteSql reports a count above zero. A BXH with no rows yields
        /// false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_GDZCB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JXSE,JXSELJ ");
            strSql.Append(" FROM OD_ZZ_GDZCB ");
            // strWhere is raw SQL after " where ". Blank text returns all rows, and null throws at
            // Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_GDZCB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_GDZCB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_GDZCB();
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
                // A database null becomes empty text and is skipped, so the amount keeps its
                // default.
                if ((row["JXSE"] != null) && (row["JXSE"].ToString() != ""))
                {
                    model.JXSE = decimal.Parse(row["JXSE"].ToString());
                }
                if ((row["JXSELJ"] != null) && (row["JXSELJ"].ToString() != ""))
                {
                    model.JXSELJ = decimal.Parse(row["JXSELJ"].ToString());
                }
            }
            return model;
        }
    }
}
