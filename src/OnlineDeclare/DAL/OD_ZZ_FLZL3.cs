/*
 * Loads and saves OD_ZZ_FLZL3 rows: BXH and LC as integers plus six decimal amounts. GetList
 * returns the rows, and DataRowToModel maps them one at a time by column name. Saving replaces a
 * whole BXH group: DeleteAddTran puts the GetDeleteSql delete before one GetAddSql insert per
 * model and passes the ordered list to DbHelperSQL.ExecuteSqlTran. Delete does the same removal
 * immediately and returns whether any rows were hit.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_FLZL3
    {
        /// <summary>
        /// ExecuteSql's affected count is turned into a bool: 2 removed rows gives true, 0 gives
        /// false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Models are not checked against inBXH. Each insert writes its own model's BXH, so only
        /// models already set to inBXH land in the cleared group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// With strWhere "BXH=5", the final text is the select list, " FROM OD_ZZ_FLZL3 " and "
        /// where BXH=5". With "", the where part is left off.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQFSE,BQSJKCJE,BQYKCJE,MSXSE,QCYE,QMYE ");
            strSql.Append(" FROM OD_ZZ_FLZL3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Missing columns are not tolerated: the DataRow indexer throws if the row's table lacks
        /// any of the eight names. Use rows from GetList or from a table with the same columns.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL3();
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
                if ((row["BQSJKCJE"] != null) && (row["BQSJKCJE"].ToString() != ""))
                {
                    model.BQSJKCJE = decimal.Parse(row["BQSJKCJE"].ToString());
                }
                if ((row["BQYKCJE"] != null) && (row["BQYKCJE"].ToString() != ""))
                {
                    model.BQYKCJE = decimal.Parse(row["BQYKCJE"].ToString());
                }
                if ((row["MSXSE"] != null) && (row["MSXSE"].ToString() != ""))
                {
                    model.MSXSE = decimal.Parse(row["MSXSE"].ToString());
                }
                // NULL cells read as DBNull, whose text is empty, so QCYE keeps its default here
                // instead of reaching decimal.Parse, which would throw on empty text.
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
        /// Returns the delete unexecuted so it can share a batch with the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_FLZL3(");
            strSql.Append("BXH,LC,BQFSE,BQSJKCJE,BQYKCJE,MSXSE,QCYE,QMYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQFSE,@BQSJKCJE,@BQYKCJE,@MSXSE,@QCYE,@QMYE)");
            // Eight parameters, in the same order as the column list, so parameters[6] is @QCYE
            // and parameters[7] is @QMYE. A column added to the insert needs a parameter and an
            // assignment at the same position.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@BQSJKCJE", SqlDbType.Decimal, 9), new SqlParameter("@BQYKCJE", SqlDbType.Decimal, 9), new SqlParameter("@MSXSE", SqlDbType.Decimal, 9), new SqlParameter("@QCYE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQFSE;
            parameters[3].Value = model.BQSJKCJE;
            parameters[4].Value = model.BQYKCJE;
            parameters[5].Value = model.MSXSE;
            parameters[6].Value = model.QCYE;
            parameters[7].Value = model.QMYE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
