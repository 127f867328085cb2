/*
 * Keeps the rows of table OD_SD_A_N_GQSGBGB1, ten columns keyed by BXH and LC, mostly text plus a
 * TBRQ date. GetModel fetches one row and GetList fetches many, both with the same column list
 * that DataRowToModel expects. GetDeleteSql and GetAddSql return SQL with parameters without
 * running them. DeleteAddTran combines them, one delete and then one insert per model, and runs
 * the batch with ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_GQSGBGB1
    {
        /// <summary>
        /// Removes every LC row under BXH and returns true if ExecuteSql reports any row affected;
        /// no matching rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_GQSGBGB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Needs both keys. Only the first returned row is mapped, and null comes back when nothing
        /// matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BSGQYMC,BSGQYNSSBH,BSGQYSSZGSWJG,GQSGFMC,GQSGFNSSBH,GQSGFSSZGSWJG,TBR,TBRQ from OD_SD_A_N_GQSGBGB1 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Rewrites the rows under inBXH. The delete must come first in the list, or it would also
        /// remove the rows being added. Inserts take BXH from each model, not from inBXH. With two
        /// models the batch is three commands. An empty list leaves the key with no rows, and a
        /// null list throws before any command is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Appends strWhere as given after WHERE. A null strWhere throws at Trim, and blank text
        /// lists the whole table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BSGQYMC,BSGQYNSSBH,BSGQYSSZGSWJG,GQSGFMC,GQSGFNSSBH,GQSGFSSZGSWJG,TBR,TBRQ ");
            strSql.Append(" FROM OD_SD_A_N_GQSGBGB1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The row must contain all ten columns read here, or the lookup by name throws. A null row
        /// yields an empty model. A DBNull value reads as empty text.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB1();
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
                // BSGQYMC, GQSGFMC and TBR test only for null, so a database null becomes "". The
                // NSSBH and SSZGSWJG columns also skip empty text, which leaves the model values
                // untouched.
                if (row["BSGQYMC"] != null)
                {
                    model.BSGQYMC = row["BSGQYMC"].ToString();
                }
                if ((row["BSGQYNSSBH"] != null) && (row["BSGQYNSSBH"].ToString() != ""))
                {
                    model.BSGQYNSSBH = row["BSGQYNSSBH"].ToString();
                }
                if ((row["BSGQYSSZGSWJG"] != null) && (row["BSGQYSSZGSWJG"].ToString() != ""))
                {
                    model.BSGQYSSZGSWJG = row["BSGQYSSZGSWJG"].ToString();
                }
                if (row["GQSGFMC"] != null)
                {
                    model.GQSGFMC = row["GQSGFMC"].ToString();
                }
                if ((row["GQSGFNSSBH"] != null) && (row["GQSGFNSSBH"].ToString() != ""))
                {
                    model.GQSGFNSSBH = row["GQSGFNSSBH"].ToString();
                }
                if ((row["GQSGFSSZGSWJG"] != null) && (row["GQSGFSSZGSWJG"].ToString() != ""))
                {
                    model.GQSGFSSZGSWJG = row["GQSGFSSZGSWJG"].ToString();
                }
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                // TBRQ goes through ToString and DateTime.Parse under the current culture. An
                // empty value is skipped, so a null date keeps the model's initial value.
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns, unexecuted, the delete for every row under inBXH, with the parameter array
        /// boxed as the pair's value.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_GQSGBGB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert. Parameters are assigned by index, 0 for BXH through 9 for TBRQ, in
        /// the order of the column list, so a column change must touch the list, the array and the
        /// assignments together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_GQSGBGB1(");
            strSql.Append("BXH,LC,BSGQYMC,BSGQYNSSBH,BSGQYSSZGSWJG,GQSGFMC,GQSGFNSSBH,GQSGFSSZGSWJG,TBR,TBRQ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BSGQYMC,@BSGQYNSSBH,@BSGQYSSZGSWJG,@GQSGFMC,@GQSGFNSSBH,@GQSGFSSZGSWJG,@TBR,@TBRQ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BSGQYMC", SqlDbType.VarChar, 200), new SqlParameter("@BSGQYNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@BSGQYSSZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@GQSGFMC", SqlDbType.VarChar, 200), new SqlParameter("@GQSGFNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@GQSGFSSZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@TBR", SqlDbType.VarChar, 200), new SqlParameter("@TBRQ", SqlDbType.DateTime) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BSGQYMC;
            parameters[3].Value = model.BSGQYNSSBH;
            parameters[4].Value = model.BSGQYSSZGSWJG;
            parameters[5].Value = model.GQSGFMC;
            parameters[6].Value = model.GQSGFNSSBH;
            parameters[7].Value = model.GQSGFSSZGSWJG;
            parameters[8].Value = model.TBR;
            parameters[9].Value = model.TBRQ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
