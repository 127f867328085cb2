/*
 * Keeps the rows of OD_XF_JJJJ_BQDSDJSEJSB under an integer BXH, with LC as an integer and eight
 * decimal amount columns. Delete removes a key's rows at once through DbHelperSQL.ExecuteSql.
 * DeleteAddTran instead queues GetDeleteSql followed by one GetAddSql per model and passes them to
 * DbHelperSQL.ExecuteSqlTran together. GetList fetches a DataSet with the same ten columns the
 * insert writes, and DataRowToModel maps one row back into a model. No state is shared between
 * calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_JJJJ_BQDSDJSEJSB
    {
        /// <summary>
        /// Returns true when ExecuteSql reports a count above zero. A BXH with no rows gives false
        /// rather than an error, so callers cannot tell "nothing there" from "nothing deleted" by
        /// this result alone.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_JJJJ_BQDSDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The delete for inBXH comes before the inserts, so a second save of the same list does
        /// not double the rows. An empty lst only clears the key. Inserts use each model's BXH, so
        /// a model whose BXH differs from inBXH lands under another key.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQDSDJSEJSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQDSDJSEJSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists the same columns, in the same order, as GetAddSql writes, so a model saved and
            // read back keeps every field.
            strSql.Append("select BXH,LC,HJ,HUANGJ,JJ,LSBJ,PJ220,PJ250,QTJ,SLBJ ");
            strSql.Append(" FROM OD_XF_JJJJ_BQDSDJSEJSB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQDSDJSEJSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQDSDJSEJSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQDSDJSEJSB();
            // When row is null the model keeps all its defaults and nothing throws.
            if (row != null)
            {
                // The empty-string check catches DBNull, since its ToString is empty, so NULL
                // columns never reach int.Parse. A stored LC of 3 reads as "3" and parses to 3.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    // decimal.Parse uses the current culture, as the ToString on the line before
                    // does, so a value such as 1.5 survives the trip through text.
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["HUANGJ"] != null) && (row["HUANGJ"].ToString() != ""))
                {
                    model.HUANGJ = decimal.Parse(row["HUANGJ"].ToString());
                }
                if ((row["JJ"] != null) && (row["JJ"].ToString() != ""))
                {
                    model.JJ = decimal.Parse(row["JJ"].ToString());
                }
                if ((row["LSBJ"] != null) && (row["LSBJ"].ToString() != ""))
                {
                    model.LSBJ = decimal.Parse(row["LSBJ"].ToString());
                }
                if ((row["PJ220"] != null) && (row["PJ220"].ToString() != ""))
                {
                    model.PJ220 = decimal.Parse(row["PJ220"].ToString());
                }
                if ((row["PJ250"] != null) && (row["PJ250"].ToString() != ""))
                {
                    model.PJ250 = decimal.Parse(row["PJ250"].ToString());
                }
                if ((row["QTJ"] != null) && (row["QTJ"].ToString() != ""))
                {
                    model.QTJ = decimal.Parse(row["QTJ"].ToString());
                }
                if ((row["SLBJ"] != null) && (row["SLBJ"].ToString() != ""))
                {
                    model.SLBJ = decimal.Parse(row["SLBJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Runs the same delete text as Delete, but returns it unexecuted so DeleteAddTran can
        /// batch it with the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_JJJJ_BQDSDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQDSDJSEJSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_JJJJ_BQDSDJSEJSB(");
            strSql.Append("BXH,LC,HJ,HUANGJ,JJ,LSBJ,PJ220,PJ250,QTJ,SLBJ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HJ,@HUANGJ,@JJ,@LSBJ,@PJ220,@PJ250,@QTJ,@SLBJ)");
            // Every value column here is Decimal; only BXH and LC are Int. Each Value assignment
            // below must keep the index of its name in this array.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@HUANGJ", SqlDbType.Decimal, 9), new SqlParameter("@JJ", SqlDbType.Decimal, 9), new SqlParameter("@LSBJ", SqlDbType.Decimal, 9), new SqlParameter("@PJ220", SqlDbType.Decimal, 9), new SqlParameter("@PJ250", SqlDbType.Decimal, 9), new SqlParameter("@QTJ", SqlDbType.Decimal, 9), new SqlParameter("@SLBJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HJ;
            parameters[3].Value = model.HUANGJ;
            parameters[4].Value = model.JJ;
            parameters[5].Value = model.LSBJ;
            parameters[6].Value = model.PJ220;
            parameters[7].Value = model.PJ250;
            parameters[8].Value = model.QTJ;
            parameters[9].Value = model.SLBJ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
