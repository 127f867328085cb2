/*
 * Reads and replaces the rows of table OD_ZZ_Com_Jmmxb that share one BXH, mapped to
 * Model.OD_ZZ_Com_Jmmxb. The columns are decimal amounts, an int JMTYPE and text fields.
 * DeleteAddTran puts GetDeleteSql's delete ahead of one GetAddSql insert per model and passes the
 * list to DbHelperSQL.ExecuteSqlTran. GetList and DataRowToModel read rows back.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Com_Jmmxb
    {
        /// <summary>
        /// The delete is queued before the inserts so that, run in order, the old set for inBXH is
        /// cleared and then the new set is written. An empty lst only deletes, and a null lst
        /// throws in the foreach. Inserted rows carry each model's own BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// When not blank, strWhere is raw SQL appended at the end after " where ". For example,
        /// "BXH=7 order by LC" gives "... where BXH=7 order by LC". A null strWhere throws on Trim,
        /// and blank text returns every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BH,BQFSE,BQSJDJSE,BQYDJSE,JMTYPE,JMXZBH,JMXZDM,JMXZMC,QCYE,QMYE ");
            strSql.Append(" FROM OD_ZZ_Com_Jmmxb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives a default model, and a column missing from the row's table makes the
        /// indexer throw ArgumentException.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb();
            if (row != null)
            {
                // The empty check catches DBNull, whose ToString is "", so a NULL value keeps the
                // default instead of making int.Parse throw.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if (row["BH"] != null)
                {
                    model.BH = row["BH"].ToString();
                }
                if ((row["BQFSE"] != null) && (row["BQFSE"].ToString() != ""))
                {
                    model.BQFSE = decimal.Parse(row["BQFSE"].ToString());
                }
                if ((row["BQSJDJSE"] != null) && (row["BQSJDJSE"].ToString() != ""))
                {
                    model.BQSJDJSE = decimal.Parse(row["BQSJDJSE"].ToString());
                }
                if ((row["BQYDJSE"] != null) && (row["BQYDJSE"].ToString() != ""))
                {
                    model.BQYDJSE = decimal.Parse(row["BQYDJSE"].ToString());
                }
                // Column JMTYPE maps to property JmType, and the JMXZ columns below map to JmxzBH,
                // JmxzDM and JmxzMC. It is the column names, not the property names, that must
                // match GetList's select.
                if ((row["JMTYPE"] != null) && (row["JMTYPE"].ToString() != ""))
                {
                    model.JmType = int.Parse(row["JMTYPE"].ToString());
                }
                if (row["JMXZBH"] != null)
                {
                    model.JmxzBH = row["JMXZBH"].ToString();
                }
                if (row["JMXZDM"] != null)
                {
                    model.JmxzDM = row["JMXZDM"].ToString();
                }
                if (row["JMXZMC"] != null)
                {
                    model.JmxzMC = row["JMXZMC"].ToString();
                }
                if ((row["QCYE"] != null) && (row["QCYE"].ToString() != ""))
                {
                    model.QCYE = decimal.Parse(row["QCYE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The pair's value is a one-element SqlParameter[] typed as object. The delete removes all
        /// rows with BXH equal to inBXH.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Com_Jmmxb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Com_Jmmxb(");
            strSql.Append("BXH,LC,BH,BQFSE,BQSJDJSE,BQYDJSE,JMTYPE,JMXZBH,JMXZDM,JMXZMC,QCYE,QMYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BH,@BQFSE,@BQSJDJSE,@BQYDJSE,@JMTYPE,@JMXZBH,@JMXZDM,@JMXZMC,@QCYE,@QMYE)");
            // BXH, LC and JMTYPE are Int, the amounts are Decimal with size 9, and the text fields
            // are VarChar of size 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BH", SqlDbType.VarChar, 200), new SqlParameter("@BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@BQSJDJSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYDJSE", SqlDbType.Decimal, 9), new SqlParameter("@JMTYPE", SqlDbType.Int, 4), new SqlParameter("@JMXZBH", SqlDbType.VarChar, 200), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200), new SqlParameter("@QCYE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BH;
            parameters[3].Value = model.BQFSE;
            parameters[4].Value = model.BQSJDJSE;
            parameters[5].Value = model.BQYDJSE;
            parameters[6].Value = model.JmType;
            parameters[7].Value = model.JmxzBH;
            parameters[8].Value = model.JmxzDM;
            parameters[9].Value = model.JmxzMC;
            parameters[10].Value = model.QCYE;
            parameters[11].Value = model.QMYE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
