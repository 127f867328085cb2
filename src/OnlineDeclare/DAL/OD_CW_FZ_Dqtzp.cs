/*
 * Reads and rewrites rows of OD_CW_FZ_Dqtzp, where a row holds the ints BXH and LC and the
 * decimals CE, QMSJ and QMZMYE. GetList runs a filtered select, and DataRowToModel maps one result
 * row onto a model. DeleteAddTran replaces the rows for one BXH: it queues the command from
 * GetDeleteSql, then one GetAddSql command per model, and hands the whole list to
 * DbHelperSQL.ExecuteSqlTran. Each command is a pair of SQL text and a SqlParameter array, and the
 * class keeps no fields.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_CW_FZ_Dqtzp
    {
        /// <summary>
        /// inBXH is used only by the delete, while each insert takes the model's own BXH. The two
        /// are not compared, so a model carrying another BXH is written under that value.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            // With an empty lst, the delete is the only command in the list. A null lst throws
            // here before ExecuteSqlTran is called, and duplicate models produce duplicate
            // inserts.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CE,QMSJ,QMZMYE ");
            strSql.Append(" FROM OD_CW_FZ_Dqtzp ");
            // strWhere is added as raw SQL text, so "BXH=5" gives "... FROM OD_CW_FZ_Dqtzp  where
            // BXH=5". Blank text selects every row, and a null strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp model = new Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is empty, so the field keeps
                // its default. A missing column or unparsable text throws instead.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["CE"] != null) && (row["CE"].ToString() != ""))
                {
                    model.CE = decimal.Parse(row["CE"].ToString());
                }
                if ((row["QMSJ"] != null) && (row["QMSJ"].ToString() != ""))
                {
                    model.QMSJ = decimal.Parse(row["QMSJ"].ToString());
                }
                if ((row["QMZMYE"] != null) && (row["QMZMYE"].ToString() != ""))
                {
                    model.QMZMYE = decimal.Parse(row["QMZMYE"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_FZ_Dqtzp ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_CW_FZ_Dqtzp(");
            strSql.Append("BXH,LC,CE,QMSJ,QMZMYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CE,@QMSJ,@QMZMYE)");
            // Values are bound by array index, so this order must match the placeholder list.
            // Adding a column means changing this array, both SQL lists, GetList and
            // DataRowToModel together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CE", SqlDbType.Decimal, 9), new SqlParameter("@QMSJ", SqlDbType.Decimal, 9), new SqlParameter("@QMZMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CE;
            parameters[3].Value = model.QMSJ;
            parameters[4].Value = model.QMZMYE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
