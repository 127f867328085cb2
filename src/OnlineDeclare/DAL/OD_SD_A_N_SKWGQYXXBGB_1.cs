/*
 * Reads and writes rows of the OD_SD_A_N_SKWGQYXXBGB_1 table through DbHelperSQL and the Model
 * class of the same name, whose columns are mostly text, with one date and one integer besides BXH
 * and LC. GetModel maps a single row chosen by BXH and LC through DataRowToModel, and GetList
 * returns raw rows. Writes replace a whole BXH group at once: DeleteAddTran sends the GetDeleteSql
 * command followed by one GetAddSql insert per model to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_SKWGQYXXBGB_1
    {
        /// <summary>
        /// Removes every row with this BXH across all LC values, and reports true only when at
        /// least one row was deleted.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_SKWGQYXXBGB_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Maps the first row found for the BXH and LC pair, or returns null when the query finds
        /// none. Any further matching rows are ignored.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BGRNSRSBH,BGRQYMC,CLSJ,FDDBR,JZBWHB,NSNDQ,NSNDZ,SKWGQYGCTJ,SKWGQYNSRSBH,SKWGQYQYMC,ZCDZ,ZHRMBHLXY,ZYYWFW from OD_SD_A_N_SKWGQYXXBGB_1 ");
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
        /// The delete is queued before any insert, so the models in lst become the new content of
        /// the group; reversing the order would delete the freshly inserted rows. Each insert takes
        /// its BXH from its model, not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Appends strWhere verbatim after where and returns the raw DataSet. A blank filter
        /// returns every row, and a null filter throws in Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BGRNSRSBH,BGRQYMC,CLSJ,FDDBR,JZBWHB,NSNDQ,NSNDZ,SKWGQYGCTJ,SKWGQYNSRSBH,SKWGQYQYMC,ZCDZ,ZHRMBHLXY,ZYYWFW ");
            strSql.Append(" FROM OD_SD_A_N_SKWGQYXXBGB_1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_1();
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
                // Text columns such as this one have no empty-string test. A DBNull cell, whose
                // ToString is empty, therefore sets the property to an empty string instead of
                // leaving it as constructed.
                if (row["BGRNSRSBH"] != null)
                {
                    model.BGRNSRSBH = row["BGRNSRSBH"].ToString();
                }
                if (row["BGRQYMC"] != null)
                {
                    model.BGRQYMC = row["BGRQYMC"].ToString();
                }
                // CLSJ is formatted with ToString and parsed back with DateTime.Parse under the
                // current culture. An empty result, as from DBNull, skips the assignment.
                if ((row["CLSJ"] != null) && (row["CLSJ"].ToString() != ""))
                {
                    model.CLSJ = DateTime.Parse(row["CLSJ"].ToString());
                }
                if (row["FDDBR"] != null)
                {
                    model.FDDBR = row["FDDBR"].ToString();
                }
                // JZBWHB, ZHRMBHLXY and ZYYWFW are text columns that do test for empty. For these
                // three, a NULL leaves the model's value as constructed rather than setting an
                // empty string, so changing either rule changes what callers see for missing data.
                if ((row["JZBWHB"] != null) && (row["JZBWHB"].ToString() != ""))
                {
                    model.JZBWHB = row["JZBWHB"].ToString();
                }
                if (row["NSNDQ"] != null)
                {
                    model.NSNDQ = row["NSNDQ"].ToString();
                }
                if (row["NSNDZ"] != null)
                {
                    model.NSNDZ = row["NSNDZ"].ToString();
                }
                // This is the only integer data column besides BXH and LC; non-numeric text makes
                // int.Parse throw FormatException.
                if ((row["SKWGQYGCTJ"] != null) && (row["SKWGQYGCTJ"].ToString() != ""))
                {
                    model.SKWGQYGCTJ = int.Parse(row["SKWGQYGCTJ"].ToString());
                }
                if (row["SKWGQYNSRSBH"] != null)
                {
                    model.SKWGQYNSRSBH = row["SKWGQYNSRSBH"].ToString();
                }
                if (row["SKWGQYQYMC"] != null)
                {
                    model.SKWGQYQYMC = row["SKWGQYQYMC"].ToString();
                }
                if (row["ZCDZ"] != null)
                {
                    model.ZCDZ = row["ZCDZ"].ToString();
                }
                if ((row["ZHRMBHLXY"] != null) && (row["ZHRMBHLXY"].ToString() != ""))
                {
                    model.ZHRMBHLXY = row["ZHRMBHLXY"].ToString();
                }
                if ((row["ZYYWFW"] != null) && (row["ZYYWFW"].ToString() != ""))
                {
                    model.ZYYWFW = row["ZYYWFW"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete, returned as text plus a boxed parameter array so it
        /// can be batched.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_SKWGQYXXBGB_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an unexecuted insert for DeleteAddTran. The fifteen names in the column list, the
        /// placeholders and the parameter array share one order, and values are assigned by index.
        /// Index 4 is CLSJ as DateTime and index 9 is SKWGQYGCTJ as Int, while every other index
        /// after 1 is VarChar.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_SKWGQYXXBGB_1(");
            strSql.Append("BXH,LC,BGRNSRSBH,BGRQYMC,CLSJ,FDDBR,JZBWHB,NSNDQ,NSNDZ,SKWGQYGCTJ,SKWGQYNSRSBH,SKWGQYQYMC,ZCDZ,ZHRMBHLXY,ZYYWFW)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BGRNSRSBH,@BGRQYMC,@CLSJ,@FDDBR,@JZBWHB,@NSNDQ,@NSNDZ,@SKWGQYGCTJ,@SKWGQYNSRSBH,@SKWGQYQYMC,@ZCDZ,@ZHRMBHLXY,@ZYYWFW)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BGRNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BGRQYMC", SqlDbType.VarChar, 200), new SqlParameter("@CLSJ", SqlDbType.DateTime), new SqlParameter("@FDDBR", SqlDbType.VarChar, 200), new SqlParameter("@JZBWHB", SqlDbType.VarChar, 200), new SqlParameter("@NSNDQ", SqlDbType.VarChar, 200), new SqlParameter("@NSNDZ", SqlDbType.VarChar, 200), new SqlParameter("@SKWGQYGCTJ", SqlDbType.Int, 4), new SqlParameter("@SKWGQYNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@SKWGQYQYMC", SqlDbType.VarChar, 200), new SqlParameter("@ZCDZ", SqlDbType.VarChar, 200), new SqlParameter("@ZHRMBHLXY", SqlDbType.VarChar, 200), new SqlParameter("@ZYYWFW", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BGRNSRSBH;
            parameters[3].Value = model.BGRQYMC;
            parameters[4].Value = model.CLSJ;
            parameters[5].Value = model.FDDBR;
            parameters[6].Value = model.JZBWHB;
            parameters[7].Value = model.NSNDQ;
            parameters[8].Value = model.NSNDZ;
            parameters[9].Value = model.SKWGQYGCTJ;
            parameters[10].Value = model.SKWGQYNSRSBH;
            parameters[11].Value = model.SKWGQYQYMC;
            parameters[12].Value = model.ZCDZ;
            parameters[13].Value = model.ZHRMBHLXY;
            parameters[14].Value = model.ZYYWFW;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
