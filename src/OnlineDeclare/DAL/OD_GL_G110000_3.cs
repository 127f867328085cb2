/*
 * Reads and writes rows of table OD_GL_G110000_3: two integer columns, two text columns, and keys
 * BXH and LC. Lookups build parameterised SELECTs, run them with DbHelperSQL.Query, and map the
 * first row with DataRowToModel. Delete runs directly. For a full replace, DeleteAddTran puts the
 * GetDeleteSql pair first, then one GetAddSql pair per model, and hands the list to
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

    public class OD_GL_G110000_3
    {
        /// <summary>
        /// Clears every row for the given BXH. It returns true if ExecuteSql reported more than
        /// zero rows, and false when none matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G110000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_3 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDCZFXYCYFSYXYCG300,CBFTXYBGZZQK400,FJSM300,FJSM400 from OD_GL_G110000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is turned into a model, even if several share this BXH; the order
            // of rows is not fixed by the query. No rows gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// For inBXH 8 and a list of one model, two commands are queued: the delete, then one
        /// insert. Putting the delete after the inserts would wipe inserted rows that have BXH 8.
        /// Each insert writes the BXH held by its model.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_3 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDCZFXYCYFSYXYCG300,CBFTXYBGZZQK400,FJSM300,FJSM400 from OD_GL_G110000_3 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// strWhere is added to the SQL as raw text after " where ". Empty or blank text drops the
        /// WHERE clause entirely, and a null value fails at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDCZFXYCYFSYXYCG300,CBFTXYBGZZQK400,FJSM300,FJSM400 ");
            strSql.Append(" FROM OD_GL_G110000_3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_3();
            // If row is null, no column is read and a default model is returned.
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
                // This column is stored as an integer in the model. DBNull's empty text skips the
                // parse and keeps the default, while non-numeric text makes int.Parse throw.
                if ((row["BNDCZFXYCYFSYXYCG300"] != null) && (row["BNDCZFXYCYFSYXYCG300"].ToString() != ""))
                {
                    model.BNDCZFXYCYFSYXYCG300 = int.Parse(row["BNDCZFXYCYFSYXYCG300"].ToString());
                }
                if ((row["CBFTXYBGZZQK400"] != null) && (row["CBFTXYBGZZQK400"].ToString() != ""))
                {
                    model.CBFTXYBGZZQK400 = int.Parse(row["CBFTXYBGZZQK400"].ToString());
                }
                // Only a null check guards the two text columns; a NULL in the table therefore
                // arrives as "" in the model.
                if (row["FJSM300"] != null)
                {
                    model.FJSM300 = row["FJSM300"].ToString();
                }
                if (row["FJSM400"] != null)
                {
                    model.FJSM400 = row["FJSM400"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the DELETE statement unexecuted, paired with its BXH parameter, so DeleteAddTran
        /// can run it ahead of the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G110000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G110000_3(");
            strSql.Append("BXH,LC,BNDCZFXYCYFSYXYCG300,CBFTXYBGZZQK400,FJSM300,FJSM400)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNDCZFXYCYFSYXYCG300,@CBFTXYBGZZQK400,@FJSM300,@FJSM400)");
            // The two suffixed columns go out as Int with size 4 and the two text columns as
            // VarChar with size 200; values are bound by parameter name.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNDCZFXYCYFSYXYCG300", SqlDbType.Int, 4), new SqlParameter("@CBFTXYBGZZQK400", SqlDbType.Int, 4), new SqlParameter("@FJSM300", SqlDbType.VarChar, 200), new SqlParameter("@FJSM400", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNDCZFXYCYFSYXYCG300;
            parameters[3].Value = model.CBFTXYBGZZQK400;
            parameters[4].Value = model.FJSM300;
            parameters[5].Value = model.FJSM400;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
