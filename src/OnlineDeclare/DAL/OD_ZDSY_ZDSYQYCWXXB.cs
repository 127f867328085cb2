/*
 * Reads and rewrites the rows of table OD_ZDSY_ZDSYQYCWXXB, keyed by the int columns BXH and LC,
 * with six decimal columns: NC1, NC2, QM1, QM2, YLJ1 and YLJ2. GetList returns the matching rows
 * as a DataSet, and DataRowToModel converts one row into a model. GetDeleteSql and GetAddSql build
 * SQL texts with parameter arrays. DeleteAddTran queues these, delete first, for a single call to
 * DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZDSY_ZDSYQYCWXXB
    {
        /// <summary>
        /// Replaces the rows whose BXH equals inBXH. inBXH drives only the delete, and each insert
        /// uses its own model's BXH. With an empty lst the call only deletes.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete must stay ahead of the inserts, or it would remove the rows just added
            // under the same BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NC1,NC2,QM1,QM2,YLJ1,YLJ2 ");
            strSql.Append(" FROM OD_ZDSY_ZDSYQYCWXXB ");
            // strWhere must not be null. Blank text returns the whole table, and any other text
            // follows WHERE as written.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB();
            // A null row returns a default model rather than null.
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
                // An empty cell, including DBNull, whose text is empty, leaves the field at the
                // model's default. Otherwise the text is parsed, so 1500.25 becomes 1500.25m under
                // the current culture.
                if ((row["NC1"] != null) && (row["NC1"].ToString() != ""))
                {
                    model.NC1 = decimal.Parse(row["NC1"].ToString());
                }
                if ((row["NC2"] != null) && (row["NC2"].ToString() != ""))
                {
                    model.NC2 = decimal.Parse(row["NC2"].ToString());
                }
                if ((row["QM1"] != null) && (row["QM1"].ToString() != ""))
                {
                    model.QM1 = decimal.Parse(row["QM1"].ToString());
                }
                if ((row["QM2"] != null) && (row["QM2"].ToString() != ""))
                {
                    model.QM2 = decimal.Parse(row["QM2"].ToString());
                }
                if ((row["YLJ1"] != null) && (row["YLJ1"].ToString() != ""))
                {
                    model.YLJ1 = decimal.Parse(row["YLJ1"].ToString());
                }
                if ((row["YLJ2"] != null) && (row["YLJ2"].ToString() != ""))
                {
                    model.YLJ2 = decimal.Parse(row["YLJ2"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZDSY_ZDSYQYCWXXB ");
            strSql.Append(" where BXH=@BXH ");
            // The returned pair holds the SQL text as its key and this array, boxed as object, as
            // its value.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZDSY_ZDSYQYCWXXB(");
            strSql.Append("BXH,LC,NC1,NC2,QM1,QM2,YLJ1,YLJ2)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@NC1,@NC2,@QM1,@QM2,@YLJ1,@YLJ2)");
            // Indexes 0 to 7 below follow this array's order. A new column needs an entry in the
            // column list, a placeholder in the same position, a parameter here and an assignment.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NC1", SqlDbType.Decimal, 9), new SqlParameter("@NC2", SqlDbType.Decimal, 9), new SqlParameter("@QM1", SqlDbType.Decimal, 9), new SqlParameter("@QM2", SqlDbType.Decimal, 9), new SqlParameter("@YLJ1", SqlDbType.Decimal, 9), new SqlParameter("@YLJ2", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NC1;
            parameters[3].Value = model.NC2;
            parameters[4].Value = model.QM1;
            parameters[5].Value = model.QM2;
            parameters[6].Value = model.YLJ1;
            parameters[7].Value = model.YLJ2;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
