/*
 * Reads and writes rows of table OD_CXCKLXSD_KJGRSDSBGB, grouped by BXH and narrowed further by LC
 * and SLBZ, mixing decimal and string columns. There are two families of calls: one scoped by BXH
 * alone (Delete, GetModel, DeleteAddTran) and one scoped by BXH together with SLBZ
 * (DeleteWithSLBZ, GetModelWithSLBZ, DeleteAddTranWithSLBZ). The replace methods queue a delete
 * pair and then one GetAddSql pair per model, and pass them to DbHelperSQL.ExecuteSqlTran in one
 * call. Every read path maps rows through DataRowToModel, so the select lists must carry every
 * column it reads.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_CXCKLXSD_KJGRSDSBGB
    {
        /// <summary>
        /// Removes every row for BXH, whatever its SLBZ. Returns true only when
        /// DbHelperSQL.ExecuteSql reports more than zero rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CXCKLXSD_KJGRSDSBGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns a model built from the first row found, or null when none match. If several rows
        /// share BXH, the query has no order by, so which row comes first is left to the database.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJFLXE_HJ,BQJFLXE_RMB,BQJFLXE_WBZHRMB,BQQMCXCKYE_HJ,BQQMCXCKYE_RMB,BQQMCXCKYE_WBZHRMB,BZ,DH,FDSL,KJSDSE,KJSRC_BS,KJYWRMC,SL,SLBZ from OD_CXCKLXSD_KJGRSDSBGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Clears all rows for inBXH across every SLBZ value before inserting lst. The delete is
        /// queued first, so an empty lst leaves the BXH with no rows. A null lst throws before any
        /// SQL is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Narrowest lookup, matching on BXH, LC and SLBZ together. Returns null when no row
        /// matches all three.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB GetModel(int BXH, int LC, string SLBZ)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJFLXE_HJ,BQJFLXE_RMB,BQJFLXE_WBZHRMB,BQQMCXCKYE_HJ,BQQMCXCKYE_RMB,BQQMCXCKYE_WBZHRMB,BZ,DH,FDSL,KJSDSE,KJSRC_BS,KJYWRMC,SL,SLBZ from OD_CXCKLXSD_KJGRSDSBGB ");
            strSql.Append(" where BXH=@BXH and LC=@LC and SLBZ=@SLBZ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SLBZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            parameters[2].Value = SLBZ;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Deletes only the rows whose SLBZ equals the argument, leaving rows with other SLBZ
        /// values under the same BXH. Returns false when nothing matched.
        /// </summary>
        public bool DeleteWithSLBZ(int BXH, string SLBZ)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CXCKLXSD_KJGRSDSBGB ");
            strSql.Append(" where BXH=@BXH and SLBZ=@SLBZ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@SLBZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = BXH;
            parameters[1].Value = SLBZ;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Matches BXH and SLBZ but not LC, so when several LC rows exist only the first one
        /// returned is mapped. Returns null when there is no match.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB GetModelWithSLBZ(int BXH, string SLBZ)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJFLXE_HJ,BQJFLXE_RMB,BQJFLXE_WBZHRMB,BQQMCXCKYE_HJ,BQQMCXCKYE_RMB,BQQMCXCKYE_WBZHRMB,BZ,DH,FDSL,KJSDSE,KJSRC_BS,KJYWRMC,SL,SLBZ from OD_CXCKLXSD_KJGRSDSBGB ");
            strSql.Append(" where BXH=@BXH and SLBZ=@SLBZ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@SLBZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = BXH;
            parameters[1].Value = SLBZ;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces only the rows for the given BXH and SLBZ pair. The inserts use each model's own
        /// BXH and SLBZ, so a model whose SLBZ differs from the argument is still inserted and is
        /// not removed by a later call with this SLBZ.
        /// </summary>
        public void DeleteAddTranWithSLBZ(int inBXH,string SLBZ, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // Uses the SLBZ-scoped delete rather than GetDeleteSql, which is what keeps the other
            // SLBZ rows of inBXH in place.
            cmdList.Add(this.GetDeleteSqlDeleteAddTranWithSLBZ(inBXH, SLBZ));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended unchanged after " where ". A blank string returns every row, and a
        /// null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Same column list as the GetModel queries. DataRowToModel reads these columns by
            // name, so one left out here makes the mapping throw.
            strSql.Append("select BXH,LC,BQJFLXE_HJ,BQJFLXE_RMB,BQJFLXE_WBZHRMB,BQQMCXCKYE_HJ,BQQMCXCKYE_RMB,BQQMCXCKYE_WBZHRMB,BZ,DH,FDSL,KJSDSE,KJSRC_BS,KJYWRMC,SL,SLBZ ");
            strSql.Append(" FROM OD_CXCKLXSD_KJGRSDSBGB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a default model. Numeric columns are set only when non-empty, while
        /// string columns are only null-checked.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB();
            if (row != null)
            {
                // DBNull.ToString() is "", so a NULL numeric column is skipped. For example, "3"
                // gives BXH 3, and text that is not an integer makes int.Parse throw.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // The decimal columns follow this pattern and are parsed under the current
                // culture, so "1,000.50" parses only where the comma is the group separator.
                if ((row["BQJFLXE_HJ"] != null) && (row["BQJFLXE_HJ"].ToString() != ""))
                {
                    model.BQJFLXE_HJ = decimal.Parse(row["BQJFLXE_HJ"].ToString());
                }
                if ((row["BQJFLXE_RMB"] != null) && (row["BQJFLXE_RMB"].ToString() != ""))
                {
                    model.BQJFLXE_RMB = decimal.Parse(row["BQJFLXE_RMB"].ToString());
                }
                if ((row["BQJFLXE_WBZHRMB"] != null) && (row["BQJFLXE_WBZHRMB"].ToString() != ""))
                {
                    model.BQJFLXE_WBZHRMB = decimal.Parse(row["BQJFLXE_WBZHRMB"].ToString());
                }
                if ((row["BQQMCXCKYE_HJ"] != null) && (row["BQQMCXCKYE_HJ"].ToString() != ""))
                {
                    model.BQQMCXCKYE_HJ = decimal.Parse(row["BQQMCXCKYE_HJ"].ToString());
                }
                if ((row["BQQMCXCKYE_RMB"] != null) && (row["BQQMCXCKYE_RMB"].ToString() != ""))
                {
                    model.BQQMCXCKYE_RMB = decimal.Parse(row["BQQMCXCKYE_RMB"].ToString());
                }
                if ((row["BQQMCXCKYE_WBZHRMB"] != null) && (row["BQQMCXCKYE_WBZHRMB"].ToString() != ""))
                {
                    model.BQQMCXCKYE_WBZHRMB = decimal.Parse(row["BQQMCXCKYE_WBZHRMB"].ToString());
                }
                // Unlike the numeric columns, there is no empty-string check here, so a NULL BZ
                // becomes "" on the model instead of staying at its default. DH, KJYWRMC and SLBZ
                // behave the same way.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if (row["DH"] != null)
                {
                    model.DH = row["DH"].ToString();
                }
                // FDSL, KJSDSE, KJSRC_BS and SL are skipped when NULL and parsed as decimal
                // otherwise. A non-numeric value throws.
                if ((row["FDSL"] != null) && (row["FDSL"].ToString() != ""))
                {
                    model.FDSL = decimal.Parse(row["FDSL"].ToString());
                }
                if ((row["KJSDSE"] != null) && (row["KJSDSE"].ToString() != ""))
                {
                    model.KJSDSE = decimal.Parse(row["KJSDSE"].ToString());
                }
                if ((row["KJSRC_BS"] != null) && (row["KJSRC_BS"].ToString() != ""))
                {
                    model.KJSRC_BS = decimal.Parse(row["KJSRC_BS"].ToString());
                }
                if (row["KJYWRMC"] != null)
                {
                    model.KJYWRMC = row["KJYWRMC"].ToString();
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if (row["SLBZ"] != null)
                {
                    model.SLBZ = row["SLBZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Unscoped delete for all SLBZ values of inBXH, used only by DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CXCKLXSD_KJGRSDSBGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Same filter as DeleteWithSLBZ, returned unexecuted so DeleteAddTranWithSLBZ can queue it
        /// ahead of its inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSqlDeleteAddTranWithSLBZ(int inBXH, string SLBZ)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CXCKLXSD_KJGRSDSBGB ");
            strSql.Append(" where BXH=@BXH and SLBZ=@SLBZ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@SLBZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = inBXH;
            parameters[1].Value = SLBZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_CXCKLXSD_KJGRSDSBGB(");
            strSql.Append("BXH,LC,BQJFLXE_HJ,BQJFLXE_RMB,BQJFLXE_WBZHRMB,BQQMCXCKYE_HJ,BQQMCXCKYE_RMB,BQQMCXCKYE_WBZHRMB,BZ,DH,FDSL,KJSDSE,KJSRC_BS,KJYWRMC,SL,SLBZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQJFLXE_HJ,@BQJFLXE_RMB,@BQJFLXE_WBZHRMB,@BQQMCXCKYE_HJ,@BQQMCXCKYE_RMB,@BQQMCXCKYE_WBZHRMB,@BZ,@DH,@FDSL,@KJSDSE,@KJSRC_BS,@KJYWRMC,@SL,@SLBZ)");
            // Sixteen parameters in column order: Int for BXH and LC, Decimal for the amount and
            // rate columns, and VarChar of size 200 for BZ, DH, KJYWRMC and SLBZ.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQJFLXE_HJ", SqlDbType.Decimal, 9), new SqlParameter("@BQJFLXE_RMB", SqlDbType.Decimal, 9), new SqlParameter("@BQJFLXE_WBZHRMB", SqlDbType.Decimal, 9), new SqlParameter("@BQQMCXCKYE_HJ", SqlDbType.Decimal, 9), new SqlParameter("@BQQMCXCKYE_RMB", SqlDbType.Decimal, 9), new SqlParameter("@BQQMCXCKYE_WBZHRMB", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@DH", SqlDbType.VarChar, 200), new SqlParameter("@FDSL", SqlDbType.Decimal, 9), new SqlParameter("@KJSDSE", SqlDbType.Decimal, 9), new SqlParameter("@KJSRC_BS", SqlDbType.Decimal, 9), new SqlParameter("@KJYWRMC", SqlDbType.VarChar, 200), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SLBZ", SqlDbType.VarChar, 200) };
            // Each index must match the parameter at that position in the array. For example,
            // index 8 is @BZ and index 15 is @SLBZ, and a shifted index would write a value into
            // the wrong column.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQJFLXE_HJ;
            parameters[3].Value = model.BQJFLXE_RMB;
            parameters[4].Value = model.BQJFLXE_WBZHRMB;
            parameters[5].Value = model.BQQMCXCKYE_HJ;
            parameters[6].Value = model.BQQMCXCKYE_RMB;
            parameters[7].Value = model.BQQMCXCKYE_WBZHRMB;
            parameters[8].Value = model.BZ;
            parameters[9].Value = model.DH;
            parameters[10].Value = model.FDSL;
            parameters[11].Value = model.KJSDSE;
            parameters[12].Value = model.KJSRC_BS;
            parameters[13].Value = model.KJYWRMC;
            parameters[14].Value = model.SL;
            parameters[15].Value = model.SLBZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
