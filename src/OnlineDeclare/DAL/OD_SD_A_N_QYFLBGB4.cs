/*
 * Maps table OD_SD_A_N_QYFLBGB4 to its model through DbHelperSQL, covering a single-row read, a
 * filtered list, a group delete and a rebuild of a group. Rows are read by BXH plus LC, but
 * deletions act on BXH alone, so one BXH group can hold several LC rows that go together.
 * DeleteAddTran joins GetDeleteSql and GetAddSql into one ordered list, and GetModel hands its
 * first row to DataRowToModel. Twenty-five columns, mostly decimals plus the text fields TBR and
 * BY1 to BY6 and the date TBRQ, are listed in the select texts, the insert text, the parameter
 * array and DataRowToModel, which must stay in step.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_QYFLBGB4
    {
        /// <summary>
        /// Deletes by BXH alone, so every LC row in the group goes; the result is true only when
        /// DbHelperSQL.ExecuteSql reports more than zero rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYFLBGB4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB4 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FLJYDZFZE,GQZFEZJYZFZEDBL,GQZFEGYJZ,GYZFEYJSJC,FGQZFEGYJZ,FGQZFEYJSJC,FGQZFDYDZCZRSDHSS,BFLQYFLZCGYJZ,BFLQYQBZCGYJZ,BFLQYWCGFDMBQXDKSE,FLQYKMBDBFLQYSWMBDKSE,WQRDZCSS,COLUMN1,COLUMN2,TBR,TBRQ,BY1,BY2,BY3,BY4,BY5,BY6,FQQRDSR from OD_SD_A_N_QYFLBGB4 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // With BXH 3 and LC 2 the query returns the matching rows and only the first is
            // mapped; with none, the method returns null instead of an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Gives one list to DbHelperSQL.ExecuteSqlTran: the group delete at index 0, then one
        /// insert per item in list order. When the items carry inBXH, resubmitting a group replaces
        /// its rows instead of adding duplicates next to them. An empty list only deletes, and a
        /// null list throws at the foreach before the call.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB4> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB4 g in lst)
            {
                // Each item keeps its own BXH and LC; the method does not set them to inBXH.
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FLJYDZFZE,GQZFEZJYZFZEDBL,GQZFEGYJZ,GYZFEYJSJC,FGQZFEGYJZ,FGQZFEYJSJC,FGQZFDYDZCZRSDHSS,BFLQYFLZCGYJZ,BFLQYQBZCGYJZ,BFLQYWCGFDMBQXDKSE,FLQYKMBDBFLQYSWMBDKSE,WQRDZCSS,COLUMN1,COLUMN2,TBR,TBRQ,BY1,BY2,BY3,BY4,BY5,BY6,FQQRDSR ");
            strSql.Append(" FROM OD_SD_A_N_QYFLBGB4 ");
            // Any non-blank strWhere is pasted in as SQL text, so it must be a valid condition on
            // these columns; blank text lists every row, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB4 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB4 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB4();
            // A null row returns a default model rather than null. SQL NULL reaches this method as
            // DBNull.Value, whose ToString is empty, so the paired checks skip NULL numbers and
            // dates and leave their defaults in place.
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
                // Each decimal is printed and parsed back under the current culture, so the value
                // survives even where the decimal separator is a comma.
                if ((row["FLJYDZFZE"] != null) && (row["FLJYDZFZE"].ToString() != ""))
                {
                    model.FLJYDZFZE = decimal.Parse(row["FLJYDZFZE"].ToString());
                }
                if ((row["GQZFEZJYZFZEDBL"] != null) && (row["GQZFEZJYZFZEDBL"].ToString() != ""))
                {
                    model.GQZFEZJYZFZEDBL = decimal.Parse(row["GQZFEZJYZFZEDBL"].ToString());
                }
                if ((row["GQZFEGYJZ"] != null) && (row["GQZFEGYJZ"].ToString() != ""))
                {
                    model.GQZFEGYJZ = decimal.Parse(row["GQZFEGYJZ"].ToString());
                }
                if ((row["GYZFEYJSJC"] != null) && (row["GYZFEYJSJC"].ToString() != ""))
                {
                    model.GYZFEYJSJC = decimal.Parse(row["GYZFEYJSJC"].ToString());
                }
                if ((row["FGQZFEGYJZ"] != null) && (row["FGQZFEGYJZ"].ToString() != ""))
                {
                    model.FGQZFEGYJZ = decimal.Parse(row["FGQZFEGYJZ"].ToString());
                }
                if ((row["FGQZFEYJSJC"] != null) && (row["FGQZFEYJSJC"].ToString() != ""))
                {
                    model.FGQZFEYJSJC = decimal.Parse(row["FGQZFEYJSJC"].ToString());
                }
                if ((row["FGQZFDYDZCZRSDHSS"] != null) && (row["FGQZFDYDZCZRSDHSS"].ToString() != ""))
                {
                    model.FGQZFDYDZCZRSDHSS = decimal.Parse(row["FGQZFDYDZCZRSDHSS"].ToString());
                }
                if ((row["BFLQYFLZCGYJZ"] != null) && (row["BFLQYFLZCGYJZ"].ToString() != ""))
                {
                    model.BFLQYFLZCGYJZ = decimal.Parse(row["BFLQYFLZCGYJZ"].ToString());
                }
                if ((row["BFLQYQBZCGYJZ"] != null) && (row["BFLQYQBZCGYJZ"].ToString() != ""))
                {
                    model.BFLQYQBZCGYJZ = decimal.Parse(row["BFLQYQBZCGYJZ"].ToString());
                }
                if ((row["BFLQYWCGFDMBQXDKSE"] != null) && (row["BFLQYWCGFDMBQXDKSE"].ToString() != ""))
                {
                    model.BFLQYWCGFDMBQXDKSE = decimal.Parse(row["BFLQYWCGFDMBQXDKSE"].ToString());
                }
                if ((row["FLQYKMBDBFLQYSWMBDKSE"] != null) && (row["FLQYKMBDBFLQYSWMBDKSE"].ToString() != ""))
                {
                    model.FLQYKMBDBFLQYSWMBDKSE = decimal.Parse(row["FLQYKMBDBFLQYSWMBDKSE"].ToString());
                }
                if ((row["WQRDZCSS"] != null) && (row["WQRDZCSS"].ToString() != ""))
                {
                    model.WQRDZCSS = decimal.Parse(row["WQRDZCSS"].ToString());
                }
                if ((row["COLUMN1"] != null) && (row["COLUMN1"].ToString() != ""))
                {
                    model.COLUMN1 = decimal.Parse(row["COLUMN1"].ToString());
                }
                if ((row["COLUMN2"] != null) && (row["COLUMN2"].ToString() != ""))
                {
                    model.COLUMN2 = decimal.Parse(row["COLUMN2"].ToString());
                }
                // TBR and the BY1 to BY6 fields below are checked only for null, so a SQL NULL in
                // any of them becomes an empty string, not the model default.
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                // The date goes through ToString and DateTime.Parse in the current culture; the
                // default format prints whole seconds, so milliseconds in the stored value are
                // dropped.
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
                }
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
                if (row["BY6"] != null)
                {
                    model.BY6 = row["BY6"].ToString();
                }
                // FQQRDSR, though last in every column list, is a decimal with the same empty
                // check as the other amounts.
                if ((row["FQQRDSR"] != null) && (row["FQQRDSR"].ToString() != ""))
                {
                    model.FQQRDSR = decimal.Parse(row["FQQRDSR"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds but does not run the same delete as Delete, for use as the first entry of
        /// DeleteAddTran's batch; the parameter array is returned typed as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYFLBGB4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns the insert text and a new parameter array per call; SqlClient allows a parameter
        /// in only one command at a time, so separate arrays let DeleteAddTran send many inserts.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB4 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_QYFLBGB4(");
            strSql.Append("BXH,LC,FLJYDZFZE,GQZFEZJYZFZEDBL,GQZFEGYJZ,GYZFEYJSJC,FGQZFEGYJZ,FGQZFEYJSJC,FGQZFDYDZCZRSDHSS,BFLQYFLZCGYJZ,BFLQYQBZCGYJZ,BFLQYWCGFDMBQXDKSE,FLQYKMBDBFLQYSWMBDKSE,WQRDZCSS,COLUMN1,COLUMN2,TBR,TBRQ,BY1,BY2,BY3,BY4,BY5,BY6,FQQRDSR)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FLJYDZFZE,@GQZFEZJYZFZEDBL,@GQZFEGYJZ,@GYZFEYJSJC,@FGQZFEGYJZ,@FGQZFEYJSJC,@FGQZFDYDZCZRSDHSS,@BFLQYFLZCGYJZ,@BFLQYQBZCGYJZ,@BFLQYWCGFDMBQXDKSE,@FLQYKMBDBFLQYSWMBDKSE,@WQRDZCSS,@COLUMN1,@COLUMN2,@TBR,@TBRQ,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@FQQRDSR)");
            // Positions here run 0 to 24 in the same order as the column list, and the Value
            // assignments below address them by that position, so a new column needs the same slot
            // in all three.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FLJYDZFZE", SqlDbType.Decimal, 9), new SqlParameter("@GQZFEZJYZFZEDBL", SqlDbType.Decimal, 9), new SqlParameter("@GQZFEGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@GYZFEYJSJC", SqlDbType.Decimal, 9), new SqlParameter("@FGQZFEGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@FGQZFEYJSJC", SqlDbType.Decimal, 9), new SqlParameter("@FGQZFDYDZCZRSDHSS", SqlDbType.Decimal, 9), new SqlParameter("@BFLQYFLZCGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@BFLQYQBZCGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@BFLQYWCGFDMBQXDKSE", SqlDbType.Decimal, 9), new SqlParameter("@FLQYKMBDBFLQYSWMBDKSE", SqlDbType.Decimal, 9), new SqlParameter("@WQRDZCSS", SqlDbType.Decimal, 9), new SqlParameter("@COLUMN1", SqlDbType.Decimal, 9), new SqlParameter("@COLUMN2", SqlDbType.Decimal, 9), new SqlParameter("@TBR", SqlDbType.VarChar, 200), new SqlParameter("@TBRQ", SqlDbType.DateTime), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@BY6", SqlDbType.VarChar, 200), new SqlParameter("@FQQRDSR", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FLJYDZFZE;
            parameters[3].Value = model.GQZFEZJYZFZEDBL;
            parameters[4].Value = model.GQZFEGYJZ;
            parameters[5].Value = model.GYZFEYJSJC;
            parameters[6].Value = model.FGQZFEGYJZ;
            parameters[7].Value = model.FGQZFEYJSJC;
            parameters[8].Value = model.FGQZFDYDZCZRSDHSS;
            parameters[9].Value = model.BFLQYFLZCGYJZ;
            parameters[10].Value = model.BFLQYQBZCGYJZ;
            parameters[11].Value = model.BFLQYWCGFDMBQXDKSE;
            parameters[12].Value = model.FLQYKMBDBFLQYSWMBDKSE;
            parameters[13].Value = model.WQRDZCSS;
            parameters[14].Value = model.COLUMN1;
            parameters[15].Value = model.COLUMN2;
            // Text values longer than the VarChar size of 200 are cut to it by SqlClient when
            // sent.
            parameters[16].Value = model.TBR;
            // The parameter is SqlDbType.DateTime, whose range is narrower than .NET DateTime, so
            // a value below its lower limit, such as DateTime.MinValue, makes the command fail.
            parameters[17].Value = model.TBRQ;
            parameters[18].Value = model.BY1;
            parameters[19].Value = model.BY2;
            parameters[20].Value = model.BY3;
            parameters[21].Value = model.BY4;
            parameters[22].Value = model.BY5;
            parameters[23].Value = model.BY6;
            parameters[24].Value = model.FQQRDSR;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
