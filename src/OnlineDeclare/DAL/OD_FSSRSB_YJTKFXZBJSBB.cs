/*
 * Moves rows of the twenty-three-column OD_FSSRSB_YJTKFXZBJSBB table between SQL Server and models
 * through DbHelperSQL, with BXH keying a group of rows and LC one row in it. GetModel selects by
 * BXH and LC and maps the first row through DataRowToModel, while GetList returns the raw DataSet.
 * DeleteAddTran replaces a group by queuing the delete from GetDeleteSql before one insert per
 * model from GetAddSql and passing the queue to ExecuteSqlTran. The select lists, insert lists and
 * parameter array share a single column order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FSSRSB_YJTKFXZBJSBB
    {
        /// <summary>
        /// Deletes every row under this BXH whatever its LC, and returns true when the statement
        /// affected at least one row.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FSSRSB_YJTKFXZBJSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Null comes back when no row has this BXH and LC. If more than one does, only the first
        /// row the server returns is mapped, and without ORDER BY that choice is the server's.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQYBTFE,BQYJFE,BQYNFE,DLJGQZ,JBRQZ,JBRSFZH,JFRMC,JFRSBH,JMFE,JMXZDM,JMXZMC,SSCPYSCJYQYMC,SSCPYSCJYQYSBH,SSDS,TJCKQQ1,TJCKQZ1,ZSBZ,ZSPMDM,ZSPMMC,ZSZMDM,ZSZMMC from OD_FSSRSB_YJTKFXZBJSBB ");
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
        /// Placing the delete first lets the inserts that follow stand as the group's new content.
        /// For inBXH 3 and two models the queue holds three commands, and an empty list just clears
        /// group 3. Each insert uses the BXH inside its model rather than inBXH, so mismatched
        /// models go to their own group. lst must not be null.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// An empty or whitespace strWhere lists the whole table. Other text is appended after '
        /// where ' exactly as given, with no parameters, so it must form a full condition. A null
        /// value throws when Trim is called.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQYBTFE,BQYJFE,BQYNFE,DLJGQZ,JBRQZ,JBRSFZH,JFRMC,JFRSBH,JMFE,JMXZDM,JMXZMC,SSCPYSCJYQYMC,SSCPYSCJYQYSBH,SSDS,TJCKQQ1,TJCKQZ1,ZSBZ,ZSPMDM,ZSPMMC,ZSZMDM,ZSZMMC ");
            strSql.Append(" FROM OD_FSSRSB_YJTKFXZBJSBB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a model at its initial values instead of null. Each column lookup
        /// throws when the column is missing, so the row needs all twenty-three columns, as both
        /// select lists supply.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB();
            if (row != null)
            {
                // DBNull's text is empty, so a NULL key fails this test and BXH keeps its initial
                // value. Only non-empty text is handed to int.Parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Amounts parse from their text only when it is present, so a stored 300.00
                // becomes 300.00 while a NULL leaves the field untouched.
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
                // DLJGQZ needs non-empty text, so a NULL keeps the field's initial value. JBRQZ,
                // JBRSFZH, JFRSBH and SSCPYSCJYQYSBH behave the same way.
                if ((row["DLJGQZ"] != null) && (row["DLJGQZ"].ToString() != ""))
                {
                    model.DLJGQZ = row["DLJGQZ"].ToString();
                }
                if ((row["JBRQZ"] != null) && (row["JBRQZ"].ToString() != ""))
                {
                    model.JBRQZ = row["JBRQZ"].ToString();
                }
                if ((row["JBRSFZH"] != null) && (row["JBRSFZH"].ToString() != ""))
                {
                    model.JBRSFZH = row["JBRSFZH"].ToString();
                }
                // JFRMC is only compared with null, and DBNull is not null, so a NULL becomes an
                // empty string. JMXZDM, JMXZMC, SSCPYSCJYQYMC and the ZSPM and ZSZM columns follow
                // suit.
                if (row["JFRMC"] != null)
                {
                    model.JFRMC = row["JFRMC"].ToString();
                }
                if ((row["JFRSBH"] != null) && (row["JFRSBH"].ToString() != ""))
                {
                    model.JFRSBH = row["JFRSBH"].ToString();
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
                if (row["SSCPYSCJYQYMC"] != null)
                {
                    model.SSCPYSCJYQYMC = row["SSCPYSCJYQYMC"].ToString();
                }
                if ((row["SSCPYSCJYQYSBH"] != null) && (row["SSCPYSCJYQYSBH"].ToString() != ""))
                {
                    model.SSCPYSCJYQYSBH = row["SSCPYSCJYQYSBH"].ToString();
                }
                if ((row["SSDS"] != null) && (row["SSDS"].ToString() != ""))
                {
                    model.SSDS = decimal.Parse(row["SSDS"].ToString());
                }
                // Both dates are set only when their stored value is not NULL, and are read back
                // by passing their text through DateTime.Parse.
                if ((row["TJCKQQ1"] != null) && (row["TJCKQQ1"].ToString() != ""))
                {
                    model.TJCKQQ1 = DateTime.Parse(row["TJCKQQ1"].ToString());
                }
                if ((row["TJCKQZ1"] != null) && (row["TJCKQZ1"].ToString() != ""))
                {
                    model.TJCKQZ1 = DateTime.Parse(row["TJCKQZ1"].ToString());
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
        /// Builds the BXH delete as a (SQL text, SqlParameter array) pair, executing nothing, so
        /// that DeleteAddTran can queue it ahead of the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FSSRSB_YJTKFXZBJSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert pair spanning all twenty-three columns without running it. The VarChar
        /// parameters send at most 200 characters of each string, and the two dates go as DateTime.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FSSRSB_YJTKFXZBJSBB(");
            strSql.Append("BXH,LC,BQYBTFE,BQYJFE,BQYNFE,DLJGQZ,JBRQZ,JBRSFZH,JFRMC,JFRSBH,JMFE,JMXZDM,JMXZMC,SSCPYSCJYQYMC,SSCPYSCJYQYSBH,SSDS,TJCKQQ1,TJCKQZ1,ZSBZ,ZSPMDM,ZSPMMC,ZSZMDM,ZSZMMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQYBTFE,@BQYJFE,@BQYNFE,@DLJGQZ,@JBRQZ,@JBRSFZH,@JFRMC,@JFRSBH,@JMFE,@JMXZDM,@JMXZMC,@SSCPYSCJYQYMC,@SSCPYSCJYQYSBH,@SSDS,@TJCKQQ1,@TJCKQZ1,@ZSBZ,@ZSPMDM,@ZSPMMC,@ZSZMDM,@ZSZMMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQYBTFE", SqlDbType.Decimal, 9), new SqlParameter("@BQYJFE", SqlDbType.Decimal, 9), new SqlParameter("@BQYNFE", SqlDbType.Decimal, 9), new SqlParameter("@DLJGQZ", SqlDbType.VarChar, 200), new SqlParameter("@JBRQZ", SqlDbType.VarChar, 200), new SqlParameter("@JBRSFZH", SqlDbType.VarChar, 200), new SqlParameter("@JFRMC", SqlDbType.VarChar, 200), new SqlParameter("@JFRSBH", SqlDbType.VarChar, 200), new SqlParameter("@JMFE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200), new SqlParameter("@SSCPYSCJYQYMC", SqlDbType.VarChar, 200), new SqlParameter("@SSCPYSCJYQYSBH", SqlDbType.VarChar, 200), new SqlParameter("@SSDS", SqlDbType.Decimal, 9), new SqlParameter("@TJCKQQ1", SqlDbType.DateTime), new SqlParameter("@TJCKQZ1", SqlDbType.DateTime), new SqlParameter("@ZSBZ", SqlDbType.Decimal, 9), new SqlParameter("@ZSPMDM", SqlDbType.VarChar, 200), new SqlParameter("@ZSPMMC", SqlDbType.VarChar, 200), new SqlParameter("@ZSZMDM", SqlDbType.VarChar, 200), new SqlParameter("@ZSZMMC", SqlDbType.VarChar, 200) };
            // Values are placed by array index, so index 16 must stay TJCKQQ1 and index 22 must
            // stay ZSZMMC. A new column must be added to the column list, placeholders, array and
            // these indices together, while the SQL text matches parameters by name.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQYBTFE;
            parameters[3].Value = model.BQYJFE;
            parameters[4].Value = model.BQYNFE;
            parameters[5].Value = model.DLJGQZ;
            parameters[6].Value = model.JBRQZ;
            parameters[7].Value = model.JBRSFZH;
            parameters[8].Value = model.JFRMC;
            parameters[9].Value = model.JFRSBH;
            parameters[10].Value = model.JMFE;
            parameters[11].Value = model.JMXZDM;
            parameters[12].Value = model.JMXZMC;
            parameters[13].Value = model.SSCPYSCJYQYMC;
            parameters[14].Value = model.SSCPYSCJYQYSBH;
            parameters[15].Value = model.SSDS;
            parameters[16].Value = model.TJCKQQ1;
            parameters[17].Value = model.TJCKQZ1;
            parameters[18].Value = model.ZSBZ;
            parameters[19].Value = model.ZSPMDM;
            parameters[20].Value = model.ZSPMMC;
            parameters[21].Value = model.ZSZMDM;
            parameters[22].Value = model.ZSZMMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
