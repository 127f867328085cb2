/*
 * Reads and writes rows of table OD_SDSAN2019_A000000_2 through its model class of the same name.
 * GetDeleteSql and GetAddSql do not run anything: each returns SQL text paired with its
 * SqlParameter array. DeleteAddTran puts one delete and one insert per model into a single list
 * and hands it to DbHelperSQL.ExecuteSqlTran. GetList reads the eight columns, with an optional
 * filter, and DataRowToModel turns a returned row into a model. No state is kept between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2019_A000000_2
    {
        /// <summary>
        /// The delete for inBXH is queued ahead of every insert, so rows added in the same call
        /// cannot be removed by it. Each insert takes BXH from its own model, and nothing checks
        /// that it equals inBXH. With an empty list only the delete is sent, which clears that BXH.
        /// A null list throws in the loop before anything reaches the database.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // Nothing runs before this single call, which receives the commands in the order they
            // were added.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ND1,ND2,RKBH1,RKBH2,RKSJ1,RKSJ2 ");
            strSql.Append(" FROM OD_SDSAN2019_A000000_2 ");
            // A null strWhere throws here. An empty or blank one drops the where clause and
            // returns every row of the table. Any other text is appended as written, so it must be
            // a complete SQL condition.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a model left at its own defaults. A column missing from the row makes
        /// the indexer throw. Database nulls arrive as DBNull, whose ToString is empty: the parsed
        /// fields skip them, while RKBH1 and RKBH2 receive an empty string. Dates go through
        /// current-culture text, so 10:15:30.250 comes back as 10:15:30.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_2();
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
                if ((row["ND1"] != null) && (row["ND1"].ToString() != ""))
                {
                    model.ND1 = DateTime.Parse(row["ND1"].ToString());
                }
                if ((row["ND2"] != null) && (row["ND2"].ToString() != ""))
                {
                    model.ND2 = DateTime.Parse(row["ND2"].ToString());
                }
                if (row["RKBH1"] != null)
                {
                    model.RKBH1 = row["RKBH1"].ToString();
                }
                if (row["RKBH2"] != null)
                {
                    model.RKBH2 = row["RKBH2"].ToString();
                }
                if ((row["RKSJ1"] != null) && (row["RKSJ1"].ToString() != ""))
                {
                    model.RKSJ1 = DateTime.Parse(row["RKSJ1"].ToString());
                }
                if ((row["RKSJ2"] != null) && (row["RKSJ2"].ToString() != ""))
                {
                    model.RKSJ2 = DateTime.Parse(row["RKSJ2"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2019_A000000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2019_A000000_2(");
            strSql.Append("BXH,LC,ND1,ND2,RKBH1,RKBH2,RKSJ1,RKSJ2)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ND1,@ND2,@RKBH1,@RKBH2,@RKSJ1,@RKSJ2)");
            // The array order must match the index assignments below, and each name must match a
            // placeholder in the values list. Adding a column means editing the column list, the
            // placeholders, this array and the assignments together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ND1", SqlDbType.DateTime), new SqlParameter("@ND2", SqlDbType.DateTime), new SqlParameter("@RKBH1", SqlDbType.VarChar, 200), new SqlParameter("@RKBH2", SqlDbType.VarChar, 200), new SqlParameter("@RKSJ1", SqlDbType.DateTime), new SqlParameter("@RKSJ2", SqlDbType.DateTime) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ND1;
            parameters[3].Value = model.ND2;
            parameters[4].Value = model.RKBH1;
            parameters[5].Value = model.RKBH2;
            parameters[6].Value = model.RKSJ1;
            parameters[7].Value = model.RKSJ2;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
