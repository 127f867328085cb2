/*
 * Reads and rewrites the OD_ZZ_XGM_FB01 rows of a BXH group, one row per LC with 16 decimal
 * amounts. GetModel fetches a single row by BXH and LC, GetList fetches any filtered set, and both
 * leave the mapping of rows to DataRowToModel. DeleteAddTran replaces a whole group in one call to
 * DbHelperSQL.ExecuteSqlTran, with the delete from GetDeleteSql first and then the inserts from
 * GetAddSql. Four places list the same 18 columns: the select in GetModel, the select in GetList,
 * the insert text and its parameter array. A column change has to touch all of them.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_XGM_FB01
    {
        /// <summary>
        /// Both keys are parameters, so only an exact (BXH, LC) match is returned. If several rows
        /// match, only the first is mapped; if none match, the result is null, so callers must
        /// check it.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BHSXSE,BQFSE,BQKCE1,BQKCE2,HSXSE,L10BQFSE,L11BQKCE,L12QMYE,L13QBHSSR,L14BQKCE,L15HSXSE,L16BHSXSE,L9QCYE,QBSR,QCYE,QMYE from OD_ZZ_XGM_FB01 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Tables[0] assumes the DataSet from Query holds at least one table; only its row
            // count decides between a model and null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete is added before any insert, so the stored rows for inBXH are cleared before
        /// the list's rows go in, and an empty list only clears. Each model adds one insert, so
        /// five models give six commands.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BHSXSE,BQFSE,BQKCE1,BQKCE2,HSXSE,L10BQFSE,L11BQKCE,L12QMYE,L13QBHSSR,L14BQKCE,L15HSXSE,L16BHSXSE,L9QCYE,QBSR,QCYE,QMYE ");
            strSql.Append(" FROM OD_ZZ_XGM_FB01 ");
            // strWhere is raw SQL placed after "where". Empty or whitespace text selects every
            // row, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01();
            if (row != null)
            {
                // The int and decimal columns all follow one rule: a DB null prints as empty text,
                // so the parse is skipped and the property keeps what the new model holds.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BHSXSE"] != null) && (row["BHSXSE"].ToString() != ""))
                {
                    model.BHSXSE = decimal.Parse(row["BHSXSE"].ToString());
                }
                if ((row["BQFSE"] != null) && (row["BQFSE"].ToString() != ""))
                {
                    model.BQFSE = decimal.Parse(row["BQFSE"].ToString());
                }
                if ((row["BQKCE1"] != null) && (row["BQKCE1"].ToString() != ""))
                {
                    model.BQKCE1 = decimal.Parse(row["BQKCE1"].ToString());
                }
                if ((row["BQKCE2"] != null) && (row["BQKCE2"].ToString() != ""))
                {
                    model.BQKCE2 = decimal.Parse(row["BQKCE2"].ToString());
                }
                if ((row["HSXSE"] != null) && (row["HSXSE"].ToString() != ""))
                {
                    model.HSXSE = decimal.Parse(row["HSXSE"].ToString());
                }
                // Columns L9QCYE to L16BHSXSE map to properties in mixed case, such as L10BQFSE to
                // L10Bqfse; GetAddSql writes from the same properties.
                if ((row["L10BQFSE"] != null) && (row["L10BQFSE"].ToString() != ""))
                {
                    model.L10Bqfse = decimal.Parse(row["L10BQFSE"].ToString());
                }
                if ((row["L11BQKCE"] != null) && (row["L11BQKCE"].ToString() != ""))
                {
                    model.L11Bqkce = decimal.Parse(row["L11BQKCE"].ToString());
                }
                if ((row["L12QMYE"] != null) && (row["L12QMYE"].ToString() != ""))
                {
                    model.L12Qmye = decimal.Parse(row["L12QMYE"].ToString());
                }
                if ((row["L13QBHSSR"] != null) && (row["L13QBHSSR"].ToString() != ""))
                {
                    model.L13Qbhssr = decimal.Parse(row["L13QBHSSR"].ToString());
                }
                if ((row["L14BQKCE"] != null) && (row["L14BQKCE"].ToString() != ""))
                {
                    model.L14Bqkce = decimal.Parse(row["L14BQKCE"].ToString());
                }
                if ((row["L15HSXSE"] != null) && (row["L15HSXSE"].ToString() != ""))
                {
                    model.L15Hsxse = decimal.Parse(row["L15HSXSE"].ToString());
                }
                if ((row["L16BHSXSE"] != null) && (row["L16BHSXSE"].ToString() != ""))
                {
                    model.L16Bhsxse = decimal.Parse(row["L16BHSXSE"].ToString());
                }
                if ((row["L9QCYE"] != null) && (row["L9QCYE"].ToString() != ""))
                {
                    model.L9Qcye = decimal.Parse(row["L9QCYE"].ToString());
                }
                if ((row["QBSR"] != null) && (row["QBSR"].ToString() != ""))
                {
                    model.QBSR = decimal.Parse(row["QBSR"].ToString());
                }
                if ((row["QCYE"] != null) && (row["QCYE"].ToString() != ""))
                {
                    model.QCYE = decimal.Parse(row["QCYE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Deletes on BXH only, so every LC row for it goes. The Value of the returned pair is the
        /// SqlParameter array held as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_XGM_FB01 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_XGM_FB01(");
            strSql.Append("BXH,LC,BHSXSE,BQFSE,BQKCE1,BQKCE2,HSXSE,L10BQFSE,L11BQKCE,L12QMYE,L13QBHSSR,L14BQKCE,L15HSXSE,L16BHSXSE,L9QCYE,QBSR,QCYE,QMYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BHSXSE,@BQFSE,@BQKCE1,@BQKCE2,@HSXSE,@L10BQFSE,@L11BQKCE,@L12QMYE,@L13QBHSSR,@L14BQKCE,@L15HSXSE,@L16BHSXSE,@L9QCYE,@QBSR,@QCYE,@QMYE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BHSXSE", SqlDbType.Decimal, 9), new SqlParameter("@BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@BQKCE1", SqlDbType.Decimal, 9), new SqlParameter("@BQKCE2", SqlDbType.Decimal, 9), new SqlParameter("@HSXSE", SqlDbType.Decimal, 9), new SqlParameter("@L10BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@L11BQKCE", SqlDbType.Decimal, 9), new SqlParameter("@L12QMYE", SqlDbType.Decimal, 9), new SqlParameter("@L13QBHSSR", SqlDbType.Decimal, 9), new SqlParameter("@L14BQKCE", SqlDbType.Decimal, 9), new SqlParameter("@L15HSXSE", SqlDbType.Decimal, 9), new SqlParameter("@L16BHSXSE", SqlDbType.Decimal, 9), new SqlParameter("@L9QCYE", SqlDbType.Decimal, 9), new SqlParameter("@QBSR", SqlDbType.Decimal, 9), new SqlParameter("@QCYE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BHSXSE;
            parameters[3].Value = model.BQFSE;
            parameters[4].Value = model.BQKCE1;
            parameters[5].Value = model.BQKCE2;
            parameters[6].Value = model.HSXSE;
            parameters[7].Value = model.L10Bqfse;
            parameters[8].Value = model.L11Bqkce;
            parameters[9].Value = model.L12Qmye;
            parameters[10].Value = model.L13Qbhssr;
            parameters[11].Value = model.L14Bqkce;
            parameters[12].Value = model.L15Hsxse;
            parameters[13].Value = model.L16Bhsxse;
            // L9QCYE comes after L16BHSXSE in both SQL lists and in the array, so its index is 14,
            // not 7.
            parameters[14].Value = model.L9Qcye;
            parameters[15].Value = model.QBSR;
            parameters[16].Value = model.QCYE;
            parameters[17].Value = model.QMYE;
            // The pair has the same shape GetDeleteSql returns, SQL text as Key and the array as
            // Value, so both kinds can share one command list.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
