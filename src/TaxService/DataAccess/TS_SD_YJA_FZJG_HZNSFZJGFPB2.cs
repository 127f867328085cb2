/*
 * Stores and loads rows of TS_SD_YJA_FZJG_HZNSFZJGFPB2 as Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2
 * objects through DbHelperSQL; each row has fourteen columns: integer BXH and LC, the text fields
 * FZJGNSRSBH, FZJGMC, XSDFJMFD and BY1 to BY3, and six decimals. The query methods GetModel and
 * GetList return rows that DataRowToModel maps by column name. Writes work per BXH: Delete clears
 * those rows, and DeleteAddTran pairs that clear with fresh inserts built by GetAddSql and passes
 * the ordered list to DbHelperSQL.ExecuteSqlTran. Each call builds its own SQL text and
 * parameters, so calls share nothing.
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
    /// 数据访问类:TS_SD_YJA_FZJG_HZNSFZJGFPB2
    /// </summary>
    public class TS_SD_YJA_FZJG_HZNSFZJGFPB2
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with BXH and this table's name; the int comes back
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_YJA_FZJG_HZNSFZJGFPB2");
        }
        public Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2 DataRowToModel(DataRow row)
        {
            Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2 model = new Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2();
            // A null row returns an unfilled model instead of throwing, and the caller cannot tell
            // it from a row whose columns are all NULL.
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
                // Identifier and name columns stay strings, copied through ToString; an empty
                // string is treated like NULL and not assigned.
                if ((row["FZJGNSRSBH"] != null) && (row["FZJGNSRSBH"].ToString() != ""))
                {
                    model.FZJGNSRSBH = row["FZJGNSRSBH"].ToString();
                }
                if ((row["FZJGMC"] != null) && (row["FZJGMC"].ToString() != ""))
                {
                    model.FZJGMC = row["FZJGMC"].ToString();
                }
                if ((row["YYSR"] != null) && (row["YYSR"].ToString() != ""))
                {
                    model.YYSR = decimal.Parse(row["YYSR"].ToString());
                }
                if ((row["ZGXC"] != null) && (row["ZGXC"].ToString() != ""))
                {
                    model.ZGXC = decimal.Parse(row["ZGXC"].ToString());
                }
                if ((row["ZCZE"] != null) && (row["ZCZE"].ToString() != ""))
                {
                    model.ZCZE = decimal.Parse(row["ZCZE"].ToString());
                }
                // FPBL is parsed as a decimal like the amounts, so a value read as 0.25 comes back
                // as 0.25m; a non-numeric value makes decimal.Parse throw.
                if ((row["FPBL"] != null) && (row["FPBL"].ToString() != ""))
                {
                    model.FPBL = decimal.Parse(row["FPBL"].ToString());
                }
                // XSDFJMFD is kept as text while XSDFJMJE just below is parsed as a decimal, so
                // the two differ in both model type and parameter type.
                if ((row["XSDFJMFD"] != null) && (row["XSDFJMFD"].ToString() != ""))
                {
                    model.XSDFJMFD = row["XSDFJMFD"].ToString();
                }
                if ((row["XSDFJMJE"] != null) && (row["XSDFJMJE"].ToString() != ""))
                {
                    model.XSDFJMJE = decimal.Parse(row["XSDFJMJE"].ToString());
                }
                if ((row["FPSE"] != null) && (row["FPSE"].ToString() != ""))
                {
                    model.FPSE = decimal.Parse(row["FPSE"].ToString());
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
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // The select lists all fourteen columns DataRowToModel reads; if one were dropped
            // here, the mapper would throw on GetList rows.
            builder.Append("select BXH,LC,FZJGNSRSBH,FZJGMC,YYSR,ZGXC,ZCZE,FPBL,XSDFJMFD,XSDFJMJE,FPSE,BY1,BY2,BY3 ");
            builder.Append(" FROM TS_SD_YJA_FZJG_HZNSFZJGFPB2 ");
            // A blank filter returns every row; a null filter throws from Trim before any query is
            // sent.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_YJA_FZJG_HZNSFZJGFPB2(");
            builder.Append("BXH,LC,FZJGNSRSBH,FZJGMC,YYSR,ZGXC,ZCZE,FPBL,XSDFJMFD,XSDFJMJE,FPSE,BY1,BY2,BY3)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@FZJGNSRSBH,@FZJGMC,@YYSR,@ZGXC,@ZCZE,@FPBL,@XSDFJMFD,@XSDFJMJE,@FPSE,@BY1,@BY2,@BY3)");
            // The array order mirrors the insert's column list and the index assignments below;
            // text columns use VarChar and amounts use Decimal, matching how DataRowToModel parses
            // them.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FZJGNSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 500), new SqlParameter("@YYSR", SqlDbType.Decimal, 9), new SqlParameter("@ZGXC", SqlDbType.Decimal, 9), new SqlParameter("@ZCZE", SqlDbType.Decimal, 9), new SqlParameter("@FPBL", SqlDbType.Decimal, 9), new SqlParameter("@XSDFJMFD", SqlDbType.VarChar, 500), new SqlParameter("@XSDFJMJE", SqlDbType.Decimal, 9), new SqlParameter("@FPSE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FZJGNSRSBH;
            parameters[3].Value = model.FZJGMC;
            parameters[4].Value = model.YYSR;
            parameters[5].Value = model.ZGXC;
            parameters[6].Value = model.ZCZE;
            parameters[7].Value = model.FPBL;
            parameters[8].Value = model.XSDFJMFD;
            parameters[9].Value = model.XSDFJMJE;
            parameters[10].Value = model.FPSE;
            parameters[11].Value = model.BY1;
            parameters[12].Value = model.BY2;
            parameters[13].Value = model.BY3;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_YJA_FZJG_HZNSFZJGFPB2 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // Any positive affected-row count gives true; LC is not part of the filter.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,FZJGNSRSBH,FZJGMC,YYSR,ZGXC,ZCZE,FPBL,XSDFJMFD,XSDFJMJE,FPSE,BY1,BY2,BY3 from TS_SD_YJA_FZJG_HZNSFZJGFPB2 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Takes the first row of the first table; no rows means null, and any further matches
            // are ignored.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the rows of inBXH: the delete goes into the list first and the inserts follow,
        /// with each model's own BXH used as given.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_YJA_FZJG_HZNSFZJGFPB2 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An empty lst sends only the delete; a null lst throws in this loop before
            // DbHelperSQL is called.
            foreach (Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The whole ordered list goes to ExecuteSqlTran in one call, so callers have no
            // separate delete or insert step to sequence.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
