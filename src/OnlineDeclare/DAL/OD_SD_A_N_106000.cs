namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_106000
    {
        /// <summary>
        /// Replaces all rows of inBXH with lst. Placing the delete first matters, because the
        /// inserted rows would otherwise be removed by it. If lst is empty, the call only deletes.
        /// If lst is null, the loop throws before ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_106000> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_106000 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNSJ,DNKMB,HBFL,KJZ,ND,NSTZHSD,YQER,YQHJ,YQSAN,YQSI,YQYI ");
            strSql.Append(" FROM OD_SD_A_N_106000 ");
            // A filter of only whitespace adds no where clause. Any other text follows where
            // verbatim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives a default model. Each column is read independently and skipped when its
        /// cell is DBNull.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_106000 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_106000 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_106000();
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
                // BNSJ, HBFL, KJZ and the YQ columns are parsed as int, so text with a decimal
                // point, such as 3.0, makes int.Parse throw.
                if ((row["BNSJ"] != null) && (row["BNSJ"].ToString() != ""))
                {
                    model.BNSJ = int.Parse(row["BNSJ"].ToString());
                }
                if ((row["DNKMB"] != null) && (row["DNKMB"].ToString() != ""))
                {
                    model.DNKMB = decimal.Parse(row["DNKMB"].ToString());
                }
                if ((row["HBFL"] != null) && (row["HBFL"].ToString() != ""))
                {
                    model.HBFL = int.Parse(row["HBFL"].ToString());
                }
                if ((row["KJZ"] != null) && (row["KJZ"].ToString() != ""))
                {
                    model.KJZ = int.Parse(row["KJZ"].ToString());
                }
                // ND is copied as text without the empty check. A DBNull cell therefore becomes an
                // empty string, not null.
                if (row["ND"] != null)
                {
                    model.ND = row["ND"].ToString();
                }
                if ((row["NSTZHSD"] != null) && (row["NSTZHSD"].ToString() != ""))
                {
                    model.NSTZHSD = decimal.Parse(row["NSTZHSD"].ToString());
                }
                if ((row["YQER"] != null) && (row["YQER"].ToString() != ""))
                {
                    model.YQER = int.Parse(row["YQER"].ToString());
                }
                if ((row["YQHJ"] != null) && (row["YQHJ"].ToString() != ""))
                {
                    model.YQHJ = int.Parse(row["YQHJ"].ToString());
                }
                if ((row["YQSAN"] != null) && (row["YQSAN"].ToString() != ""))
                {
                    model.YQSAN = int.Parse(row["YQSAN"].ToString());
                }
                if ((row["YQSI"] != null) && (row["YQSI"].ToString() != ""))
                {
                    model.YQSI = int.Parse(row["YQSI"].ToString());
                }
                if ((row["YQYI"] != null) && (row["YQYI"].ToString() != ""))
                {
                    model.YQYI = int.Parse(row["YQYI"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds a delete of every row with the given BXH and returns it unexecuted with its
        /// parameter array.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_106000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert with thirteen parameters. Their order matches the column list and the
        /// placeholder list, and the index assignments below depend on that order.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_106000 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_106000(");
            strSql.Append("BXH,LC,BNSJ,DNKMB,HBFL,KJZ,ND,NSTZHSD,YQER,YQHJ,YQSAN,YQSI,YQYI)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNSJ,@DNKMB,@HBFL,@KJZ,@ND,@NSTZHSD,@YQER,@YQHJ,@YQSAN,@YQSI,@YQYI)");
            // @ND is the only text parameter, declared VarChar with size 200. The rest are Int or
            // Decimal, matching the types DataRowToModel parses on the way back.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNSJ", SqlDbType.Int, 4), new SqlParameter("@DNKMB", SqlDbType.Decimal, 9), new SqlParameter("@HBFL", SqlDbType.Int, 4), new SqlParameter("@KJZ", SqlDbType.Int, 4), new SqlParameter("@ND", SqlDbType.VarChar, 200), new SqlParameter("@NSTZHSD", SqlDbType.Decimal, 9), new SqlParameter("@YQER", SqlDbType.Int, 4), new SqlParameter("@YQHJ", SqlDbType.Int, 4), new SqlParameter("@YQSAN", SqlDbType.Int, 4), new SqlParameter("@YQSI", SqlDbType.Int, 4), new SqlParameter("@YQYI", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNSJ;
            parameters[3].Value = model.DNKMB;
            parameters[4].Value = model.HBFL;
            parameters[5].Value = model.KJZ;
            parameters[6].Value = model.ND;
            parameters[7].Value = model.NSTZHSD;
            parameters[8].Value = model.YQER;
            parameters[9].Value = model.YQHJ;
            parameters[10].Value = model.YQSAN;
            parameters[11].Value = model.YQSI;
            parameters[12].Value = model.YQYI;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
