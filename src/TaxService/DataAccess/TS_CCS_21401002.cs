/*
 * Reads and rewrites rows of TS_CCS_21401002, addressed in Delete and GetModel by the pair bxh and
 * lc. DataRowToModel converts query rows into Model.TS_CCS_21401002. GetList, GetModel and Delete
 * query or change the table through DbHelperSQL. DeleteAddTran queues a delete for one bxh
 * followed by one insert per item from GetAddSql, then hands the list to
 * DbHelperSQL.ExecuteSqlTran, so rows under that bxh are replaced by the list. The 14 column names
 * are written out separately in each statement and in the mapping, so they must be kept in step.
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
    /// 数据访问类:TS_CCS_21401002
    /// </summary>
    public class TS_CCS_21401002
    {
        /// <summary>
        /// Hands the column name BXH and this table's name to the helper and returns whatever it
        /// gives back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CCS_21401002");
        }
        /// <summary>
        /// Each of the 14 columns is copied only when the cell is present and not empty. DBNull
        /// prints as an empty string, so it is skipped and the property keeps its default. hdzk,
        /// pql and zbzl go through decimal.Parse and bxh and lc through int.Parse, and any of them
        /// throws FormatException on text that is not a number.
        /// </summary>
        public Model.TS_CCS_21401002 DataRowToModel(DataRow row)
        {
            Model.TS_CCS_21401002 model = new Model.TS_CCS_21401002();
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
                if ((row["cllx"] != null) && (row["cllx"].ToString() != ""))
                {
                    model.cllx = row["cllx"].ToString();
                }
                if ((row["clsbh"] != null) && (row["clsbh"].ToString() != ""))
                {
                    model.clsbh = row["clsbh"].ToString();
                }
                if ((row["djrq"] != null) && (row["djrq"].ToString() != ""))
                {
                    // djrq is kept as text exactly as stored and is not parsed.
                    model.djrq = row["djrq"].ToString();
                }
                if ((row["fdjhm"] != null) && (row["fdjhm"].ToString() != ""))
                {
                    model.fdjhm = row["fdjhm"].ToString();
                }
                if ((row["hdzk"] != null) && (row["hdzk"].ToString() != ""))
                {
                    // For example, an hdzk cell of 1.5 becomes the decimal 1.5 on the model.
                    model.hdzk = decimal.Parse(row["hdzk"].ToString());
                }
                if ((row["hphm"] != null) && (row["hphm"].ToString() != ""))
                {
                    model.hphm = row["hphm"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["ppxh"] != null) && (row["ppxh"].ToString() != ""))
                {
                    model.ppxh = row["ppxh"].ToString();
                }
                if ((row["pql"] != null) && (row["pql"].ToString() != ""))
                {
                    model.pql = decimal.Parse(row["pql"].ToString());
                }
                if ((row["rlzl"] != null) && (row["rlzl"].ToString() != ""))
                {
                    model.rlzl = row["rlzl"].ToString();
                }
                if ((row["syxz"] != null) && (row["syxz"].ToString() != ""))
                {
                    model.syxz = row["syxz"].ToString();
                }
                if ((row["zbzl"] != null) && (row["zbzl"].ToString() != ""))
                {
                    model.zbzl = decimal.Parse(row["zbzl"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Appends strWhere after WHERE unchanged, so it must be valid SQL on its own.
        /// Whitespace-only input returns every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bs,bxh,cllx,clsbh,djrq,fdjhm,hdzk,hphm,lc,ppxh,pql,rlzl,syxz,zbzl ");
            builder.Append(" FROM TS_CCS_21401002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the INSERT text as Key and its SqlParameter array, typed as object, as Value,
        /// without executing anything. DeleteAddTran collects these pairs for the transaction call.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CCS_21401002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CCS_21401002(");
            builder.Append("bs,bxh,cllx,clsbh,djrq,fdjhm,hdzk,hphm,lc,ppxh,pql,rlzl,syxz,zbzl)");
            builder.Append(" values (");
            builder.Append("@bs,@bxh,@cllx,@clsbh,@djrq,@fdjhm,@hdzk,@hphm,@lc,@ppxh,@pql,@rlzl,@syxz,@zbzl)");
            // The assignments below go by index, so this array must follow the INSERT's column
            // order exactly. Putting a column out of place would bind its value to the wrong
            // field.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bs", SqlDbType.VarChar, 500), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@cllx", SqlDbType.VarChar, 500), new SqlParameter("@clsbh", SqlDbType.VarChar, 500), new SqlParameter("@djrq", SqlDbType.VarChar, 500), new SqlParameter("@fdjhm", SqlDbType.VarChar, 500), new SqlParameter("@hdzk", SqlDbType.Decimal, 9), new SqlParameter("@hphm", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@ppxh", SqlDbType.VarChar, 500), new SqlParameter("@pql", SqlDbType.Decimal, 9), new SqlParameter("@rlzl", SqlDbType.VarChar, 500), new SqlParameter("@syxz", SqlDbType.VarChar, 500), new SqlParameter("@zbzl", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bs;
            parameters[1].Value = model.bxh;
            parameters[2].Value = model.cllx;
            parameters[3].Value = model.clsbh;
            parameters[4].Value = model.djrq;
            parameters[5].Value = model.fdjhm;
            parameters[6].Value = model.hdzk;
            parameters[7].Value = model.hphm;
            // The row's lc comes from the model, so callers set it to give each inserted row its
            // place under the bxh.
            parameters[8].Value = model.lc;
            parameters[9].Value = model.ppxh;
            parameters[10].Value = model.pql;
            parameters[11].Value = model.rlzl;
            parameters[12].Value = model.syxz;
            parameters[13].Value = model.zbzl;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes only the rows matching both bxh and lc, and returns true only when
        /// DbHelperSQL.ExecuteSql reports a count above zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CCS_21401002 ");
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
        /// Returns the first matching row as a model, or null when no row has this bxh and lc.
        /// </summary>
        public Model.TS_CCS_21401002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bs,bxh,cllx,clsbh,djrq,fdjhm,hdzk,hphm,lc,ppxh,pql,rlzl,syxz,zbzl from TS_CCS_21401002 ");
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
        /// Swaps the rows of inBXH for the list. The delete comes first so that it cannot wipe the
        /// inserts queued after it. With three items, the helper gets four commands: the delete,
        /// then three inserts in list order. An empty list sends the delete alone.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CCS_21401002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // Matches on bxh only, so every lc under inBXH is removed; the block scope keeps
                // these locals separate from the inserts.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CCS_21401002 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Inserts keep the bxh and lc set on each item; nothing here checks them against
            // inBXH.
            foreach (Model.TS_CCS_21401002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // All queued commands go to the helper in a single call, in the order they were added.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
