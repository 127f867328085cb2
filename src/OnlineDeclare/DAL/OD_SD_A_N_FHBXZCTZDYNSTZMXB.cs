/*
 * Reads, deletes and rewrites rows of table OD_SD_A_N_FHBXZCTZDYNSTZMXB through DbHelperSQL, keyed
 * by BXH and, within one BXH, by LC. GetModel and GetList select the same 24 columns, and
 * DataRowToModel turns each row into the model, parsing text into int, decimal or DateTime.
 * GetDeleteSql and GetAddSql only build SQL text with its parameters. DeleteAddTran queues one
 * delete for a BXH, then one insert per model, and hands the whole list to ExecuteSqlTran. The
 * class keeps no fields, so its methods can be called in any order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_FHBXZCTZDYNSTZMXB
    {
        /// <summary>
        /// Removes every row under this BXH, whatever its LC. It returns true when ExecuteSql
        /// reports at least one affected row, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_FHBXZCTZDYNSTZMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up one row by the pair BXH and LC. If the query returns several rows, only the
        /// first is mapped; an empty result returns null, which callers must check before use.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_FHBXZCTZDYNSTZMXB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BN,BNSSJE,BNZZJE,FHBXZCZRSDSSJE,FHBXZCZRSRSXND,FQJYQRSSSDE,FQQRSSSDNX,GYJZ,HC,JSJC,JZYHNDDYQRSDSSJE,NSRSBH,QERND,QSANND,QSIND,QYIND,QYMC,TBR,TBRQ,YTZFSFWGLQY,ZGSWJG,ZMJZ from OD_SD_A_N_FHBXZCTZDYNSTZMXB ");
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
        /// Replaces every row under inBXH with the models in lst. The delete is queued first so
        /// that it cannot remove the rows inserted after it. Each insert takes BXH from its own
        /// model, not from inBXH, so the models must already carry the key. For example, inBXH 7
        /// with three models gives four commands: one delete and three inserts. An empty list
        /// queues only the delete; a null list throws at the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_FHBXZCTZDYNSTZMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_FHBXZCTZDYNSTZMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // Nothing reaches the database until every insert has been built; the commands are
            // then passed to ExecuteSqlTran in list order.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns the whole table, or only the rows matching strWhere, which is appended as given
        /// after WHERE. strWhere must not be null because Trim is called on it; empty or blank text
        /// selects every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // This column list must stay equal to GetModel's so that DataRowToModel can map rows
            // from either method.
            strSql.Append("select BXH,LC,BN,BNSSJE,BNZZJE,FHBXZCZRSDSSJE,FHBXZCZRSRSXND,FQJYQRSSSDE,FQQRSSSDNX,GYJZ,HC,JSJC,JZYHNDDYQRSDSSJE,NSRSBH,QERND,QSANND,QSIND,QYIND,QYMC,TBR,TBRQ,YTZFSFWGLQY,ZGSWJG,ZMJZ ");
            strSql.Append(" FROM OD_SD_A_N_FHBXZCTZDYNSTZMXB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds a model from a row that must hold all 24 selected columns, since reading a column
        /// by a name the row lacks throws. A null row returns a model with nothing set. A database
        /// null arrives as DBNull, whose ToString is empty. The numeric and date columns test for
        /// that and skip parsing, so a null BN leaves the model's own initial value, while a stored
        /// 12.50 is parsed back to 12.50m.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_FHBXZCTZDYNSTZMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_FHBXZCTZDYNSTZMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_FHBXZCTZDYNSTZMXB();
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
                if ((row["BN"] != null) && (row["BN"].ToString() != ""))
                {
                    model.BN = decimal.Parse(row["BN"].ToString());
                }
                if ((row["BNSSJE"] != null) && (row["BNSSJE"].ToString() != ""))
                {
                    model.BNSSJE = decimal.Parse(row["BNSSJE"].ToString());
                }
                if ((row["BNZZJE"] != null) && (row["BNZZJE"].ToString() != ""))
                {
                    model.BNZZJE = decimal.Parse(row["BNZZJE"].ToString());
                }
                if ((row["FHBXZCZRSDSSJE"] != null) && (row["FHBXZCZRSDSSJE"].ToString() != ""))
                {
                    model.FHBXZCZRSDSSJE = decimal.Parse(row["FHBXZCZRSDSSJE"].ToString());
                }
                if ((row["FHBXZCZRSRSXND"] != null) && (row["FHBXZCZRSRSXND"].ToString() != ""))
                {
                    // The date is rendered by ToString and read back by DateTime.Parse, both using
                    // the current culture.
                    model.FHBXZCZRSRSXND = DateTime.Parse(row["FHBXZCZRSRSXND"].ToString());
                }
                if ((row["FQJYQRSSSDE"] != null) && (row["FQJYQRSSSDE"].ToString() != ""))
                {
                    model.FQJYQRSSSDE = decimal.Parse(row["FQJYQRSSSDE"].ToString());
                }
                if ((row["FQQRSSSDNX"] != null) && (row["FQQRSSSDNX"].ToString() != ""))
                {
                    model.FQQRSSSDNX = decimal.Parse(row["FQQRSSSDNX"].ToString());
                }
                if ((row["GYJZ"] != null) && (row["GYJZ"].ToString() != ""))
                {
                    model.GYJZ = decimal.Parse(row["GYJZ"].ToString());
                }
                // HC, JZYHNDDYQRSDSSJE, NSRSBH, QYMC, TBR and ZGSWJG are tested only against null,
                // so a database null is stored in the model as an empty string.
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                if ((row["JSJC"] != null) && (row["JSJC"].ToString() != ""))
                {
                    model.JSJC = decimal.Parse(row["JSJC"].ToString());
                }
                if (row["JZYHNDDYQRSDSSJE"] != null)
                {
                    model.JZYHNDDYQRSDSSJE = row["JZYHNDDYQRSDSSJE"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["QERND"] != null) && (row["QERND"].ToString() != ""))
                {
                    model.QERND = decimal.Parse(row["QERND"].ToString());
                }
                if ((row["QSANND"] != null) && (row["QSANND"].ToString() != ""))
                {
                    model.QSANND = decimal.Parse(row["QSANND"].ToString());
                }
                if ((row["QSIND"] != null) && (row["QSIND"].ToString() != ""))
                {
                    model.QSIND = decimal.Parse(row["QSIND"].ToString());
                }
                if ((row["QYIND"] != null) && (row["QYIND"].ToString() != ""))
                {
                    model.QYIND = decimal.Parse(row["QYIND"].ToString());
                }
                if (row["QYMC"] != null)
                {
                    model.QYMC = row["QYMC"].ToString();
                }
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
                }
                // YTZFSFWGLQY also skips empty text, so a null or empty value leaves the model
                // property as it was instead of setting "".
                if ((row["YTZFSFWGLQY"] != null) && (row["YTZFSFWGLQY"].ToString() != ""))
                {
                    model.YTZFSFWGLQY = row["YTZFSFWGLQY"].ToString();
                }
                if (row["ZGSWJG"] != null)
                {
                    model.ZGSWJG = row["ZGSWJG"].ToString();
                }
                if ((row["ZMJZ"] != null) && (row["ZMJZ"].ToString() != ""))
                {
                    model.ZMJZ = decimal.Parse(row["ZMJZ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the delete for all rows under inBXH but does not run it. The result pairs the SQL
        /// text with the SqlParameter array boxed as object, the shape that DeleteAddTran collects
        /// for ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_FHBXZCTZDYNSTZMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, without running it, the insert for one model. The column list and the values
        /// list must name fields in the same order. The assignments below fill the parameter array
        /// by index, from 0 for BXH to 23 for ZMJZ, so adding or moving a column means changing all
        /// of them in step.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_FHBXZCTZDYNSTZMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_FHBXZCTZDYNSTZMXB(");
            strSql.Append("BXH,LC,BN,BNSSJE,BNZZJE,FHBXZCZRSDSSJE,FHBXZCZRSRSXND,FQJYQRSSSDE,FQQRSSSDNX,GYJZ,HC,JSJC,JZYHNDDYQRSDSSJE,NSRSBH,QERND,QSANND,QSIND,QYIND,QYMC,TBR,TBRQ,YTZFSFWGLQY,ZGSWJG,ZMJZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BN,@BNSSJE,@BNZZJE,@FHBXZCZRSDSSJE,@FHBXZCZRSRSXND,@FQJYQRSSSDE,@FQQRSSSDNX,@GYJZ,@HC,@JSJC,@JZYHNDDYQRSDSSJE,@NSRSBH,@QERND,@QSANND,@QSIND,@QYIND,@QYMC,@TBR,@TBRQ,@YTZFSFWGLQY,@ZGSWJG,@ZMJZ)");
            // Keys are typed Int, amounts Decimal, the two dates DateTime and the text fields
            // VarChar with size 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BN", SqlDbType.Decimal, 9), new SqlParameter("@BNSSJE", SqlDbType.Decimal, 9), new SqlParameter("@BNZZJE", SqlDbType.Decimal, 9), new SqlParameter("@FHBXZCZRSDSSJE", SqlDbType.Decimal, 9), new SqlParameter("@FHBXZCZRSRSXND", SqlDbType.DateTime), new SqlParameter("@FQJYQRSSSDE", SqlDbType.Decimal, 9), new SqlParameter("@FQQRSSSDNX", SqlDbType.Decimal, 9), new SqlParameter("@GYJZ", SqlDbType.Decimal, 9), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@JSJC", SqlDbType.Decimal, 9), new SqlParameter("@JZYHNDDYQRSDSSJE", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@QERND", SqlDbType.Decimal, 9), new SqlParameter("@QSANND", SqlDbType.Decimal, 9), new SqlParameter("@QSIND", SqlDbType.Decimal, 9), new SqlParameter("@QYIND", SqlDbType.Decimal, 9), new SqlParameter("@QYMC", SqlDbType.VarChar, 200), new SqlParameter("@TBR", SqlDbType.VarChar, 200), new SqlParameter("@TBRQ", SqlDbType.DateTime), new SqlParameter("@YTZFSFWGLQY", SqlDbType.VarChar, 200), new SqlParameter("@ZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@ZMJZ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BN;
            parameters[3].Value = model.BNSSJE;
            parameters[4].Value = model.BNZZJE;
            parameters[5].Value = model.FHBXZCZRSDSSJE;
            parameters[6].Value = model.FHBXZCZRSRSXND;
            parameters[7].Value = model.FQJYQRSSSDE;
            parameters[8].Value = model.FQQRSSSDNX;
            parameters[9].Value = model.GYJZ;
            parameters[10].Value = model.HC;
            parameters[11].Value = model.JSJC;
            parameters[12].Value = model.JZYHNDDYQRSDSSJE;
            parameters[13].Value = model.NSRSBH;
            parameters[14].Value = model.QERND;
            parameters[15].Value = model.QSANND;
            parameters[16].Value = model.QSIND;
            parameters[17].Value = model.QYIND;
            parameters[18].Value = model.QYMC;
            parameters[19].Value = model.TBR;
            parameters[20].Value = model.TBRQ;
            parameters[21].Value = model.YTZFSFWGLQY;
            parameters[22].Value = model.ZGSWJG;
            parameters[23].Value = model.ZMJZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
