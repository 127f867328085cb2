/*
 * Reads and writes table TS_SDSAN2017_A105080 for the model of the same name, with column names
 * used as property names throughout. GetList and GetModel query through DbHelperSQL.Query, and
 * GetModel turns its first hit into a model with DataRowToModel. DeleteAddTran rewrites a whole
 * BXH group. It queues one delete, adds an insert per model from the private GetAddSql, and runs
 * the batch with ExecuteSqlTran. With 26 columns, the select lists, insert text, parameter array
 * and Value assignments must stay aligned whenever a column changes.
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
    /// 数据访问类:TS_SDSAN2017_A105080
    /// </summary>
    public class TS_SDSAN2017_A105080
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID gives for column BXH of this table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SDSAN2017_A105080");
        }
        /// <summary>
        /// Every column below must be present in the row, or the DataRow indexer throws
        /// ArgumentException. The Model. prefix picks the model type over this class, which has the
        /// same name.
        /// </summary>
        public Model.TS_SDSAN2017_A105080 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A105080 model = new Model.TS_SDSAN2017_A105080();
            // For a null row the method returns a fresh model rather than null, with every
            // property as the model's constructor leaves it.
            if (row != null)
            {
                // DBNull.Value is not null but prints as "", so the second test keeps database
                // NULLs out of int.Parse and decimal.Parse. A NULL in BNZJTXE, for example, leaves
                // that property untouched.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                // Columns ZCYZ to NSTZJE are read with decimal.Parse under the current culture,
                // which throws on text it cannot read as a number.
                if ((row["ZCYZ"] != null) && (row["ZCYZ"].ToString() != ""))
                {
                    model.ZCYZ = decimal.Parse(row["ZCYZ"].ToString());
                }
                if ((row["BNZJTXE"] != null) && (row["BNZJTXE"].ToString() != ""))
                {
                    model.BNZJTXE = decimal.Parse(row["BNZJTXE"].ToString());
                }
                if ((row["ZZJELJZJTXE"] != null) && (row["ZZJELJZJTXE"].ToString() != ""))
                {
                    model.ZZJELJZJTXE = decimal.Parse(row["ZZJELJZJTXE"].ToString());
                }
                if ((row["ZCJSJC"] != null) && (row["ZCJSJC"].ToString() != ""))
                {
                    model.ZCJSJC = decimal.Parse(row["ZCJSJC"].ToString());
                }
                if ((row["SSZJE"] != null) && (row["SSZJE"].ToString() != ""))
                {
                    model.SSZJE = decimal.Parse(row["SSZJE"].ToString());
                }
                if ((row["XSJSZJZCZJSDJETXE"] != null) && (row["XSJSZJZCZJSDJETXE"].ToString() != ""))
                {
                    model.XSJSZJZCZJSDJETXE = decimal.Parse(row["XSJSZJZCZJSDJETXE"].ToString());
                }
                if ((row["JSZJTJE"] != null) && (row["JSZJTJE"].ToString() != ""))
                {
                    model.JSZJTJE = decimal.Parse(row["JSZJTJE"].ToString());
                }
                if ((row["SSJELJZJTXE"] != null) && (row["SSJELJZJTXE"].ToString() != ""))
                {
                    model.SSJELJZJTXE = decimal.Parse(row["SSJELJZJTXE"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
                if ((row["BY1"] != null) && (row["BY1"].ToString() != ""))
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if ((row["BY2"] != null) && (row["BY2"].ToString() != ""))
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if ((row["BY3"] != null) && (row["BY3"].ToString() != ""))
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if ((row["BY4"] != null) && (row["BY4"].ToString() != ""))
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if ((row["BY5"] != null) && (row["BY5"].ToString() != ""))
                {
                    model.BY5 = row["BY5"].ToString();
                }
                if ((row["BY6"] != null) && (row["BY6"].ToString() != ""))
                {
                    model.BY6 = row["BY6"].ToString();
                }
                if ((row["BY7"] != null) && (row["BY7"].ToString() != ""))
                {
                    model.BY7 = row["BY7"].ToString();
                }
                if ((row["BY8"] != null) && (row["BY8"].ToString() != ""))
                {
                    model.BY8 = row["BY8"].ToString();
                }
                // BY9 to BY14 occur in this table only. They are copied as plain text like BY1 to
                // BY8.
                if ((row["BY9"] != null) && (row["BY9"].ToString() != ""))
                {
                    model.BY9 = row["BY9"].ToString();
                }
                if ((row["BY10"] != null) && (row["BY10"].ToString() != ""))
                {
                    model.BY10 = row["BY10"].ToString();
                }
                if ((row["BY11"] != null) && (row["BY11"].ToString() != ""))
                {
                    model.BY11 = row["BY11"].ToString();
                }
                if ((row["BY12"] != null) && (row["BY12"].ToString() != ""))
                {
                    model.BY12 = row["BY12"].ToString();
                }
                if ((row["BY13"] != null) && (row["BY13"].ToString() != ""))
                {
                    model.BY13 = row["BY13"].ToString();
                }
                if ((row["BY14"] != null) && (row["BY14"].ToString() != ""))
                {
                    model.BY14 = row["BY14"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// With an empty or whitespace strWhere no where clause is added and every row comes back.
        /// Any other text is appended verbatim, so strWhere "LC=2" selects rows whose LC is 2. A
        /// null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XMMC,ZCYZ,BNZJTXE,ZZJELJZJTXE,ZCJSJC,SSZJE,XSJSZJZCZJSDJETXE,JSZJTJE,SSJELJZJTXE,NSTZJE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14 ");
            builder.Append(" FROM TS_SDSAN2017_A105080 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text paired with its SqlParameter array, typed as object, for
        /// DeleteAddTran to batch. Nothing is sent to the database here.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A105080 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A105080(");
            builder.Append("BXH,LC,XMMC,ZCYZ,BNZJTXE,ZZJELJZJTXE,ZCJSJC,SSZJE,XSJSZJZCZJSDJETXE,JSZJTJE,SSJELJZJTXE,NSTZJE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XMMC,@ZCYZ,@BNZJTXE,@ZZJELJZJTXE,@ZCJSJC,@SSZJE,@XSJSZJZCZJSDJETXE,@JSZJTJE,@SSJELJZJTXE,@NSTZJE,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8,@BY9,@BY10,@BY11,@BY12,@BY13,@BY14)");
            // Indexes 0 to 25 mirror the column order in the insert text. BXH and LC are Int, XMMC
            // and BY1 to BY14 are VarChar, and the nine amounts between them are Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@ZCYZ", SqlDbType.Decimal, 9), new SqlParameter("@BNZJTXE", SqlDbType.Decimal, 9), new SqlParameter("@ZZJELJZJTXE", SqlDbType.Decimal, 9), new SqlParameter("@ZCJSJC", SqlDbType.Decimal, 9), new SqlParameter("@SSZJE", SqlDbType.Decimal, 9), new SqlParameter("@XSJSZJZCZJSDJETXE", SqlDbType.Decimal, 9), new SqlParameter("@JSZJTJE", SqlDbType.Decimal, 9), new SqlParameter("@SSJELJZJTXE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500), new SqlParameter("@BY4", SqlDbType.VarChar, 500), new SqlParameter("@BY5", SqlDbType.VarChar, 500), new SqlParameter("@BY6", SqlDbType.VarChar, 500), new SqlParameter("@BY7", SqlDbType.VarChar, 500), new SqlParameter("@BY8", SqlDbType.VarChar, 500), new SqlParameter("@BY9", SqlDbType.VarChar, 500), new SqlParameter("@BY10", SqlDbType.VarChar, 500), new SqlParameter("@BY11", SqlDbType.VarChar, 500), new SqlParameter("@BY12", SqlDbType.VarChar, 500), new SqlParameter("@BY13", SqlDbType.VarChar, 500), new SqlParameter("@BY14", SqlDbType.VarChar, 500) };
            // Each Value assignment depends on the array order above. Moving one parameter without
            // its assignment would put a model value into the wrong column.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XMMC;
            parameters[3].Value = model.ZCYZ;
            parameters[4].Value = model.BNZJTXE;
            parameters[5].Value = model.ZZJELJZJTXE;
            parameters[6].Value = model.ZCJSJC;
            parameters[7].Value = model.SSZJE;
            parameters[8].Value = model.XSJSZJZCZJSDJETXE;
            parameters[9].Value = model.JSZJTJE;
            parameters[10].Value = model.SSJELJZJTXE;
            parameters[11].Value = model.NSTZJE;
            parameters[12].Value = model.BY1;
            parameters[13].Value = model.BY2;
            parameters[14].Value = model.BY3;
            parameters[15].Value = model.BY4;
            parameters[16].Value = model.BY5;
            parameters[17].Value = model.BY6;
            parameters[18].Value = model.BY7;
            parameters[19].Value = model.BY8;
            parameters[20].Value = model.BY9;
            parameters[21].Value = model.BY10;
            parameters[22].Value = model.BY11;
            parameters[23].Value = model.BY12;
            parameters[24].Value = model.BY13;
            parameters[25].Value = model.BY14;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Clears the whole BXH group regardless of LC. It returns true only when ExecuteSql
        /// reports more than zero rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SDSAN2017_A105080 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Finds the single row keyed by BXH and LC. It gives back null when the first table is
        /// empty, and otherwise the model built from its first row.
        /// </summary>
        public Model.TS_SDSAN2017_A105080 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XMMC,ZCYZ,BNZJTXE,ZZJELJZJTXE,ZCJSJC,SSZJE,XSJSZJZCZJSDJETXE,JSZJTJE,SSJELJZJTXE,NSTZJE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14 from TS_SDSAN2017_A105080 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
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
        /// The delete of group inBXH goes into the list before any insert, so the fresh rows
        /// survive it. An empty lst leaves the group empty. Models keep their own BXH, which may
        /// differ from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SDSAN2017_A105080> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SDSAN2017_A105080 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SDSAN2017_A105080 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // All queued commands are passed in one call to ExecuteSqlTran: the delete first, then
            // the inserts in list order.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
