/*
 * Reads and rewrites rows of table TS_CCS_21401001, which Delete and GetModel address by the pair
 * bxh and lc. DataRowToModel turns a query row into Model.TS_CCS_21401001, and GetList, GetModel
 * and Delete query or change the table directly through DbHelperSQL. DeleteAddTran replaces the
 * whole set of rows for one bxh: it queues a delete for that bxh, then one insert per item built
 * by GetAddSql, and hands the list to DbHelperSQL.ExecuteSqlTran in that order. The 19 column
 * names are repeated in the SELECTs, the INSERT and the mapping, so a schema change has to touch
 * each of them.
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
    /// 数据访问类:TS_CCS_21401001
    /// </summary>
    public class TS_CCS_21401001
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to the helper and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CCS_21401001");
        }
        /// <summary>
        /// Copies each of the 19 columns only when its cell is present and not empty. DBNull prints
        /// as an empty string, so null cells leave the property at its default instead of reaching
        /// a Parse call. Numeric columns are parsed from their text form with decimal.Parse or
        /// int.Parse, which use the current culture's number format.
        /// </summary>
        public Model.TS_CCS_21401001 DataRowToModel(DataRow row)
        {
            Model.TS_CCS_21401001 model = new Model.TS_CCS_21401001();
            if (row != null)
            {
                if ((row["bnybse"] != null) && (row["bnybse"].ToString() != ""))
                {
                    // For example, a bnybse cell of 1250.50 is read back as the decimal 1250.50,
                    // while text that is not a number throws FormatException.
                    model.bnybse = decimal.Parse(row["bnybse"].ToString());
                }
                if ((row["bnyjse"] != null) && (row["bnyjse"].ToString() != ""))
                {
                    model.bnyjse = decimal.Parse(row["bnyjse"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["ccsbh"] != null) && (row["ccsbh"].ToString() != ""))
                {
                    model.ccsbh = row["ccsbh"].ToString();
                }
                if ((row["dnynse"] != null) && (row["dnynse"].ToString() != ""))
                {
                    model.dnynse = decimal.Parse(row["dnynse"].ToString());
                }
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["hphm"] != null) && (row["hphm"].ToString() != ""))
                {
                    model.hphm = row["hphm"].ToString();
                }
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["jmxzdm1"] != null) && (row["jmxzdm1"].ToString() != ""))
                {
                    model.jmxzdm1 = row["jmxzdm1"].ToString();
                }
                if ((row["jmzmh"] != null) && (row["jmzmh"].ToString() != ""))
                {
                    model.jmzmh = row["jmzmh"].ToString();
                }
                if ((row["jmzmh1"] != null) && (row["jmzmh1"].ToString() != ""))
                {
                    model.jmzmh1 = row["jmzmh1"].ToString();
                }
                if ((row["jsdw"] != null) && (row["jsdw"].ToString() != ""))
                {
                    model.jsdw = row["jsdw"].ToString();
                }
                if ((row["jsdwsl"] != null) && (row["jsdwsl"].ToString() != ""))
                {
                    model.jsdwsl = decimal.Parse(row["jsdwsl"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    // lc is half of the pair that Delete and GetModel match on, so a row whose lc
                    // is empty maps to a model with a default lc.
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["njmse"] != null) && (row["njmse"].ToString() != ""))
                {
                    model.njmse = decimal.Parse(row["njmse"].ToString());
                }
                if ((row["njmse1"] != null) && (row["njmse1"].ToString() != ""))
                {
                    model.njmse1 = decimal.Parse(row["njmse1"].ToString());
                }
                if ((row["nynse"] != null) && (row["nynse"].ToString() != ""))
                {
                    model.nynse = decimal.Parse(row["nynse"].ToString());
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zszm"] != null) && (row["zszm"].ToString() != ""))
                {
                    model.zszm = row["zszm"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after WHERE and must be a complete SQL condition. Blank
        /// input returns the whole table, and a null value throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bnybse,bnyjse,bxh,ccsbh,dnynse,dwse,hphm,jmxzdm,jmxzdm1,jmzmh,jmzmh1,jsdw,jsdwsl,lc,njmse,njmse1,nynse,zspm,zszm ");
            builder.Append(" FROM TS_CCS_21401001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one INSERT for the model without running it. The Key holds the SQL text and the
        /// Value holds the SqlParameter array typed as object; DeleteAddTran collects pairs in this
        /// form for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CCS_21401001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CCS_21401001(");
            builder.Append("bnybse,bnyjse,bxh,ccsbh,dnynse,dwse,hphm,jmxzdm,jmxzdm1,jmzmh,jmzmh1,jsdw,jsdwsl,lc,njmse,njmse1,nynse,zspm,zszm)");
            builder.Append(" values (");
            builder.Append("@bnybse,@bnyjse,@bxh,@ccsbh,@dnynse,@dwse,@hphm,@jmxzdm,@jmxzdm1,@jmzmh,@jmzmh1,@jsdw,@jsdwsl,@lc,@njmse,@njmse1,@nynse,@zspm,@zszm)");
            // Values are assigned by index below, so this array must follow the column order of
            // the INSERT. Adding a column means adding it at the same position in the column list,
            // the VALUES list, this array and the assignments.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bnybse", SqlDbType.Decimal, 9), new SqlParameter("@bnyjse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@ccsbh", SqlDbType.VarChar, 500), new SqlParameter("@dnynse", SqlDbType.Decimal, 9), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@hphm", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm1", SqlDbType.VarChar, 500), new SqlParameter("@jmzmh", SqlDbType.VarChar, 500), new SqlParameter("@jmzmh1", SqlDbType.VarChar, 500), new SqlParameter("@jsdw", SqlDbType.VarChar, 500), new SqlParameter("@jsdwsl", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@njmse", SqlDbType.Decimal, 9), new SqlParameter("@njmse1", SqlDbType.Decimal, 9), new SqlParameter("@nynse", SqlDbType.Decimal, 9), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bnybse;
            parameters[1].Value = model.bnyjse;
            // bxh and lc are taken from the model itself, so the row is stored under whatever pair
            // the caller set on it.
            parameters[2].Value = model.bxh;
            parameters[3].Value = model.ccsbh;
            parameters[4].Value = model.dnynse;
            parameters[5].Value = model.dwse;
            parameters[6].Value = model.hphm;
            parameters[7].Value = model.jmxzdm;
            parameters[8].Value = model.jmxzdm1;
            parameters[9].Value = model.jmzmh;
            parameters[10].Value = model.jmzmh1;
            parameters[11].Value = model.jsdw;
            parameters[12].Value = model.jsdwsl;
            parameters[13].Value = model.lc;
            parameters[14].Value = model.njmse;
            parameters[15].Value = model.njmse1;
            parameters[16].Value = model.nynse;
            parameters[17].Value = model.zspm;
            parameters[18].Value = model.zszm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes only rows matching both values: Delete(12, 2) leaves rows with bxh 12 and lc 1
        /// in place. Returns true only when DbHelperSQL.ExecuteSql reports a count above zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CCS_21401001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Maps the first row found for the bxh and lc pair through DataRowToModel, or returns null
        /// when the query finds none.
        /// </summary>
        public Model.TS_CCS_21401001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bnybse,bnyjse,bxh,ccsbh,dnynse,dwse,hphm,jmxzdm,jmxzdm1,jmzmh,jmzmh1,jsdw,jsdwsl,lc,njmse,njmse1,nynse,zspm,zszm from TS_CCS_21401001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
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
        /// Replaces every row of inBXH with the given list. The delete is queued first so that it
        /// cannot remove the rows inserted after it. With inBXH 12 and two items, the helper
        /// receives three commands: the delete for bxh 12, then the two inserts. An empty list
        /// leaves only the delete, which clears that bxh.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CCS_21401001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The inner block keeps builder and parameters local to this command. Unlike
                // Delete, this WHERE matches on bxh alone, so every lc under that bxh is removed.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CCS_21401001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert uses the item's own bxh and lc, which the code does not compare with
            // inBXH.
            foreach (Model.TS_CCS_21401001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // No command runs before this call; the whole list goes to the helper in the order it
            // was queued.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
