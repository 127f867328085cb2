/*
 * Reads, deletes and replaces rows of table OD_ZZ_FLZL6 by BXH, converting each row to and from
 * the model of the same name. The columns mix text fields with a single decimal amount, JE, plus
 * the integer keys BXH and LC. Delete runs its own statement at once. DeleteAddTran instead
 * collects a delete from GetDeleteSql and one insert per model from GetAddSql, then submits them
 * together through DbHelperSQL.ExecuteSqlTran, with the delete placed first.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_FLZL6
    {
        /// <summary>
        /// Returns true only when ExecuteSql reports a count above zero. A BXH with no matching
        /// rows therefore gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL6 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Queuing the delete first means the new rows are not removed by it. Each insert takes the
        /// BXH from its own model rather than from inBXH. An empty list just clears inBXH, and a
        /// null list throws before anything is executed.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FPDM,FPHM,FWXMMC,JE,KPFDWMC,KPFNSRSBH,PZZLMC ");
            strSql.Append(" FROM OD_ZZ_FLZL6 ");
            // strWhere is appended verbatim after " where ". Whitespace-only text returns every
            // row, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6();
            // A null row returns a model left at its defaults.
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
                // A text column that is DBNull maps to an empty string, because DBNull's ToString
                // is empty and only a null reference is tested here.
                if (row["FPDM"] != null)
                {
                    model.FPDM = row["FPDM"].ToString();
                }
                if (row["FPHM"] != null)
                {
                    model.FPHM = row["FPHM"].ToString();
                }
                if (row["FWXMMC"] != null)
                {
                    model.FWXMMC = row["FWXMMC"].ToString();
                }
                // JE is parsed only when its text is non-empty, so a database null leaves the
                // default. For example, "300.00" becomes 300.00m.
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
                if (row["KPFDWMC"] != null)
                {
                    model.KPFDWMC = row["KPFDWMC"].ToString();
                }
                if (row["KPFNSRSBH"] != null)
                {
                    model.KPFNSRSBH = row["KPFNSRSBH"].ToString();
                }
                if (row["PZZLMC"] != null)
                {
                    model.PZZLMC = row["PZZLMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete unexecuted, pairing the SQL text with its SqlParameter array as an
        /// object so it can join the batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL6 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_FLZL6(");
            strSql.Append("BXH,LC,FPDM,FPHM,FWXMMC,JE,KPFDWMC,KPFNSRSBH,PZZLMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FPDM,@FPHM,@FWXMMC,@JE,@KPFDWMC,@KPFNSRSBH,@PZZLMC)");
            // Nine parameters in the same order as the column list. The index assignments below
            // depend on that order, so adding a column means changing all three lists together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FPDM", SqlDbType.VarChar, 200), new SqlParameter("@FPHM", SqlDbType.VarChar, 200), new SqlParameter("@FWXMMC", SqlDbType.VarChar, 200), new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@KPFDWMC", SqlDbType.VarChar, 200), new SqlParameter("@KPFNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@PZZLMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FPDM;
            parameters[3].Value = model.FPHM;
            parameters[4].Value = model.FWXMMC;
            parameters[5].Value = model.JE;
            parameters[6].Value = model.KPFDWMC;
            parameters[7].Value = model.KPFNSRSBH;
            parameters[8].Value = model.PZZLMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
