namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZXGM_YBSB_ZB
    {
        /// <summary>
        /// Matches on both BXH and LC. LC is in the select list and DataRowToModel reads it, so the
        /// returned model carries both keys. Returns null when nothing matches, and maps only the
        /// first row when several do.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BQXSBDCDXSE,BXH,LC,SSSQ,SSSQQ1,SSSQQ2,SSSQZ1,SSSQZ2,TBSJ1,TBSJ2,XM1,XM2,HC,BQHJJLW,BQFWBDCHWXZC,LJHJJLW,LJFWBDCHWXZC,BY1,BY2,BY3,BY4,BY5 from OD_ZZXGM_YBSB_ZB ");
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
        /// Removes every row with BXH equal to inBXH, across all LC values, then queues one insert
        /// per model in list order. For inBXH 3 and a one-item list, ExecuteSqlTran receives two
        /// commands: the delete, then the insert. An empty list queues only the delete. Each insert
        /// uses the model's own BXH and LC, so the rows replace the deleted ones only when each
        /// model's BXH equals inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is added unchanged after " where " and must be a full SQL condition. Blank text
        /// returns every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BQXSBDCDXSE,BXH,LC,SSSQ,SSSQQ1,SSSQQ2,SSSQZ1,SSSQZ2,TBSJ1,TBSJ2,XM1,XM2,HC,BQHJJLW,BQFWBDCHWXZC,LJHJJLW,LJFWBDCHWXZC,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_ZZXGM_YBSB_ZB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives a model with default values, not null. Every column named below must
        /// exist in the row's table, or the indexer throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB();
            if (row != null)
            {
                // The column BQXSBDCDXSE maps to the property Bqxsbdcdxse. GetAddSql reads the
                // same property back for the first parameter.
                if ((row["BQXSBDCDXSE"] != null) && (row["BQXSBDCDXSE"].ToString() != ""))
                {
                    model.Bqxsbdcdxse = decimal.Parse(row["BQXSBDCDXSE"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // String columns are only null-checked before ToString, so a database NULL becomes
                // an empty string instead of leaving the field unset.
                if (row["SSSQ"] != null)
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if (row["SSSQQ1"] != null)
                {
                    model.SSSQQ1 = row["SSSQQ1"].ToString();
                }
                // SSSQQ2, SSSQZ2 and TBSJ2 go through DateTime.Parse of the cell's ToString text.
                // A NULL reads as empty and skips the parse, so the field keeps its default.
                if ((row["SSSQQ2"] != null) && (row["SSSQQ2"].ToString() != ""))
                {
                    model.SSSQQ2 = DateTime.Parse(row["SSSQQ2"].ToString());
                }
                if (row["SSSQZ1"] != null)
                {
                    model.SSSQZ1 = row["SSSQZ1"].ToString();
                }
                if ((row["SSSQZ2"] != null) && (row["SSSQZ2"].ToString() != ""))
                {
                    model.SSSQZ2 = DateTime.Parse(row["SSSQZ2"].ToString());
                }
                if (row["TBSJ1"] != null)
                {
                    model.TBSJ1 = row["TBSJ1"].ToString();
                }
                if ((row["TBSJ2"] != null) && (row["TBSJ2"].ToString() != ""))
                {
                    model.TBSJ2 = DateTime.Parse(row["TBSJ2"].ToString());
                }
                if (row["XM1"] != null)
                {
                    model.XM1 = row["XM1"].ToString();
                }
                if (row["XM2"] != null)
                {
                    model.XM2 = row["XM2"].ToString();
                }
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                // These four amount columns follow the same rule as BQXSBDCDXSE: decimal.Parse
                // only when the cell text is non-empty.
                if ((row["BQHJJLW"] != null) && (row["BQHJJLW"].ToString() != ""))
                {
                    model.BQHJJLW = decimal.Parse(row["BQHJJLW"].ToString());
                }
                if ((row["BQFWBDCHWXZC"] != null) && (row["BQFWBDCHWXZC"].ToString() != ""))
                {
                    model.BQFWBDCHWXZC = decimal.Parse(row["BQFWBDCHWXZC"].ToString());
                }
                if ((row["LJHJJLW"] != null) && (row["LJHJJLW"].ToString() != ""))
                {
                    model.LJHJJLW = decimal.Parse(row["LJHJJLW"].ToString());
                }
                if ((row["LJFWBDCHWXZC"] != null) && (row["LJFWBDCHWXZC"].ToString() != ""))
                {
                    model.LJFWBDCHWXZC = decimal.Parse(row["LJFWBDCHWXZC"].ToString());
                }
                // BY1 to BY5 are plain string columns, mapped one to one onto the model's BY1 to
                // BY5.
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Deletes by BXH alone, so every LC row under that BXH goes. The pair's value is the
        /// SqlParameter array, boxed as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZXGM_YBSB_ZB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, but does not run, a parameterised insert for one model. The caller decides when
        /// the command executes and alongside which others.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZXGM_YBSB_ZB(");
            strSql.Append("BQXSBDCDXSE,BXH,LC,SSSQ,SSSQQ1,SSSQQ2,SSSQZ1,SSSQZ2,TBSJ1,TBSJ2,XM1,XM2,HC,BQHJJLW,BQFWBDCHWXZC,LJHJJLW,LJFWBDCHWXZC,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BQXSBDCDXSE,@BXH,@LC,@SSSQ,@SSSQQ1,@SSSQQ2,@SSSQZ1,@SSSQZ2,@TBSJ1,@TBSJ2,@XM1,@XM2,@HC,@BQHJJLW,@BQFWBDCHWXZC,@LJHJJLW,@LJFWBDCHWXZC,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // This array holds 22 entries in exactly the order of the insert column list. The
            // DateTime parameters have no size, and the string ones are VarChar with size 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BQXSBDCDXSE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200), new SqlParameter("@SSSQQ1", SqlDbType.VarChar, 200), new SqlParameter("@SSSQQ2", SqlDbType.DateTime), new SqlParameter("@SSSQZ1", SqlDbType.VarChar, 200), new SqlParameter("@SSSQZ2", SqlDbType.DateTime), new SqlParameter("@TBSJ1", SqlDbType.VarChar, 200), new SqlParameter("@TBSJ2", SqlDbType.DateTime), new SqlParameter("@XM1", SqlDbType.VarChar, 200), new SqlParameter("@XM2", SqlDbType.VarChar, 200), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@BQHJJLW", SqlDbType.Decimal, 9), new SqlParameter("@BQFWBDCHWXZC", SqlDbType.Decimal, 9), new SqlParameter("@LJHJJLW", SqlDbType.Decimal, 9), new SqlParameter("@LJFWBDCHWXZC", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            // parameters[0] is BQXSBDCDXSE, not BXH, because it comes first in the column list.
            // Every index below must follow that list, or values land in the wrong columns.
            parameters[0].Value = model.Bqxsbdcdxse;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.LC;
            parameters[3].Value = model.SSSQ;
            parameters[4].Value = model.SSSQQ1;
            parameters[5].Value = model.SSSQQ2;
            parameters[6].Value = model.SSSQZ1;
            parameters[7].Value = model.SSSQZ2;
            parameters[8].Value = model.TBSJ1;
            parameters[9].Value = model.TBSJ2;
            parameters[10].Value = model.XM1;
            parameters[11].Value = model.XM2;
            parameters[12].Value = model.HC;
            parameters[13].Value = model.BQHJJLW;
            parameters[14].Value = model.BQFWBDCHWXZC;
            parameters[15].Value = model.LJHJJLW;
            parameters[16].Value = model.LJFWBDCHWXZC;
            parameters[17].Value = model.BY1;
            parameters[18].Value = model.BY2;
            parameters[19].Value = model.BY3;
            parameters[20].Value = model.BY4;
            parameters[21].Value = model.BY5;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
