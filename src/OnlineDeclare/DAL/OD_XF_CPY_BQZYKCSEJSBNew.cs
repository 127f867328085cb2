/*
 * Stores and fetches rows of the OD_XF_CPY_BQZYKCSEJSBNew table through DbHelperSQL, covering 25
 * columns of integer, decimal and text data. BXH and LC identify one row, and BXH alone identifies
 * a whole group. Selects are mapped to model objects by DataRowToModel, which treats numeric
 * columns and text columns differently. Saving a group goes through DeleteAddTran: it puts the
 * output of GetDeleteSql ahead of one GetAddSql command per model and gives the list to
 * ExecuteSqlTran. Nothing is kept between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_CPY_BQZYKCSEJSBNew
    {
        /// <summary>
        /// Removes all rows carrying this BXH, across every LC. The result is true only when the
        /// helper reports at least one affected row. With BXH 7 holding LC 1 and 2, both rows are
        /// removed and true is returned; a second call then returns false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQZYKCSEJSBNew ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The select list must name every column that DataRowToModel reads, since looking up an
        /// absent column in a DataRow throws. The method returns null when no row matches and maps
        /// only the first row when there are several.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQZYKCSEJSBNew GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,KCYPLB,KCYPDM,SQKCSL,BQWGRKSL,WTJGSHSL,BQZYKCSL,BQZYKCSE,BQLYWYYLXSCBZYKCSL,QMKCSL,CPMC,CPDM,SQKCSL2,BQRKSL,BQSCLYSL,QMKCSL2,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 from OD_XF_CPY_BQZYKCSEJSBNew ");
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
        /// The delete for inBXH goes first in the command list, followed by one insert per model in
        /// list order. This way the group is emptied before being refilled, and an empty list
        /// clears it. The BXH written for each row comes from its model, not from inBXH, so the two
        /// must agree for the new rows to land in the group just cleared.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQZYKCSEJSBNew> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQZYKCSEJSBNew g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A blank or whitespace-only strWhere adds no filter and returns every row, while a null
        /// strWhere throws at Trim. Non-blank text goes after " where " exactly as given.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,KCYPLB,KCYPDM,SQKCSL,BQWGRKSL,WTJGSHSL,BQZYKCSL,BQZYKCSE,BQLYWYYLXSCBZYKCSL,QMKCSL,CPMC,CPDM,SQKCSL2,BQRKSL,BQSCLYSL,QMKCSL2,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 ");
            strSql.Append(" FROM OD_XF_CPY_BQZYKCSEJSBNew ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The integer and decimal columns are parsed only when their text is non-empty. A DB NULL
        /// turns into DBNull, whose ToString is "", so the property keeps the value a new model
        /// starts with; a value such as 12.50 is parsed with decimal.Parse. A null row gives back
        /// the fresh, unfilled model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQZYKCSEJSBNew DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQZYKCSEJSBNew model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQZYKCSEJSBNew();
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
                // Text columns are tested only against null, and the DataRow indexer returns
                // DBNull rather than null. As a result, a DB NULL here becomes the empty string on
                // the model, and GetAddSql would later write that empty string back rather than
                // NULL.
                if (row["KCYPLB"] != null)
                {
                    model.KCYPLB = row["KCYPLB"].ToString();
                }
                if (row["KCYPDM"] != null)
                {
                    model.KCYPDM = row["KCYPDM"].ToString();
                }
                if ((row["SQKCSL"] != null) && (row["SQKCSL"].ToString() != ""))
                {
                    model.SQKCSL = decimal.Parse(row["SQKCSL"].ToString());
                }
                if ((row["BQWGRKSL"] != null) && (row["BQWGRKSL"].ToString() != ""))
                {
                    model.BQWGRKSL = decimal.Parse(row["BQWGRKSL"].ToString());
                }
                if ((row["WTJGSHSL"] != null) && (row["WTJGSHSL"].ToString() != ""))
                {
                    model.WTJGSHSL = decimal.Parse(row["WTJGSHSL"].ToString());
                }
                if ((row["BQZYKCSL"] != null) && (row["BQZYKCSL"].ToString() != ""))
                {
                    model.BQZYKCSL = decimal.Parse(row["BQZYKCSL"].ToString());
                }
                if ((row["BQZYKCSE"] != null) && (row["BQZYKCSE"].ToString() != ""))
                {
                    model.BQZYKCSE = decimal.Parse(row["BQZYKCSE"].ToString());
                }
                if ((row["BQLYWYYLXSCBZYKCSL"] != null) && (row["BQLYWYYLXSCBZYKCSL"].ToString() != ""))
                {
                    model.BQLYWYYLXSCBZYKCSL = decimal.Parse(row["BQLYWYYLXSCBZYKCSL"].ToString());
                }
                if ((row["QMKCSL"] != null) && (row["QMKCSL"].ToString() != ""))
                {
                    model.QMKCSL = decimal.Parse(row["QMKCSL"].ToString());
                }
                if (row["CPMC"] != null)
                {
                    model.CPMC = row["CPMC"].ToString();
                }
                if (row["CPDM"] != null)
                {
                    model.CPDM = row["CPDM"].ToString();
                }
                // The numbered columns SQKCSL2 and QMKCSL2 are mapped separately from SQKCSL and
                // QMKCSL. Each pair must keep its own entry in the select, the insert and this
                // mapping.
                if ((row["SQKCSL2"] != null) && (row["SQKCSL2"].ToString() != ""))
                {
                    model.SQKCSL2 = decimal.Parse(row["SQKCSL2"].ToString());
                }
                if ((row["BQRKSL"] != null) && (row["BQRKSL"].ToString() != ""))
                {
                    model.BQRKSL = decimal.Parse(row["BQRKSL"].ToString());
                }
                if ((row["BQSCLYSL"] != null) && (row["BQSCLYSL"].ToString() != ""))
                {
                    model.BQSCLYSL = decimal.Parse(row["BQSCLYSL"].ToString());
                }
                if ((row["QMKCSL2"] != null) && (row["QMKCSL2"].ToString() != ""))
                {
                    model.QMKCSL2 = decimal.Parse(row["QMKCSL2"].ToString());
                }
                // The eight BY columns use the same text rule as KCYPLB: a DB NULL becomes "" on
                // the model.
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
                if (row["BY6"] != null)
                {
                    model.BY6 = row["BY6"].ToString();
                }
                if (row["BY7"] != null)
                {
                    model.BY7 = row["BY7"].ToString();
                }
                if (row["BY8"] != null)
                {
                    model.BY8 = row["BY8"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQZYKCSEJSBNew ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert per model without running it. The column list, the placeholder list
        /// and the parameter array all follow the same order, from BXH through BY8, 25 entries
        /// each.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQZYKCSEJSBNew model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_BQZYKCSEJSBNew(");
            strSql.Append("BXH,LC,KCYPLB,KCYPDM,SQKCSL,BQWGRKSL,WTJGSHSL,BQZYKCSL,BQZYKCSE,BQLYWYYLXSCBZYKCSL,QMKCSL,CPMC,CPDM,SQKCSL2,BQRKSL,BQSCLYSL,QMKCSL2,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@KCYPLB,@KCYPDM,@SQKCSL,@BQWGRKSL,@WTJGSHSL,@BQZYKCSL,@BQZYKCSE,@BQLYWYYLXSCBZYKCSL,@QMKCSL,@CPMC,@CPDM,@SQKCSL2,@BQRKSL,@BQSCLYSL,@QMKCSL2,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@KCYPLB", SqlDbType.VarChar, 200), new SqlParameter("@KCYPDM", SqlDbType.VarChar, 200), new SqlParameter("@SQKCSL", SqlDbType.Decimal, 9), new SqlParameter("@BQWGRKSL", SqlDbType.Decimal, 9), new SqlParameter("@WTJGSHSL", SqlDbType.Decimal, 9), new SqlParameter("@BQZYKCSL", SqlDbType.Decimal, 9), new SqlParameter("@BQZYKCSE", SqlDbType.Decimal, 9), new SqlParameter("@BQLYWYYLXSCBZYKCSL", SqlDbType.Decimal, 9), new SqlParameter("@QMKCSL", SqlDbType.Decimal, 9), new SqlParameter("@CPMC", SqlDbType.VarChar, 200), new SqlParameter("@CPDM", SqlDbType.VarChar, 200), new SqlParameter("@SQKCSL2", SqlDbType.Decimal, 9), new SqlParameter("@BQRKSL", SqlDbType.Decimal, 9), new SqlParameter("@BQSCLYSL", SqlDbType.Decimal, 9), new SqlParameter("@QMKCSL2", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@BY6", SqlDbType.VarChar, 200), new SqlParameter("@BY7", SqlDbType.VarChar, 200), new SqlParameter("@BY8", SqlDbType.VarChar, 200) };
            // The array indexes set below must match the order declared above. For example, index
            // 8 is BQZYKCSE and index 17 is BY1, so adding a column means shifting every later
            // index.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.KCYPLB;
            parameters[3].Value = model.KCYPDM;
            parameters[4].Value = model.SQKCSL;
            parameters[5].Value = model.BQWGRKSL;
            parameters[6].Value = model.WTJGSHSL;
            parameters[7].Value = model.BQZYKCSL;
            parameters[8].Value = model.BQZYKCSE;
            parameters[9].Value = model.BQLYWYYLXSCBZYKCSL;
            parameters[10].Value = model.QMKCSL;
            parameters[11].Value = model.CPMC;
            parameters[12].Value = model.CPDM;
            parameters[13].Value = model.SQKCSL2;
            parameters[14].Value = model.BQRKSL;
            parameters[15].Value = model.BQSCLYSL;
            parameters[16].Value = model.QMKCSL2;
            parameters[17].Value = model.BY1;
            parameters[18].Value = model.BY2;
            parameters[19].Value = model.BY3;
            parameters[20].Value = model.BY4;
            parameters[21].Value = model.BY5;
            parameters[22].Value = model.BY6;
            parameters[23].Value = model.BY7;
            parameters[24].Value = model.BY8;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
