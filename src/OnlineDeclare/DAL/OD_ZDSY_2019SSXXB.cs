/*
 * Stores and loads rows of table OD_ZDSY_2019SSXXB, which holds integer BXH and LC, four decimals
 * BQ1, BQ2, LJ1 and LJ2, and text ZBMC. DeleteAddTran is the write path. It sends GetDeleteSql's
 * command for one BXH ahead of one GetAddSql command per model through DbHelperSQL.ExecuteSqlTran.
 * GetList and DataRowToModel form the read path.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZDSY_2019SSXXB
    {
        /// <summary>
        /// Queues the delete first so the list replaces whatever was stored for inBXH. A null lst
        /// fails at the foreach and nothing is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQ1,BQ2,LJ1,LJ2,ZBMC ");
            strSql.Append(" FROM OD_ZDSY_2019SSXXB ");
            // An empty or blank strWhere selects all rows, and any other text becomes the where
            // condition unchanged. A null strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB();
            if (row != null)
            {
                // Numbers come back as cell text and are parsed, so an LC stored as 7 gives "7"
                // and then 7. A database NULL gives empty text and leaves the default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQ1"] != null) && (row["BQ1"].ToString() != ""))
                {
                    model.BQ1 = decimal.Parse(row["BQ1"].ToString());
                }
                if ((row["BQ2"] != null) && (row["BQ2"].ToString() != ""))
                {
                    model.BQ2 = decimal.Parse(row["BQ2"].ToString());
                }
                if ((row["LJ1"] != null) && (row["LJ1"].ToString() != ""))
                {
                    model.LJ1 = decimal.Parse(row["LJ1"].ToString());
                }
                if ((row["LJ2"] != null) && (row["LJ2"].ToString() != ""))
                {
                    model.LJ2 = decimal.Parse(row["LJ2"].ToString());
                }
                // ZBMC is the one text column, and a database NULL becomes an empty string.
                if (row["ZBMC"] != null)
                {
                    model.ZBMC = row["ZBMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Matches every row whose BXH equals inBXH, however many there are.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZDSY_2019SSXXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZDSY_2019SSXXB(");
            strSql.Append("BXH,LC,BQ1,BQ2,LJ1,LJ2,ZBMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQ1,@BQ2,@LJ1,@LJ2,@ZBMC)");
            // Seven parameters in column order, indexes 0 to 6, with ZBMC last as VarChar of size
            // 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQ1", SqlDbType.Decimal, 9), new SqlParameter("@BQ2", SqlDbType.Decimal, 9), new SqlParameter("@LJ1", SqlDbType.Decimal, 9), new SqlParameter("@LJ2", SqlDbType.Decimal, 9), new SqlParameter("@ZBMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQ1;
            parameters[3].Value = model.BQ2;
            parameters[4].Value = model.LJ1;
            parameters[5].Value = model.LJ2;
            parameters[6].Value = model.ZBMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
