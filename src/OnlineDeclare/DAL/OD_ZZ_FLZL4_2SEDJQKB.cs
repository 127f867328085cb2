/*
 * Keeps OD_ZZ_FLZL4_2SEDJQKB rows for one BXH group in step with a list of models. This class has
 * no standalone Delete: rows leave the table here only through DeleteAddTran. That method queues
 * the GetDeleteSql delete, then a GetAddSql insert per model, and calls
 * DbHelperSQL.ExecuteSqlTran. GetList and DataRowToModel read rows back, mapping twelve columns,
 * three of them text (DJXM, HC, JJDJXM).
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_FLZL4_2SEDJQKB
    {
        /// <summary>
        /// For inBXH 7 and two models, the batch is [delete BXH 7, insert model 1, insert model 2].
        /// The inserts use each model's own BXH, so the two models land in group 7 only if they
        /// carry 7.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4_2SEDJQKB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4_2SEDJQKB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // These are the same twelve names that DataRowToModel reads and GetAddSql writes, but
            // the order here is not what ties them: reads go by name, inserts by position.
            strSql.Append("select BXH,LC,BQFSE,BQKDJE,BQSJDJE,BQTJE,BQYDJSE,DJXM,HC,JJDJXM,QCYE,QMYE ");
            strSql.Append(" FROM OD_ZZ_FLZL4_2SEDJQKB ");
            // A blank strWhere returns every row. Any other text is placed after " where " as
            // written, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4_2SEDJQKB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4_2SEDJQKB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4_2SEDJQKB();
            // A null row skips all mapping and returns a model left at its defaults.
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
                if ((row["BQFSE"] != null) && (row["BQFSE"].ToString() != ""))
                {
                    model.BQFSE = decimal.Parse(row["BQFSE"].ToString());
                }
                if ((row["BQKDJE"] != null) && (row["BQKDJE"].ToString() != ""))
                {
                    model.BQKDJE = decimal.Parse(row["BQKDJE"].ToString());
                }
                if ((row["BQSJDJE"] != null) && (row["BQSJDJE"].ToString() != ""))
                {
                    model.BQSJDJE = decimal.Parse(row["BQSJDJE"].ToString());
                }
                if ((row["BQTJE"] != null) && (row["BQTJE"].ToString() != ""))
                {
                    model.BQTJE = decimal.Parse(row["BQTJE"].ToString());
                }
                if ((row["BQYDJSE"] != null) && (row["BQYDJSE"].ToString() != ""))
                {
                    model.BQYDJSE = decimal.Parse(row["BQYDJSE"].ToString());
                }
                // DJXM, HC and JJDJXM are strings, so they are copied with ToString and need no
                // empty check; a NULL cell becomes "".
                if (row["DJXM"] != null)
                {
                    model.DJXM = row["DJXM"].ToString();
                }
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                if (row["JJDJXM"] != null)
                {
                    model.JJDJXM = row["JJDJXM"].ToString();
                }
                // For a numeric column, a NULL (DBNull, text "") leaves the default, and a value
                // like 300 is parsed from "300".
                if ((row["QCYE"] != null) && (row["QCYE"].ToString() != ""))
                {
                    model.QCYE = decimal.Parse(row["QCYE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the group delete as SQL text with its Int parameter, unexecuted, for
        /// DeleteAddTran to put first in its batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL4_2SEDJQKB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4_2SEDJQKB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_FLZL4_2SEDJQKB(");
            strSql.Append("BXH,LC,BQFSE,BQKDJE,BQSJDJE,BQTJE,BQYDJSE,DJXM,HC,JJDJXM,QCYE,QMYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQFSE,@BQKDJE,@BQSJDJE,@BQTJE,@BQYDJSE,@DJXM,@HC,@JJDJXM,@QCYE,@QMYE)");
            // The order must track the column lists. The three VarChar(200) texts sit at indexes 7
            // to 9, between BQYDJSE and QCYE, and the assignments below use those same indexes.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@BQKDJE", SqlDbType.Decimal, 9), new SqlParameter("@BQSJDJE", SqlDbType.Decimal, 9), new SqlParameter("@BQTJE", SqlDbType.Decimal, 9), new SqlParameter("@BQYDJSE", SqlDbType.Decimal, 9), new SqlParameter("@DJXM", SqlDbType.VarChar, 200), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@JJDJXM", SqlDbType.VarChar, 200), new SqlParameter("@QCYE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQFSE;
            parameters[3].Value = model.BQKDJE;
            parameters[4].Value = model.BQSJDJE;
            parameters[5].Value = model.BQTJE;
            parameters[6].Value = model.BQYDJSE;
            parameters[7].Value = model.DJXM;
            parameters[8].Value = model.HC;
            parameters[9].Value = model.JJDJXM;
            parameters[10].Value = model.QCYE;
            parameters[11].Value = model.QMYE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
