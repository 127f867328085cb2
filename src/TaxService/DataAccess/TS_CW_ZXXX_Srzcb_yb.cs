/*
 * Moves rows of table TS_CW_ZXXX_Srzcb_yb between the database and Model.TS_CW_ZXXX_Srzcb_yb
 * objects through calls on DbHelperSQL, keeping no state between calls. Reads go through GetList,
 * and a caller turns each returned DataRow into a model with DataRowToModel. Writes go only
 * through DeleteAddTran, which queues a delete for one BXH followed by one insert per model, each
 * insert built by GetAddSql. The eleven column names appear in the select, the insert and the
 * mapping, so a column change has to be made in all three with matching parameter positions.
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
    /// 数据访问类:TS_CW_ZXXX_Srzcb_yb
    /// </summary>
    public class TS_CW_ZXXX_Srzcb_yb
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_ZXXX_Srzcb_yb");
        }
        /// <summary>
        /// Copies a column into the model only when the cell is not null and its text is non-empty.
        /// A DBNull cell prints as an empty string, so it is skipped and that field keeps the
        /// model's initial value. A null row gives back an unfilled model, not null, and a row
        /// missing any of the eleven columns throws on the indexer.
        /// </summary>
        public Model.TS_CW_ZXXX_Srzcb_yb DataRowToModel(DataRow row)
        {
            Model.TS_CW_ZXXX_Srzcb_yb model = new Model.TS_CW_ZXXX_Srzcb_yb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // Numeric cells round-trip through text: an int cell holding 7 becomes "7" and
                    // parses back to 7, and decimal cells are re-read with the current culture's
                    // number format.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["JZ_BNLJ"] != null) && (row["JZ_BNLJ"].ToString() != ""))
                {
                    model.JZ_BNLJ = decimal.Parse(row["JZ_BNLJ"].ToString());
                }
                if ((row["JZ_BYS"] != null) && (row["JZ_BYS"].ToString() != ""))
                {
                    model.JZ_BYS = decimal.Parse(row["JZ_BYS"].ToString());
                }
                if ((row["JZ_XM"] != null) && (row["JZ_XM"].ToString() != ""))
                {
                    model.JZ_XM = row["JZ_XM"].ToString();
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["SR_BNLJ"] != null) && (row["SR_BNLJ"].ToString() != ""))
                {
                    model.SR_BNLJ = decimal.Parse(row["SR_BNLJ"].ToString());
                }
                if ((row["SR_BYS"] != null) && (row["SR_BYS"].ToString() != ""))
                {
                    model.SR_BYS = decimal.Parse(row["SR_BYS"].ToString());
                }
                if ((row["SR_XM"] != null) && (row["SR_XM"].ToString() != ""))
                {
                    model.SR_XM = row["SR_XM"].ToString();
                }
                if ((row["ZC_BNLJ"] != null) && (row["ZC_BNLJ"].ToString() != ""))
                {
                    model.ZC_BNLJ = decimal.Parse(row["ZC_BNLJ"].ToString());
                }
                if ((row["ZC_BYS"] != null) && (row["ZC_BYS"].ToString() != ""))
                {
                    model.ZC_BYS = decimal.Parse(row["ZC_BYS"].ToString());
                }
                if ((row["ZC_XM"] != null) && (row["ZC_XM"].ToString() != ""))
                {
                    model.ZC_XM = row["ZC_XM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// An empty or whitespace-only strWhere returns the whole table, and any other text is
        /// appended as given, so "BXH=3" ends the query with "where BXH=3". A null strWhere throws
        /// at Trim before any query is sent.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,JZ_BNLJ,JZ_BYS,JZ_XM,LC,SR_BNLJ,SR_BYS,SR_XM,ZC_BNLJ,ZC_BYS,ZC_XM ");
            builder.Append(" FROM TS_CW_ZXXX_Srzcb_yb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert without running it: Key is the SQL text and Value is a new
        /// SqlParameter[] stored as object. Indexes 0 to 10 follow the column order in the text, so
        /// the name list and the index assignments must change together.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_ZXXX_Srzcb_yb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_ZXXX_Srzcb_yb(");
            builder.Append("BXH,JZ_BNLJ,JZ_BYS,JZ_XM,LC,SR_BNLJ,SR_BYS,SR_XM,ZC_BNLJ,ZC_BYS,ZC_XM)");
            builder.Append(" values (");
            builder.Append("@BXH,@JZ_BNLJ,@JZ_BYS,@JZ_XM,@LC,@SR_BNLJ,@SR_BYS,@SR_XM,@ZC_BNLJ,@ZC_BYS,@ZC_XM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@JZ_BNLJ", SqlDbType.Decimal, 9), new SqlParameter("@JZ_BYS", SqlDbType.Decimal, 9), new SqlParameter("@JZ_XM", SqlDbType.VarChar, 500), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SR_BNLJ", SqlDbType.Decimal, 9), new SqlParameter("@SR_BYS", SqlDbType.Decimal, 9), new SqlParameter("@SR_XM", SqlDbType.VarChar, 500), new SqlParameter("@ZC_BNLJ", SqlDbType.Decimal, 9), new SqlParameter("@ZC_BYS", SqlDbType.Decimal, 9), new SqlParameter("@ZC_XM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.JZ_BNLJ;
            parameters[2].Value = model.JZ_BYS;
            parameters[3].Value = model.JZ_XM;
            parameters[4].Value = model.LC;
            parameters[5].Value = model.SR_BNLJ;
            parameters[6].Value = model.SR_BYS;
            parameters[7].Value = model.SR_XM;
            parameters[8].Value = model.ZC_BNLJ;
            parameters[9].Value = model.ZC_BYS;
            parameters[10].Value = model.ZC_XM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Puts the delete of every row whose BXH equals inBXH ahead of the inserts, which follow
        /// in list order, so that, run in list order, the delete cannot remove the new rows. The
        /// whole list then goes to DbHelperSQL.ExecuteSqlTran in one call. An empty lst sends only
        /// the delete, and a null lst throws in the foreach before anything is sent. Each model
        /// keeps its own BXH, which is not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_ZXXX_Srzcb_yb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_ZXXX_Srzcb_yb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_ZXXX_Srzcb_yb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
