/*
 * Reads and rewrites rows of OD_CW_SY_Zcfzb, which carry the ints BXH and LC and the decimals NCYE
 * and QMYE. GetList runs a select with an optional caller filter, and DataRowToModel maps one
 * result row into a model. DeleteAddTran rewrites the rows of one BXH: it lists the GetDeleteSql
 * command, then one GetAddSql command per model, and passes the list to
 * DbHelperSQL.ExecuteSqlTran. Each builder returns SQL text with its SqlParameter array, and the
 * class holds no fields.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_CW_SY_Zcfzb
    {
        /// <summary>
        /// inBXH controls only the delete. The inserted BXH values come from the models and are
        /// never compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Zcfzb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            // For an empty list, the delete is the only queued command. A null list throws here,
            // and duplicate models yield duplicate insert commands.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Zcfzb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NCYE,QMYE ");
            strSql.Append(" FROM OD_CW_SY_Zcfzb ");
            // The filter is raw SQL, so passing "BXH=4" returns that BXH's rows. Blank text
            // returns the full table, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Zcfzb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Zcfzb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Zcfzb();
            if (row != null)
            {
                // DBNull turns into an empty string, so NULL columns keep the model's defaults. An
                // absent column or text int.Parse cannot read throws.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["NCYE"] != null) && (row["NCYE"].ToString() != ""))
                {
                    model.NCYE = decimal.Parse(row["NCYE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_SY_Zcfzb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Zcfzb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_CW_SY_Zcfzb(");
            strSql.Append("BXH,LC,NCYE,QMYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@NCYE,@QMYE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NCYE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NCYE;
            parameters[3].Value = model.QMYE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
