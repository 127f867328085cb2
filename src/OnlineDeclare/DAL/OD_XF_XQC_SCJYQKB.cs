/*
 * Handles table OD_XF_XQC_SCJYQKB, which keeps BXH and LC as ints and RL1 to RL7 and ZX as
 * decimals. Delete runs a delete by BXH at once through DbHelperSQL.ExecuteSql. GetDeleteSql and
 * GetAddSql return statements unexecuted, as SQL/parameter pairs. DeleteAddTran queues one delete
 * and one insert per model, in that order, for DbHelperSQL.ExecuteSqlTran. GetList and
 * DataRowToModel read the rows back as models.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_XQC_SCJYQKB
    {
        /// <summary>
        /// Deletes the BXH rows directly. The result is false when the reported count is zero, for
        /// example when that BXH has no rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_XQC_SCJYQKB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// For inBXH 9 and an empty list, only "delete where BXH=9" is queued, so the rows are
        /// cleared and none are added. With items, each insert follows the delete and keeps its
        /// model's BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Selects the ten columns. A blank strWhere means no filter, and any other text becomes
        /// the where clause as given.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,RL1,RL2,RL3,RL4,RL5,RL6,RL7,ZX ");
            strSql.Append(" FROM OD_XF_XQC_SCJYQKB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Each numeric column is set only when its text is non-empty. A DBNull cell keeps the
        /// default, and text that is not a number makes the parse throw.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB();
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
                if ((row["RL1"] != null) && (row["RL1"].ToString() != ""))
                {
                    model.RL1 = decimal.Parse(row["RL1"].ToString());
                }
                if ((row["RL2"] != null) && (row["RL2"].ToString() != ""))
                {
                    model.RL2 = decimal.Parse(row["RL2"].ToString());
                }
                if ((row["RL3"] != null) && (row["RL3"].ToString() != ""))
                {
                    model.RL3 = decimal.Parse(row["RL3"].ToString());
                }
                if ((row["RL4"] != null) && (row["RL4"].ToString() != ""))
                {
                    model.RL4 = decimal.Parse(row["RL4"].ToString());
                }
                if ((row["RL5"] != null) && (row["RL5"].ToString() != ""))
                {
                    model.RL5 = decimal.Parse(row["RL5"].ToString());
                }
                if ((row["RL6"] != null) && (row["RL6"].ToString() != ""))
                {
                    model.RL6 = decimal.Parse(row["RL6"].ToString());
                }
                if ((row["RL7"] != null) && (row["RL7"].ToString() != ""))
                {
                    model.RL7 = decimal.Parse(row["RL7"].ToString());
                }
                if ((row["ZX"] != null) && (row["ZX"].ToString() != ""))
                {
                    model.ZX = decimal.Parse(row["ZX"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete text and its one-element SqlParameter array as a pair, the form
        /// DeleteAddTran collects.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_XQC_SCJYQKB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the insert with ten parameters, filled by index in the same order as the column
        /// and placeholder lists. For example, parameters[9] is ZX, the last column.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_XQC_SCJYQKB(");
            strSql.Append("BXH,LC,RL1,RL2,RL3,RL4,RL5,RL6,RL7,ZX)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@RL1,@RL2,@RL3,@RL4,@RL5,@RL6,@RL7,@ZX)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@RL1", SqlDbType.Decimal, 9), new SqlParameter("@RL2", SqlDbType.Decimal, 9), new SqlParameter("@RL3", SqlDbType.Decimal, 9), new SqlParameter("@RL4", SqlDbType.Decimal, 9), new SqlParameter("@RL5", SqlDbType.Decimal, 9), new SqlParameter("@RL6", SqlDbType.Decimal, 9), new SqlParameter("@RL7", SqlDbType.Decimal, 9), new SqlParameter("@ZX", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.RL1;
            parameters[3].Value = model.RL2;
            parameters[4].Value = model.RL3;
            parameters[5].Value = model.RL4;
            parameters[6].Value = model.RL5;
            parameters[7].Value = model.RL6;
            parameters[8].Value = model.RL7;
            parameters[9].Value = model.ZX;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
