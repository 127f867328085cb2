/*
 * Handles table TS_GL_G109000_3, whose rows hold three text columns and one decimal column under
 * the BXH and LC keys, mapping them to Model.TS_GL_G109000_3. GetModel reads one row through
 * DataRowToModel. DeleteAddTran wipes a BXH and writes a list back through GetAddSql inserts,
 * which are handed together to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:TS_GL_G109000_3
    /// </summary>
    public class TS_GL_G109000_3
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID on column BXH.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G109000_3");
        }
        public Model.TS_GL_G109000_3 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G109000_3 model = new Model.TS_GL_G109000_3();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // The three text columns are copied in their ToString form; an empty string is
                // treated like NULL and leaves the property at its default.
                if ((row["GDLX"] != null) && (row["GDLX"].ToString() != ""))
                {
                    model.GDLX = row["GDLX"].ToString();
                }
                if ((row["GDMC"] != null) && (row["GDMC"].ToString() != ""))
                {
                    model.GDMC = row["GDMC"].ToString();
                }
                if ((row["GJ"] != null) && (row["GJ"].ToString() != ""))
                {
                    model.GJ = row["GJ"].ToString();
                }
                if ((row["GXHLJE"] != null) && (row["GXHLJE"].ToString() != ""))
                {
                    // Only this decimal and the two keys need parsing; a bad value throws instead
                    // of being skipped.
                    model.GXHLJE = decimal.Parse(row["GXHLJE"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns rows unconverted; callers wanting models pass each row to DataRowToModel.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,GDLX,GDMC,GJ,GXHLJE,LC ");
            builder.Append(" FROM TS_GL_G109000_3 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G109000_3 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G109000_3(");
            builder.Append("BXH,GDLX,GDMC,GJ,GXHLJE,LC)");
            builder.Append(" values (");
            builder.Append("@BXH,@GDLX,@GDMC,@GJ,@GXHLJE,@LC)");
            // The text parameters are VarChar with size 500, GXHLJE is Decimal and the keys are
            // Int of 4 bytes.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@GDLX", SqlDbType.VarChar, 500), new SqlParameter("@GDMC", SqlDbType.VarChar, 500), new SqlParameter("@GJ", SqlDbType.VarChar, 500), new SqlParameter("@GXHLJE", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.GDLX;
            parameters[2].Value = model.GDMC;
            parameters[3].Value = model.GJ;
            parameters[4].Value = model.GXHLJE;
            parameters[5].Value = model.LC;
            // The statement and its parameters travel together so DeleteAddTran can queue them
            // behind the delete.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the BXH's rows for every LC; the result is true only when the affected count is
        /// above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G109000_3 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Both keys must match, so a BXH that exists only under another LC returns null.
        /// </summary>
        public Model.TS_GL_G109000_3 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,GDLX,GDMC,GJ,GXHLJE,LC from TS_GL_G109000_3 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Delete first, inserts after: reversing the order would delete any just-inserted rows
        /// sharing that BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G109000_3> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G109000_3 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each list item becomes one insert, so a list of three yields four queued commands.
            foreach (Model.TS_GL_G109000_3 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The method returns nothing, so success shows only through what ExecuteSqlTran does.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
