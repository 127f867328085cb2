/*
 * Reads and rewrites rows of TS_CCS_21401003, which Delete and GetModel address by the pair bxh
 * and lc. DataRowToModel turns query rows into Model.TS_CCS_21401003. GetList, GetModel and Delete
 * work on the table directly through DbHelperSQL. DeleteAddTran builds one delete for a given bxh
 * and one insert per item via GetAddSql, then passes the commands to DbHelperSQL.ExecuteSqlTran in
 * that order, so the list replaces what was stored for that bxh. The 16 column names appear
 * separately in the SELECTs, the INSERT and the mapping, and a schema change must update all of
 * them.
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
    /// 数据访问类:TS_CCS_21401003
    /// </summary>
    public class TS_CCS_21401003
    {
        /// <summary>
        /// Passes column BXH and this table's name to the helper and returns its result as is.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CCS_21401003");
        }
        /// <summary>
        /// Copies a column only when its cell is present and not empty, so DBNull cells, which
        /// print as an empty string, leave the property at its default. cscd, jdw and zjgl are
        /// parsed with decimal.Parse and bxh and lc with int.Parse; text that is not a number
        /// throws FormatException. The remaining columns, including fzrq, jcrq and qdrq, are copied
        /// as unparsed text.
        /// </summary>
        public Model.TS_CCS_21401003 DataRowToModel(DataRow row)
        {
            Model.TS_CCS_21401003 model = new Model.TS_CCS_21401003();
            if (row != null)
            {
                if ((row["bs"] != null) && (row["bs"].ToString() != ""))
                {
                    model.bs = row["bs"].ToString();
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["cbdjh"] != null) && (row["cbdjh"].ToString() != ""))
                {
                    model.cbdjh = row["cbdjh"].ToString();
                }
                if ((row["cbsbh"] != null) && (row["cbsbh"].ToString() != ""))
                {
                    model.cbsbh = row["cbsbh"].ToString();
                }
                if ((row["cbzl"] != null) && (row["cbzl"].ToString() != ""))
                {
                    model.cbzl = row["cbzl"].ToString();
                }
                if ((row["ccdjhm"] != null) && (row["ccdjhm"].ToString() != ""))
                {
                    model.ccdjhm = row["ccdjhm"].ToString();
                }
                if ((row["cjg"] != null) && (row["cjg"].ToString() != ""))
                {
                    model.cjg = row["cjg"].ToString();
                }
                if ((row["cscd"] != null) && (row["cscd"].ToString() != ""))
                {
                    // For example, a cscd cell of 32.75 is stored on the model as the decimal
                    // 32.75.
                    model.cscd = decimal.Parse(row["cscd"].ToString());
                }
                if ((row["fzrq"] != null) && (row["fzrq"].ToString() != ""))
                {
                    model.fzrq = row["fzrq"].ToString();
                }
                if ((row["jcrq"] != null) && (row["jcrq"].ToString() != ""))
                {
                    model.jcrq = row["jcrq"].ToString();
                }
                if ((row["jdw"] != null) && (row["jdw"].ToString() != ""))
                {
                    model.jdw = decimal.Parse(row["jdw"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["qdrq"] != null) && (row["qdrq"].ToString() != ""))
                {
                    model.qdrq = row["qdrq"].ToString();
                }
                if ((row["zjgl"] != null) && (row["zjgl"].ToString() != ""))
                {
                    model.zjgl = decimal.Parse(row["zjgl"].ToString());
                }
                if ((row["zjzl"] != null) && (row["zjzl"].ToString() != ""))
                {
                    model.zjzl = row["zjzl"].ToString();
                }
                if ((row["zwcm"] != null) && (row["zwcm"].ToString() != ""))
                {
                    model.zwcm = row["zwcm"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is placed after WHERE without change and must be a whole SQL condition. A blank
        /// string returns all rows, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bs,bxh,cbdjh,cbsbh,cbzl,ccdjhm,cjg,cscd,fzrq,jcrq,jdw,lc,qdrq,zjgl,zjzl,zwcm ");
            builder.Append(" FROM TS_CCS_21401003 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the INSERT for one model and returns it unexecuted. The Key is the SQL text and
        /// the Value is the SqlParameter array typed as object, the pair form that DeleteAddTran
        /// gathers.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CCS_21401003 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CCS_21401003(");
            builder.Append("bs,bxh,cbdjh,cbsbh,cbzl,ccdjhm,cjg,cscd,fzrq,jcrq,jdw,lc,qdrq,zjgl,zjzl,zwcm)");
            builder.Append(" values (");
            builder.Append("@bs,@bxh,@cbdjh,@cbsbh,@cbzl,@ccdjhm,@cjg,@cscd,@fzrq,@jcrq,@jdw,@lc,@qdrq,@zjgl,@zjzl,@zwcm)");
            // The index-based assignments below depend on this array following the INSERT's column
            // order. Any new column has to be added at the same position in the column list, the
            // VALUES list, this array and the assignments.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bs", SqlDbType.VarChar, 500), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@cbdjh", SqlDbType.VarChar, 500), new SqlParameter("@cbsbh", SqlDbType.VarChar, 500), new SqlParameter("@cbzl", SqlDbType.VarChar, 500), new SqlParameter("@ccdjhm", SqlDbType.VarChar, 500), new SqlParameter("@cjg", SqlDbType.VarChar, 500), new SqlParameter("@cscd", SqlDbType.Decimal, 9), new SqlParameter("@fzrq", SqlDbType.VarChar, 500), new SqlParameter("@jcrq", SqlDbType.VarChar, 500), new SqlParameter("@jdw", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@qdrq", SqlDbType.VarChar, 500), new SqlParameter("@zjgl", SqlDbType.Decimal, 9), new SqlParameter("@zjzl", SqlDbType.VarChar, 500), new SqlParameter("@zwcm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bs;
            // bxh and lc are taken from the model, so the inserted row is keyed by whatever pair
            // the item carries.
            parameters[1].Value = model.bxh;
            parameters[2].Value = model.cbdjh;
            parameters[3].Value = model.cbsbh;
            parameters[4].Value = model.cbzl;
            parameters[5].Value = model.ccdjhm;
            parameters[6].Value = model.cjg;
            parameters[7].Value = model.cscd;
            parameters[8].Value = model.fzrq;
            parameters[9].Value = model.jcrq;
            parameters[10].Value = model.jdw;
            parameters[11].Value = model.lc;
            parameters[12].Value = model.qdrq;
            parameters[13].Value = model.zjgl;
            parameters[14].Value = model.zjzl;
            parameters[15].Value = model.zwcm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes only rows where both bxh and lc match, so Delete(5, 1) keeps the row with bxh 5
        /// and lc 2. Returns true only when DbHelperSQL.ExecuteSql reports a count above zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CCS_21401003 ");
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
        /// Gives back the first row for the pair mapped through DataRowToModel, or null if the
        /// query returns no rows.
        /// </summary>
        public Model.TS_CCS_21401003 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bs,bxh,cbdjh,cbsbh,cbzl,ccdjhm,cjg,cscd,fzrq,jcrq,jdw,lc,qdrq,zjgl,zjzl,zwcm from TS_CCS_21401003 ");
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
        /// Rewrites the rows of inBXH from the list. The delete is queued ahead of the inserts so
        /// it cannot remove them. With inBXH 5 and one item, two commands go to the helper: the
        /// delete for bxh 5, then the insert. An empty list sends only the delete, leaving no rows
        /// for that bxh.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CCS_21401003> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The WHERE uses bxh alone, so all lc values under inBXH are cleared; the block
                // keeps builder and parameters local to this command.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CCS_21401003 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Items are inserted with their own bxh and lc values, which are not compared with
            // inBXH.
            foreach (Model.TS_CCS_21401003 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The commands only run here, passed to the helper together in queue order.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
