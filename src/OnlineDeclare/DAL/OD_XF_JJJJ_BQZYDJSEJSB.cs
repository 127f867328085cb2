/*
 * Handles table OD_XF_JJJJ_BQZYDJSEJSB, whose rows under an integer BXH mix the strings HM and
 * KPRQ with decimal SL, DJ, DESL and the integer BJ. Writes either drop a key's rows through
 * Delete, or go through DeleteAddTran. DeleteAddTran gathers GetDeleteSql and one GetAddSql per
 * model and passes them as one list to DbHelperSQL.ExecuteSqlTran. GetList and DataRowToModel read
 * the same eight columns back into models.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_JJJJ_BQZYDJSEJSB
    {
        /// <summary>
        /// True only when the count from ExecuteSql is above zero, so deleting a BXH with no rows
        /// returns false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_JJJJ_BQZYDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The delete is queued first, then one insert per model in list order. A null lst throws
        /// before anything is sent, and an empty one leaves only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// With a blank strWhere all rows are returned. Otherwise the text follows " where "
        /// exactly as given, and a null value throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HM,KPRQ,SL,DJ,DESL,BJ ");
            strSql.Append(" FROM OD_XF_JJJJ_BQZYDJSEJSB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB();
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
                // HM and KPRQ are only tested against null, not against "", so a database NULL,
                // read as DBNull.Value, sets them to an empty string rather than leaving the
                // default.
                if (row["HM"] != null)
                {
                    model.HM = row["HM"].ToString();
                }
                if (row["KPRQ"] != null)
                {
                    model.KPRQ = row["KPRQ"].ToString();
                }
                // Here the empty-string test makes a NULL decimal column keep the model's default
                // instead of failing in decimal.Parse.
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["DJ"] != null) && (row["DJ"].ToString() != ""))
                {
                    model.DJ = decimal.Parse(row["DJ"].ToString());
                }
                if ((row["DESL"] != null) && (row["DESL"].ToString() != ""))
                {
                    model.DESL = decimal.Parse(row["DESL"].ToString());
                }
                // BJ is read with int.Parse, matching its Int parameter in GetAddSql, so a stored
                // 1 comes back as 1.
                if ((row["BJ"] != null) && (row["BJ"].ToString() != ""))
                {
                    model.BJ = int.Parse(row["BJ"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_JJJJ_BQZYDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_JJJJ_BQZYDJSEJSB(");
            strSql.Append("BXH,LC,HM,KPRQ,SL,DJ,DESL,BJ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HM,@KPRQ,@SL,@DJ,@DESL,@BJ)");
            // KPRQ travels as VarChar text, not as a date type, so its value is stored exactly as
            // the model's string holds it.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HM", SqlDbType.VarChar, 200), new SqlParameter("@KPRQ", SqlDbType.VarChar, 200), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@DJ", SqlDbType.Decimal, 9), new SqlParameter("@DESL", SqlDbType.Decimal, 9), new SqlParameter("@BJ", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HM;
            parameters[3].Value = model.KPRQ;
            parameters[4].Value = model.SL;
            parameters[5].Value = model.DJ;
            parameters[6].Value = model.DESL;
            parameters[7].Value = model.BJ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
