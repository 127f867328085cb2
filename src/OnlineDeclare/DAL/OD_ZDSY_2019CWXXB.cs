/*
 * Reads and rewrites rows of table OD_ZDSY_2019CWXXB, grouped by the integer BXH. GetDeleteSql and
 * GetAddSql only build command pairs, each holding SQL text and a SqlParameter array.
 * DeleteAddTran is the write path: it queues one delete for a BXH, then one insert per model, and
 * hands the whole list to DbHelperSQL.ExecuteSqlTran. GetList is the read path and returns a
 * DataSet whose rows DataRowToModel turns back into models. The class holds no state, so its
 * methods can be called in any order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZDSY_2019CWXXB
    {
        /// <summary>
        /// Replaces the rows for inBXH. The delete is added first so old rows go before the new
        /// ones are inserted. An empty lst leaves only the delete, which clears that BXH. A null
        /// lst throws at the foreach before anything is sent. Each insert uses the model's own BXH,
        /// which this method does not compare with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // Nothing reaches the database until this call, and the commands are passed in the
            // order they were added.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YLJ1,YLJ2,NC1,QM1,NC2,QM2,XH1,XM1,XH2,XM2,BY1,BY2,BY3 ");
            strSql.Append(" FROM OD_ZDSY_2019CWXXB ");
            // An empty or whitespace-only strWhere means no filter. Any other text is appended as
            // it stands after " where ", so it must be a valid SQL condition such as BXH=42. A
            // null strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Starts from a new model and copies only columns that hold a value, so a null row yields
        /// the default model. Each indexer call throws if the DataTable has no column of that name.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB();
            if (row != null)
            {
                // Numeric columns are parsed from text. A database NULL reads as DBNull, whose
                // text is empty, so the property keeps its default. A stored 42 becomes "42" and
                // then 42, while text that is not a number throws FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["YLJ1"] != null) && (row["YLJ1"].ToString() != ""))
                {
                    model.YLJ1 = decimal.Parse(row["YLJ1"].ToString());
                }
                if ((row["YLJ2"] != null) && (row["YLJ2"].ToString() != ""))
                {
                    model.YLJ2 = decimal.Parse(row["YLJ2"].ToString());
                }
                if ((row["NC1"] != null) && (row["NC1"].ToString() != ""))
                {
                    model.NC1 = decimal.Parse(row["NC1"].ToString());
                }
                if ((row["QM1"] != null) && (row["QM1"].ToString() != ""))
                {
                    model.QM1 = decimal.Parse(row["QM1"].ToString());
                }
                if ((row["NC2"] != null) && (row["NC2"].ToString() != ""))
                {
                    model.NC2 = decimal.Parse(row["NC2"].ToString());
                }
                if ((row["QM2"] != null) && (row["QM2"].ToString() != ""))
                {
                    model.QM2 = decimal.Parse(row["QM2"].ToString());
                }
                // Text columns are copied without the empty check, so a database NULL becomes an
                // empty string.
                if (row["XH1"] != null)
                {
                    model.XH1 = row["XH1"].ToString();
                }
                if (row["XM1"] != null)
                {
                    model.XM1 = row["XM1"].ToString();
                }
                if (row["XH2"] != null)
                {
                    model.XH2 = row["XH2"].ToString();
                }
                if (row["XM2"] != null)
                {
                    model.XM2 = row["XM2"].ToString();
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
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZDSY_2019CWXXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZDSY_2019CWXXB(");
            strSql.Append("BXH,LC,YLJ1,YLJ2,NC1,QM1,NC2,QM2,XH1,XM1,XH2,XM2,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YLJ1,@YLJ2,@NC1,@QM1,@NC2,@QM2,@XH1,@XM1,@XH2,@XM2,@BY1,@BY2,@BY3)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YLJ1", SqlDbType.Decimal, 9), new SqlParameter("@YLJ2", SqlDbType.Decimal, 9), new SqlParameter("@NC1", SqlDbType.Decimal, 9), new SqlParameter("@QM1", SqlDbType.Decimal, 9), new SqlParameter("@NC2", SqlDbType.Decimal, 9), new SqlParameter("@QM2", SqlDbType.Decimal, 9), new SqlParameter("@XH1", SqlDbType.VarChar, 200), new SqlParameter("@XM1", SqlDbType.VarChar, 200), new SqlParameter("@XH2", SqlDbType.VarChar, 200), new SqlParameter("@XM2", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YLJ1;
            parameters[3].Value = model.YLJ2;
            parameters[4].Value = model.NC1;
            parameters[5].Value = model.QM1;
            parameters[6].Value = model.NC2;
            parameters[7].Value = model.QM2;
            parameters[8].Value = model.XH1;
            parameters[9].Value = model.XM1;
            parameters[10].Value = model.XH2;
            parameters[11].Value = model.XM2;
            parameters[12].Value = model.BY1;
            parameters[13].Value = model.BY2;
            parameters[14].Value = model.BY3;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
