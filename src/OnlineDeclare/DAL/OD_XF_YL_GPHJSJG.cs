/*
 * Reads and rewrites rows of table OD_XF_YL_GPHJSJG, grouped by BXH, which mix integer, decimal
 * and varchar columns. GetList and DataRowToModel turn query results into models. GetDeleteSql and
 * GetAddSql build unexecuted SQL and parameter pairs. DeleteAddTran orders these as one delete
 * followed by one insert per model and passes them to DbHelperSQL.ExecuteSqlTran. This class has
 * no standalone delete method, so removing rows goes through DeleteAddTran with an empty list, or
 * through a GetDeleteSql pair run by the caller.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_YL_GPHJSJG
    {
        /// <summary>
        /// Nothing is sent until the whole list is built. A null lst, or a null element that
        /// GetAddSql dereferences, therefore throws before the delete reaches the database. The
        /// delete uses inBXH, while each insert uses the model's own BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // DataRowToModel reads these columns by name, so dropping one from this list makes it
            // throw.
            strSql.Append("select BXH,LC,BZ,JYPH,XFSJSJG,XL,XSE,YZBZGG ");
            strSql.Append(" FROM OD_XF_YL_GPHJSJG ");
            if (strWhere.Trim() != "")
            {
                // The caller's text is appended unchanged, and only when it is not blank.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG();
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
                // BZ is only null-checked, so a NULL BZ becomes "" rather than staying unset. JYPH
                // and YZBZGG below are left at their defaults when NULL or empty.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["JYPH"] != null) && (row["JYPH"].ToString() != ""))
                {
                    model.JYPH = row["JYPH"].ToString();
                }
                if ((row["XFSJSJG"] != null) && (row["XFSJSJG"].ToString() != ""))
                {
                    // decimal.Parse uses the current culture, so "12.50" gives 12.50m.
                    model.XFSJSJG = decimal.Parse(row["XFSJSJG"].ToString());
                }
                if ((row["XL"] != null) && (row["XL"].ToString() != ""))
                {
                    model.XL = decimal.Parse(row["XL"].ToString());
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["YZBZGG"] != null) && (row["YZBZGG"].ToString() != ""))
                {
                    model.YZBZGG = row["YZBZGG"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_YL_GPHJSJG ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            // Same statement shape as the pairs used in DeleteAddTran. Running it is up to the
            // caller.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_YL_GPHJSJG(");
            strSql.Append("BXH,LC,BZ,JYPH,XFSJSJG,XL,XSE,YZBZGG)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BZ,@JYPH,@XFSJSJG,@XL,@XSE,@YZBZGG)");
            // Strings are sent as VarChar of size 200 and decimals as Decimal of size 9. Indices 0
            // to 7 in the assignments below follow this array's order; for example, @XFSJSJG sits
            // at 4 and @YZBZGG at 7. Any new column must be added to both SQL lists and here at a
            // matching index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@JYPH", SqlDbType.VarChar, 200), new SqlParameter("@XFSJSJG", SqlDbType.Decimal, 9), new SqlParameter("@XL", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@YZBZGG", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BZ;
            parameters[3].Value = model.JYPH;
            parameters[4].Value = model.XFSJSJG;
            parameters[5].Value = model.XL;
            parameters[6].Value = model.XSE;
            parameters[7].Value = model.YZBZGG;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
