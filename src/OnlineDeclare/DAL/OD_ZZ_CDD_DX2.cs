/*
 * Reads and rewrites rows of table OD_ZZ_CDD_DX2. Unlike the other tables, rows carry their own
 * integer XH besides the group key BXH, and only BXH is used for deletion. GetList returns rows
 * that DataRowToModel converts one by one. DeleteAddTran combines GetDeleteSql for the group with
 * a GetAddSql insert per model and hands the ordered list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_DX2
    {
        /// <summary>
        /// The delete is first in the list, so the inserts that follow are kept. XH values are
        /// inserted exactly as the models hold them, and nothing here assigns or checks them. An
        /// empty list just clears the BXH group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Column order here starts with XH and ends with BXH and LC. DataRowToModel reads by
            // name, so the order matters only for callers that read the DataSet by position.
            strSql.Append("select XH,PZZLDM,PZZLMC,JE,JXSE,SKSB,RZ,BZ,BXH,LC ");
            strSql.Append(" FROM OD_ZZ_CDD_DX2 ");
            // A null strWhere throws on Trim. A blank one selects everything.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2();
            if (row != null)
            {
                // DBNull turns into "" and is skipped, so a NULL XH leaves XH as the new model had
                // it.
                if ((row["XH"] != null) && (row["XH"].ToString() != ""))
                {
                    model.XH = int.Parse(row["XH"].ToString());
                }
                // PZZLDM, PZZLMC and BZ are tested only for null, so NULL cells arrive as "".
                if (row["PZZLDM"] != null)
                {
                    model.PZZLDM = row["PZZLDM"].ToString();
                }
                if (row["PZZLMC"] != null)
                {
                    model.PZZLMC = row["PZZLMC"].ToString();
                }
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
                if ((row["JXSE"] != null) && (row["JXSE"].ToString() != ""))
                {
                    model.JXSE = decimal.Parse(row["JXSE"].ToString());
                }
                if ((row["SKSB"] != null) && (row["SKSB"].ToString() != ""))
                {
                    model.SKSB = decimal.Parse(row["SKSB"].ToString());
                }
                if ((row["RZ"] != null) && (row["RZ"].ToString() != ""))
                {
                    model.RZ = decimal.Parse(row["RZ"].ToString());
                }
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Matches on BXH only, so every XH within the group is removed together.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_DX2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_DX2(");
            strSql.Append("XH,PZZLDM,PZZLMC,JE,JXSE,SKSB,RZ,BZ,BXH,LC)");
            strSql.Append(" values (");
            strSql.Append("@XH,@PZZLDM,@PZZLMC,@JE,@JXSE,@SKSB,@RZ,@BZ,@BXH,@LC)");
            // Here BXH and LC sit at positions 8 and 9, after the other columns, matching this
            // table's insert column list. The assignments below must follow these positions.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@XH", SqlDbType.Int, 4), new SqlParameter("@PZZLDM", SqlDbType.VarChar, 200), new SqlParameter("@PZZLMC", SqlDbType.VarChar, 200), new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@JXSE", SqlDbType.Decimal, 9), new SqlParameter("@SKSB", SqlDbType.Decimal, 9), new SqlParameter("@RZ", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.XH;
            parameters[1].Value = model.PZZLDM;
            parameters[2].Value = model.PZZLMC;
            parameters[3].Value = model.JE;
            parameters[4].Value = model.JXSE;
            parameters[5].Value = model.SKSB;
            parameters[6].Value = model.RZ;
            parameters[7].Value = model.BZ;
            parameters[8].Value = model.BXH;
            parameters[9].Value = model.LC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
