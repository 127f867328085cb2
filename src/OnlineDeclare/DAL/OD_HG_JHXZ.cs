/*
 * Reads and writes rows of OD_HG_JHXZ, which are keyed by a long ID. Add inserts the five data
 * columns and returns an ID read back by a second query. Update rewrites those columns by ID.
 * GetModel and GetList read rows, and DataRowToModel turns each row into a model object.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_HG_JHXZ
    {
        /// <summary>
        /// ID is left out of the insert, so the table supplies it. The value returned comes from a
        /// separate max(ID) query run after the insert. For example, if 42 is then the largest ID
        /// in the table, Add returns 42.
        /// </summary>
        public long Add(Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_HG_JHXZ(");
            strSql.Append("LX,NSRSBH,QJLSH,SFCX,SSSQ)");
            strSql.Append(" values (");
            strSql.Append("@LX,@NSRSBH,@QJLSH,@SFCX,@SSSQ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@LX", SqlDbType.Int, 4), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@QJLSH", SqlDbType.VarChar, 200), new SqlParameter("@SFCX", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.LX;
            parameters[1].Value = model.NSRSBH;
            parameters[2].Value = model.QJLSH;
            parameters[3].Value = model.SFCX;
            parameters[4].Value = model.SSSQ;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            object obj = DbHelperSQL.GetSingle("select max(ID) from OD_HG_JHXZ");
            // When GetSingle yields null, Add returns 0. Otherwise the value is converted with
            // Convert.ToInt64 to fit the long key.
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt64(obj);
        }

        /// <summary>
        /// Overwrites all five data columns of the row whose ID equals model.ID. It returns true
        /// when ExecuteSql's count is above zero, and false when no row has that ID.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_HG_JHXZ set ");
            strSql.Append("LX=@LX,NSRSBH=@NSRSBH,QJLSH=@QJLSH,SFCX=@SFCX,SSSQ=@SSSQ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@LX", SqlDbType.Int, 4), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@QJLSH", SqlDbType.VarChar, 200), new SqlParameter("@SFCX", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200), new SqlParameter("@ID", SqlDbType.BigInt, 8) };
            parameters[0].Value = model.LX;
            parameters[1].Value = model.NSRSBH;
            parameters[2].Value = model.QJLSH;
            parameters[3].Value = model.SFCX;
            parameters[4].Value = model.SSSQ;
            parameters[5].Value = model.ID;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ GetModel(long ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LX,NSRSBH,QJLSH,SFCX,SSSQ,ID from OD_HG_JHXZ ");
            strSql.Append(" where ID=@ID ");
            // Size 8 matches the BigInt key. GetModel returns null when no row has this ID.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.BigInt, 8) };
            parameters[0].Value = ID;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LX,NSRSBH,QJLSH,SFCX,SSSQ,ID ");
            strSql.Append(" FROM OD_HG_JHXZ ");
            // strWhere is appended exactly as written after "where". A blank string selects every
            // row, and a null string throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ model = new Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ();
            if (row != null)
            {
                // As in the other mapper, a NULL numeric column reads as the empty string and is
                // skipped, leaving the model's default. Text columns arrive as empty strings.
                if ((row["LX"] != null) && (row["LX"].ToString() != ""))
                {
                    model.LX = int.Parse(row["LX"].ToString());
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if (row["QJLSH"] != null)
                {
                    model.QJLSH = row["QJLSH"].ToString();
                }
                if ((row["SFCX"] != null) && (row["SFCX"].ToString() != ""))
                {
                    model.SFCX = int.Parse(row["SFCX"].ToString());
                }
                if (row["SSSQ"] != null)
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                // ID is parsed with long.Parse to match the BigInt key used by Update and
                // GetModel.
                if ((row["ID"] != null) && (row["ID"].ToString() != ""))
                {
                    model.ID = long.Parse(row["ID"].ToString());
                }
            }
            return model;
        }
    }
}
