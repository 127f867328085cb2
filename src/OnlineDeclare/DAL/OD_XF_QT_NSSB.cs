/*
 * Serves the OD_XF_QT_NSSB table, whose rows are keyed by BXH and carry twelve columns mixing
 * text, decimal and int values, ZSPMDM included. Data flows out through GetList into a DataSet and
 * then row by row through DataRowToModel. Data flows in either directly through Delete or as
 * deferred commands. GetDeleteSql and GetAddSql return SQL and parameter pairs that DeleteAddTran
 * puts in a list, delete first, for DbHelperSQL.ExecuteSqlTran, replacing the stored rows of one
 * BXH with the given models.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_QT_NSSB
    {
        /// <summary>
        /// Removes every row of this BXH group. It returns false when the delete affected zero
        /// rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_QT_NSSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Placing the delete first lets a caller resave a full set of rows for inBXH without
        /// duplicating old ones. The inserts keep lst order. Models whose BXH differs from inBXH
        /// are still inserted under their own BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_NSSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_NSSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,PMDM,SL,SYSL,XFPDM,XFPMC,XMMC,XSE,XSSL,YNSE,ZSPMDM ");
            strSql.Append(" FROM OD_XF_QT_NSSB ");
            // A blank filter selects all rows. A filter such as "BXH=3 order by LC" is appended as
            // is after " where ".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Fills only the properties whose cells hold data. Null numeric cells keep model defaults,
        /// and null text cells become "".
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_NSSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_NSSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_NSSB();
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
                // PMDM is read as text here and sent as VarChar in GetAddSql, while ZSPMDM is
                // handled as an int in both places.
                if (row["PMDM"] != null)
                {
                    model.PMDM = row["PMDM"].ToString();
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
                if (row["XFPDM"] != null)
                {
                    model.XFPDM = row["XFPDM"].ToString();
                }
                if (row["XFPMC"] != null)
                {
                    model.XFPMC = row["XFPMC"].ToString();
                }
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["XSSL"] != null) && (row["XSSL"].ToString() != ""))
                {
                    model.XSSL = decimal.Parse(row["XSSL"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.YNSE = decimal.Parse(row["YNSE"].ToString());
                }
                // ZSPMDM goes through int.Parse. A cell of 101 gives 101, but text with a decimal
                // point, such as 101.0, throws FormatException.
                if ((row["ZSPMDM"] != null) && (row["ZSPMDM"].ToString() != ""))
                {
                    model.ZSPMDM = int.Parse(row["ZSPMDM"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete for one BXH without running it. The key is the command text and the
        /// value is the parameter array.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_QT_NSSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_NSSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_QT_NSSB(");
            strSql.Append("BXH,LC,PMDM,SL,SYSL,XFPDM,XFPMC,XMMC,XSE,XSSL,YNSE,ZSPMDM)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@PMDM,@SL,@SYSL,@XFPDM,@XFPMC,@XMMC,@XSE,@XSSL,@YNSE,@ZSPMDM)");
            // The twelve parameters, indexed 0 to 11, line up with the column list: three Int
            // (BXH, LC, ZSPMDM), four VarChar of 200 (PMDM, XFPDM, XFPMC, XMMC) and five Decimal
            // (SL, SYSL, XSE, XSSL, YNSE).
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@PMDM", SqlDbType.VarChar, 200), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@XFPDM", SqlDbType.VarChar, 200), new SqlParameter("@XFPMC", SqlDbType.VarChar, 200), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@XSSL", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@ZSPMDM", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.PMDM;
            parameters[3].Value = model.SL;
            parameters[4].Value = model.SYSL;
            parameters[5].Value = model.XFPDM;
            parameters[6].Value = model.XFPMC;
            parameters[7].Value = model.XMMC;
            parameters[8].Value = model.XSE;
            parameters[9].Value = model.XSSL;
            parameters[10].Value = model.YNSE;
            parameters[11].Value = model.ZSPMDM;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
