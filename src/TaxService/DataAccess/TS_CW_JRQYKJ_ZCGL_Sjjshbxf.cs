/*
 * Reads rows of the TS_CW_JRQYKJ_ZCGL_Sjjshbxf table into models and replaces every row that
 * shares one BXH value. GetList selects exactly the seven columns that DataRowToModel reads, so
 * the rows it returns can be converted one at a time. DeleteAddTran queues a delete for one BXH,
 * then one insert per model built by GetAddSql, and passes the whole list to
 * DbHelperSQL.ExecuteSqlTran. The class holds no fields, so each call builds its own SQL text and
 * parameters.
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
    /// 数据访问类:TS_CW_JRQYKJ_ZCGL_Sjjshbxf
    /// </summary>
    public class TS_CW_JRQYKJ_ZCGL_Sjjshbxf
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID reports for the BXH column of this table,
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_JRQYKJ_ZCGL_Sjjshbxf");
        }
        /// <summary>
        /// The Model qualifier is required because, inside this class, the bare type name means the
        /// data access class itself. The row must contain all seven columns read below, as rows
        /// from GetList do, because indexing a column the row lacks throws.
        /// </summary>
        public Model.TS_CW_JRQYKJ_ZCGL_Sjjshbxf DataRowToModel(DataRow row)
        {
            Model.TS_CW_JRQYKJ_ZCGL_Sjjshbxf model = new Model.TS_CW_JRQYKJ_ZCGL_Sjjshbxf();
            // A null row gives back a model whose properties all keep their defaults.
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose string form is empty, so that column is
                // skipped and its property keeps its default. A stored 12.50 becomes "12.50" and
                // then 12.50m.
                if ((row["BNYIJS"] != null) && (row["BNYIJS"].ToString() != ""))
                {
                    model.BNYIJS = decimal.Parse(row["BNYIJS"].ToString());
                }
                if ((row["BNYINGJS"] != null) && (row["BNYINGJS"].ToString() != ""))
                {
                    model.BNYINGJS = decimal.Parse(row["BNYINGJS"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // BXH and LC must hold integer text, because int.Parse throws on a value such
                    // as "3.5".
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["NCWJS"] != null) && (row["NCWJS"].ToString() != ""))
                {
                    model.NCWJS = decimal.Parse(row["NCWJS"].ToString());
                }
                if ((row["NMWJS"] != null) && (row["NMWJS"].ToString() != ""))
                {
                    model.NMWJS = decimal.Parse(row["NMWJS"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNYIJS,BNYINGJS,BXH,LC,NCWJS,NMWJS,XM ");
            builder.Append(" FROM TS_CW_JRQYKJ_ZCGL_Sjjshbxf ");
            // strWhere must not be null because Trim is called on it. An empty or blank string
            // returns all rows, and any other text is appended exactly as given after "where".
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs the insert text with its parameter array, boxed as object, so it can join the
        /// command list that DeleteAddTran builds.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_JRQYKJ_ZCGL_Sjjshbxf model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_JRQYKJ_ZCGL_Sjjshbxf(");
            builder.Append("BNYIJS,BNYINGJS,BXH,LC,NCWJS,NMWJS,XM)");
            builder.Append(" values (");
            builder.Append("@BNYIJS,@BNYINGJS,@BXH,@LC,@NCWJS,@NMWJS,@XM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNYIJS", SqlDbType.Decimal, 9), new SqlParameter("@BNYINGJS", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NCWJS", SqlDbType.Decimal, 9), new SqlParameter("@NMWJS", SqlDbType.Decimal, 9), new SqlParameter("@XM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BNYIJS;
            parameters[1].Value = model.BNYINGJS;
            parameters[2].Value = model.BXH;
            parameters[3].Value = model.LC;
            parameters[4].Value = model.NCWJS;
            parameters[5].Value = model.NMWJS;
            parameters[6].Value = model.XM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Each inserted row keeps the BXH already set on its item, and inBXH only chooses which
        /// existing rows are deleted. An empty list queues just the delete. A null list throws in
        /// the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_JRQYKJ_ZCGL_Sjjshbxf> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_JRQYKJ_ZCGL_Sjjshbxf ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                // The delete is queued first so that, if the commands run in list order, the old
                // rows are cleared before the inserts. If it came last, it would also remove any
                // new item whose BXH equals inBXH.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_JRQYKJ_ZCGL_Sjjshbxf item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
