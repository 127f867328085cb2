/*
 * Transfers rows of TS_SD_YJA_GDZCJSZJYHMXB between the database and Model.TS_SD_YJA_GDZCJSZJYHMXB
 * through DbHelperSQL; each row has integer BXH and LC, text HC, XM and BY1 to BY3, and six
 * decimal amounts. GetModel and GetList run selects whose rows DataRowToModel converts by column
 * name, and the private GetAddSql builds one parameterised insert per model. DeleteAddTran
 * combines a delete of every row for one BXH with those inserts, in that order, in a single list
 * handed to DbHelperSQL.ExecuteSqlTran, while Delete does the removal on its own.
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
    /// 数据访问类:TS_SD_YJA_GDZCJSZJYHMXB
    /// </summary>
    public class TS_SD_YJA_GDZCJSZJYHMXB
    {
        /// <summary>
        /// Hands BXH and this table's name to DbHelperSQL.GetMaxID.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_YJA_GDZCJSZJYHMXB");
        }
        public Model.TS_SD_YJA_GDZCJSZJYHMXB DataRowToModel(DataRow row)
        {
            Model.TS_SD_YJA_GDZCJSZJYHMXB model = new Model.TS_SD_YJA_GDZCJSZJYHMXB();
            // Without a row the method still returns a new model, just with nothing assigned.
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
                // HC is copied as a string even though BXH and LC beside it are parsed as
                // integers, so a stored 3 arrives as "3".
                if ((row["HC"] != null) && (row["HC"].ToString() != ""))
                {
                    model.HC = row["HC"].ToString();
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                if ((row["ZCYZ"] != null) && (row["ZCYZ"].ToString() != ""))
                {
                    // Each of the six amount columns from ZCYZ to XSJSZJYHJE goes through
                    // decimal.Parse of its own ToString in the current culture; DBNull yields
                    // empty text and the property is skipped.
                    model.ZCYZ = decimal.Parse(row["ZCYZ"].ToString());
                }
                if ((row["ZZZJJE"] != null) && (row["ZZZJJE"].ToString() != ""))
                {
                    model.ZZZJJE = decimal.Parse(row["ZZZJJE"].ToString());
                }
                if ((row["AZSSGDJSDYBZJJE"] != null) && (row["AZSSGDJSDYBZJJE"].ToString() != ""))
                {
                    model.AZSSGDJSDYBZJJE = decimal.Parse(row["AZSSGDJSDYBZJJE"].ToString());
                }
                if ((row["XSJSZJYHJSDZJJE"] != null) && (row["XSJSZJYHJSDZJJE"].ToString() != ""))
                {
                    model.XSJSZJYHJSDZJJE = decimal.Parse(row["XSJSZJYHJSDZJJE"].ToString());
                }
                if ((row["NSTJJE"] != null) && (row["NSTJJE"].ToString() != ""))
                {
                    model.NSTJJE = decimal.Parse(row["NSTJJE"].ToString());
                }
                if ((row["XSJSZJYHJE"] != null) && (row["XSJSZJYHJE"].ToString() != ""))
                {
                    model.XSJSZJYHJE = decimal.Parse(row["XSJSZJYHJE"].ToString());
                }
                // BY1 to BY3 are plain strings; as with HC and XM, an empty stored string is not
                // assigned.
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
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // These thirteen columns are the same set DataRowToModel reads; any column added to
            // the table must appear here, in GetModel's select and in GetAddSql.
            builder.Append("select BXH,LC,HC,XM,ZCYZ,ZZZJJE,AZSSGDJSDYBZJJE,XSJSZJYHJSDZJJE,NSTJJE,XSJSZJYHJE,BY1,BY2,BY3 ");
            builder.Append(" FROM TS_SD_YJA_GDZCJSZJYHMXB ");
            // With a blank strWhere the query has no where clause and returns all rows; strWhere
            // itself must not be null.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_YJA_GDZCJSZJYHMXB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_YJA_GDZCJSZJYHMXB(");
            builder.Append("BXH,LC,HC,XM,ZCYZ,ZZZJJE,AZSSGDJSDYBZJJE,XSJSZJYHJSDZJJE,NSTJJE,XSJSZJYHJE,BY1,BY2,BY3)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@HC,@XM,@ZCYZ,@ZZZJJE,@AZSSGDJSDYBZJJE,@XSJSZJYHJSDZJJE,@NSTJJE,@XSJSZJYHJE,@BY1,@BY2,@BY3)");
            // Positions 0 to 12 follow the insert's column order, and the Value assignments below
            // depend on those positions rather than on names.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HC", SqlDbType.VarChar, 500), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@ZCYZ", SqlDbType.Decimal, 9), new SqlParameter("@ZZZJJE", SqlDbType.Decimal, 9), new SqlParameter("@AZSSGDJSDYBZJJE", SqlDbType.Decimal, 9), new SqlParameter("@XSJSZJYHJSDZJJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTJJE", SqlDbType.Decimal, 9), new SqlParameter("@XSJSZJYHJE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HC;
            parameters[3].Value = model.XM;
            parameters[4].Value = model.ZCYZ;
            parameters[5].Value = model.ZZZJJE;
            parameters[6].Value = model.AZSSGDJSDYBZJJE;
            parameters[7].Value = model.XSJSZJYHJSDZJJE;
            parameters[8].Value = model.NSTJJE;
            parameters[9].Value = model.XSJSZJYHJE;
            parameters[10].Value = model.BY1;
            parameters[11].Value = model.BY2;
            parameters[12].Value = model.BY3;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_YJA_GDZCJSZJYHMXB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // The affected-row count from ExecuteSql decides the result; zero rows for this BXH
            // gives false.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SD_YJA_GDZCJSZJYHMXB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,HC,XM,ZCYZ,ZZZJJE,AZSSGDJSDYBZJJE,XSJSZJYHJSDZJJE,NSTJJE,XSJSZJYHJE,BY1,BY2,BY3 from TS_SD_YJA_GDZCJSZJYHMXB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is converted, so duplicate BXH and LC pairs return just one; an
            // empty result gives null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_YJA_GDZCJSZJYHMXB> lst)
        {
            // Collects SQL text and parameter arrays as pairs; the delete is appended first,
            // before any insert.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_YJA_GDZCJSZJYHMXB ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_YJA_GDZCJSZJYHMXB item in lst)
            {
                // Adds one insert per model in lst order, each with the model's own BXH; an empty
                // lst leaves just the delete, and a null lst throws before ExecuteSqlTran runs.
                cmdLst.Add(this.GetAddSql(item));
            }
            // Nothing is executed until this call; the list is handed over with the delete at
            // index 0.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
