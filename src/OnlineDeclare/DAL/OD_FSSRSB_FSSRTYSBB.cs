/*
 * Stores and loads rows of the thirty-column OD_FSSRSB_FSSRTYSBB table through DbHelperSQL, with
 * BXH naming a group of rows and LC naming one row inside it. GetModel runs a parameterized select
 * and maps the first row through DataRowToModel, while GetList returns the raw DataSet. Writes
 * either delete by BXH at once or, through DeleteAddTran, queue a delete from GetDeleteSql
 * followed by one insert per model from GetAddSql and pass the queue to ExecuteSqlTran. Both
 * select lists, the insert column and placeholder lists, and the parameter array all share one
 * column order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FSSRSB_FSSRTYSBB
    {
        /// <summary>
        /// Deletes all rows for BXH in one statement, every LC included. True means one or more
        /// rows were affected; false means none matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FSSRSB_FSSRTYSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns null when no row has this BXH and LC. When more than one does, the first one
        /// returned is mapped, and with no ORDER BY the server chooses which that is.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQYBTFE,BQYJFE,BQYNFE,BZ,DLJGQZ,FKSSQQ1,FKSSQZ1,JBRQZ,JBRSFZH,JFRMC,JFRSBH,JFYJ,JMFE,JMXZDM,JMXZMC,KCS,YJFJS,YJFJSJCE,ZGDWMC,ZGDWSBH,ZSBL,ZSBZ,ZSPMDM,ZSPMMC,ZSXMDM,ZSXMMC,ZSZMDM,ZSZMMC from OD_FSSRSB_FSSRTYSBB ");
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
        /// Replaces the rows under inBXH. The delete is queued first so that it cannot remove the
        /// rows inserted after it. For inBXH 7 and two models the queue holds three commands, and
        /// an empty list just clears BXH 7. Each insert carries its model's own BXH, so a model
        /// holding another BXH lands under that one. lst must not be null.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A blank or whitespace-only strWhere gives the whole table. Any other text goes after '
        /// where ' unchanged and with no parameters, so it must be a complete condition over these
        /// columns. A null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQYBTFE,BQYJFE,BQYNFE,BZ,DLJGQZ,FKSSQQ1,FKSSQZ1,JBRQZ,JBRSFZH,JFRMC,JFRSBH,JFYJ,JMFE,JMXZDM,JMXZMC,KCS,YJFJS,YJFJSJCE,ZGDWMC,ZGDWSBH,ZSBL,ZSBZ,ZSPMDM,ZSPMMC,ZSXMDM,ZSXMMC,ZSZMDM,ZSZMMC ");
            strSql.Append(" FROM OD_FSSRSB_FSSRTYSBB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds a fresh model from one row; a null row gives back a model at its defaults rather
        /// than null. Each indexer call throws if the column is absent, so the row must come from a
        /// select that carries all thirty columns.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB();
            if (row != null)
            {
                // A stored NULL arrives as DBNull, whose text is empty, so the empty-text test
                // skips it and the field keeps the model's initial value. Only non-empty text
                // reaches int.Parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // The decimal columns follow the same rule. A NULL BQYBTFE leaves the field
                // untouched, and a value such as 1250.50 is read back by parsing its text.
                if ((row["BQYBTFE"] != null) && (row["BQYBTFE"].ToString() != ""))
                {
                    model.BQYBTFE = decimal.Parse(row["BQYBTFE"].ToString());
                }
                if ((row["BQYJFE"] != null) && (row["BQYJFE"].ToString() != ""))
                {
                    model.BQYJFE = decimal.Parse(row["BQYJFE"].ToString());
                }
                if ((row["BQYNFE"] != null) && (row["BQYNFE"].ToString() != ""))
                {
                    model.BQYNFE = decimal.Parse(row["BQYNFE"].ToString());
                }
                // BZ is only tested for a null reference, which DBNull is not, so a NULL BZ
                // becomes an empty string. The same holds for JFRMC, JMXZDM, JMXZMC, ZGDWMC and
                // the ZS code and name columns.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                // DLJGQZ also tests for empty text, so a NULL here leaves the field at its initial
                // value instead of setting an empty string. JBRQZ, JBRSFZH, JFRSBH and ZGDWSBH
                // behave the same way.
                if ((row["DLJGQZ"] != null) && (row["DLJGQZ"].ToString() != ""))
                {
                    model.DLJGQZ = row["DLJGQZ"].ToString();
                }
                if ((row["FKSSQQ1"] != null) && (row["FKSSQQ1"].ToString() != ""))
                {
                    // Both dates are turned into text and parsed back with DateTime.Parse, so they
                    // are set only when the stored value is not NULL.
                    model.FKSSQQ1 = DateTime.Parse(row["FKSSQQ1"].ToString());
                }
                if ((row["FKSSQZ1"] != null) && (row["FKSSQZ1"].ToString() != ""))
                {
                    model.FKSSQZ1 = DateTime.Parse(row["FKSSQZ1"].ToString());
                }
                if ((row["JBRQZ"] != null) && (row["JBRQZ"].ToString() != ""))
                {
                    model.JBRQZ = row["JBRQZ"].ToString();
                }
                if ((row["JBRSFZH"] != null) && (row["JBRSFZH"].ToString() != ""))
                {
                    model.JBRSFZH = row["JBRSFZH"].ToString();
                }
                if (row["JFRMC"] != null)
                {
                    model.JFRMC = row["JFRMC"].ToString();
                }
                if ((row["JFRSBH"] != null) && (row["JFRSBH"].ToString() != ""))
                {
                    model.JFRSBH = row["JFRSBH"].ToString();
                }
                if ((row["JFYJ"] != null) && (row["JFYJ"].ToString() != ""))
                {
                    model.JFYJ = decimal.Parse(row["JFYJ"].ToString());
                }
                if ((row["JMFE"] != null) && (row["JMFE"].ToString() != ""))
                {
                    model.JMFE = decimal.Parse(row["JMFE"].ToString());
                }
                if (row["JMXZDM"] != null)
                {
                    model.JMXZDM = row["JMXZDM"].ToString();
                }
                if (row["JMXZMC"] != null)
                {
                    model.JMXZMC = row["JMXZMC"].ToString();
                }
                if ((row["KCS"] != null) && (row["KCS"].ToString() != ""))
                {
                    model.KCS = decimal.Parse(row["KCS"].ToString());
                }
                if ((row["YJFJS"] != null) && (row["YJFJS"].ToString() != ""))
                {
                    model.YJFJS = decimal.Parse(row["YJFJS"].ToString());
                }
                if ((row["YJFJSJCE"] != null) && (row["YJFJSJCE"].ToString() != ""))
                {
                    model.YJFJSJCE = decimal.Parse(row["YJFJSJCE"].ToString());
                }
                if (row["ZGDWMC"] != null)
                {
                    model.ZGDWMC = row["ZGDWMC"].ToString();
                }
                if ((row["ZGDWSBH"] != null) && (row["ZGDWSBH"].ToString() != ""))
                {
                    model.ZGDWSBH = row["ZGDWSBH"].ToString();
                }
                if ((row["ZSBL"] != null) && (row["ZSBL"].ToString() != ""))
                {
                    model.ZSBL = decimal.Parse(row["ZSBL"].ToString());
                }
                if ((row["ZSBZ"] != null) && (row["ZSBZ"].ToString() != ""))
                {
                    model.ZSBZ = decimal.Parse(row["ZSBZ"].ToString());
                }
                if (row["ZSPMDM"] != null)
                {
                    model.ZSPMDM = row["ZSPMDM"].ToString();
                }
                if (row["ZSPMMC"] != null)
                {
                    model.ZSPMMC = row["ZSPMMC"].ToString();
                }
                if (row["ZSXMDM"] != null)
                {
                    model.ZSXMDM = row["ZSXMDM"].ToString();
                }
                if (row["ZSXMMC"] != null)
                {
                    model.ZSXMMC = row["ZSXMMC"].ToString();
                }
                if (row["ZSZMDM"] != null)
                {
                    model.ZSZMDM = row["ZSZMDM"].ToString();
                }
                if (row["ZSZMMC"] != null)
                {
                    model.ZSZMMC = row["ZSZMMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the BXH delete as a (SQL text, SqlParameter array) pair for DeleteAddTran's
        /// queue, without executing anything.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FSSRSB_FSSRTYSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, but does not run, one insert pair covering all thirty columns. The VarChar
        /// parameters send at most 200 characters of each string; dates travel as DateTime and
        /// amounts as Decimal.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FSSRSB_FSSRTYSBB(");
            strSql.Append("BXH,LC,BQYBTFE,BQYJFE,BQYNFE,BZ,DLJGQZ,FKSSQQ1,FKSSQZ1,JBRQZ,JBRSFZH,JFRMC,JFRSBH,JFYJ,JMFE,JMXZDM,JMXZMC,KCS,YJFJS,YJFJSJCE,ZGDWMC,ZGDWSBH,ZSBL,ZSBZ,ZSPMDM,ZSPMMC,ZSXMDM,ZSXMMC,ZSZMDM,ZSZMMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQYBTFE,@BQYJFE,@BQYNFE,@BZ,@DLJGQZ,@FKSSQQ1,@FKSSQZ1,@JBRQZ,@JBRSFZH,@JFRMC,@JFRSBH,@JFYJ,@JMFE,@JMXZDM,@JMXZMC,@KCS,@YJFJS,@YJFJSJCE,@ZGDWMC,@ZGDWSBH,@ZSBL,@ZSBZ,@ZSPMDM,@ZSPMMC,@ZSXMDM,@ZSXMMC,@ZSZMDM,@ZSZMMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQYBTFE", SqlDbType.Decimal, 9), new SqlParameter("@BQYJFE", SqlDbType.Decimal, 9), new SqlParameter("@BQYNFE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@DLJGQZ", SqlDbType.VarChar, 200), new SqlParameter("@FKSSQQ1", SqlDbType.DateTime), new SqlParameter("@FKSSQZ1", SqlDbType.DateTime), new SqlParameter("@JBRQZ", SqlDbType.VarChar, 200), new SqlParameter("@JBRSFZH", SqlDbType.VarChar, 200), new SqlParameter("@JFRMC", SqlDbType.VarChar, 200), new SqlParameter("@JFRSBH", SqlDbType.VarChar, 200), new SqlParameter("@JFYJ", SqlDbType.Decimal, 9), new SqlParameter("@JMFE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200), new SqlParameter("@KCS", SqlDbType.Decimal, 9), new SqlParameter("@YJFJS", SqlDbType.Decimal, 9), new SqlParameter("@YJFJSJCE", SqlDbType.Decimal, 9), new SqlParameter("@ZGDWMC", SqlDbType.VarChar, 200), new SqlParameter("@ZGDWSBH", SqlDbType.VarChar, 200), new SqlParameter("@ZSBL", SqlDbType.Decimal, 9), new SqlParameter("@ZSBZ", SqlDbType.Decimal, 9), new SqlParameter("@ZSPMDM", SqlDbType.VarChar, 200), new SqlParameter("@ZSPMMC", SqlDbType.VarChar, 200), new SqlParameter("@ZSXMDM", SqlDbType.VarChar, 200), new SqlParameter("@ZSXMMC", SqlDbType.VarChar, 200), new SqlParameter("@ZSZMDM", SqlDbType.VarChar, 200), new SqlParameter("@ZSZMMC", SqlDbType.VarChar, 200) };
            // Assignments go by array index, so index 7 must stay FKSSQQ1 and index 29 must stay
            // ZSZMMC. Adding a column means updating the column list, placeholder list, parameter
            // array and these indices together; binding to the SQL text uses the names.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQYBTFE;
            parameters[3].Value = model.BQYJFE;
            parameters[4].Value = model.BQYNFE;
            parameters[5].Value = model.BZ;
            parameters[6].Value = model.DLJGQZ;
            parameters[7].Value = model.FKSSQQ1;
            parameters[8].Value = model.FKSSQZ1;
            parameters[9].Value = model.JBRQZ;
            parameters[10].Value = model.JBRSFZH;
            parameters[11].Value = model.JFRMC;
            parameters[12].Value = model.JFRSBH;
            parameters[13].Value = model.JFYJ;
            parameters[14].Value = model.JMFE;
            parameters[15].Value = model.JMXZDM;
            parameters[16].Value = model.JMXZMC;
            parameters[17].Value = model.KCS;
            parameters[18].Value = model.YJFJS;
            parameters[19].Value = model.YJFJSJCE;
            parameters[20].Value = model.ZGDWMC;
            parameters[21].Value = model.ZGDWSBH;
            parameters[22].Value = model.ZSBL;
            parameters[23].Value = model.ZSBZ;
            parameters[24].Value = model.ZSPMDM;
            parameters[25].Value = model.ZSPMMC;
            parameters[26].Value = model.ZSXMDM;
            parameters[27].Value = model.ZSXMMC;
            parameters[28].Value = model.ZSZMDM;
            parameters[29].Value = model.ZSZMMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
