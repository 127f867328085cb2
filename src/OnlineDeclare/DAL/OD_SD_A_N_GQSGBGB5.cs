/*
 * Maps table OD_SD_A_N_GQSGBGB5 to its model class through DbHelperSQL. Besides BXH and LC, the
 * table has two int columns, five decimal columns and two datetime columns, and no text column.
 * Reads come from GetModel, which fetches one row by BXH and LC, and from GetList, which fetches
 * many rows by a caller-written filter. Both pass rows to DataRowToModel for conversion. Writes
 * are either an immediate Delete by BXH or a DeleteAddTran batch. That batch combines one
 * GetDeleteSql pair with a GetAddSql pair for each model, in that order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_GQSGBGB5
    {
        /// <summary>
        /// Affects all LC rows under the BXH at once and returns false when nothing was deleted. To
        /// drop one LC row, the caller has to go through another path.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_GQSGBGB5 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns null when no row has both numbers. Otherwise it builds the model from row 0 of
        /// the first table in the result set.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB5 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BSGQYYYGXJSJCSFBCBB,FGQZFE,GQSGFGMDGQZQBGQDBL,GQSGFGQZFJEZZFZEDBL,GQSGFSSGGQDGSBGDJR,GQSGJYZFZE,GQZRHTSXR,QZGQZFE,ZRFYSGFSFWGLQY from OD_SD_A_N_GQSGBGB5 ");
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
        /// The batch order is fixed: the delete of inBXH comes first, followed by the inserts in
        /// the order of lst. For example, a list of three models gives four commands, and a list
        /// with none gives one. The whole list goes to ExecuteSqlTran in one call.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB5> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB5 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The filter text is placed into the statement as it stands. Blank text leaves out the
        /// where clause, so the whole table is returned.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BSGQYYYGXJSJCSFBCBB,FGQZFE,GQSGFGMDGQZQBGQDBL,GQSGFGQZFJEZZFZEDBL,GQSGFSSGGQDGSBGDJR,GQSGJYZFZE,GQZRHTSXR,QZGQZFE,ZRFYSGFSFWGLQY ");
            strSql.Append(" FROM OD_SD_A_N_GQSGBGB5 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every column here is checked for both null and "", so a DBNull value leaves its field at
        /// the model's default. The two datetime columns go through ToString and DateTime.Parse,
        /// and the decimals through decimal.Parse. Both rely on the current culture being able to
        /// read back what ToString wrote. A column missing from the row makes the indexer throw.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB5 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB5 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB5();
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
                if ((row["BSGQYYYGXJSJCSFBCBB"] != null) && (row["BSGQYYYGXJSJCSFBCBB"].ToString() != ""))
                {
                    model.BSGQYYYGXJSJCSFBCBB = int.Parse(row["BSGQYYYGXJSJCSFBCBB"].ToString());
                }
                if ((row["FGQZFE"] != null) && (row["FGQZFE"].ToString() != ""))
                {
                    model.FGQZFE = decimal.Parse(row["FGQZFE"].ToString());
                }
                if ((row["GQSGFGMDGQZQBGQDBL"] != null) && (row["GQSGFGMDGQZQBGQDBL"].ToString() != ""))
                {
                    model.GQSGFGMDGQZQBGQDBL = decimal.Parse(row["GQSGFGMDGQZQBGQDBL"].ToString());
                }
                if ((row["GQSGFGQZFJEZZFZEDBL"] != null) && (row["GQSGFGQZFJEZZFZEDBL"].ToString() != ""))
                {
                    model.GQSGFGQZFJEZZFZEDBL = decimal.Parse(row["GQSGFGQZFJEZZFZEDBL"].ToString());
                }
                if ((row["GQSGFSSGGQDGSBGDJR"] != null) && (row["GQSGFSSGGQDGSBGDJR"].ToString() != ""))
                {
                    model.GQSGFSSGGQDGSBGDJR = DateTime.Parse(row["GQSGFSSGGQDGSBGDJR"].ToString());
                }
                if ((row["GQSGJYZFZE"] != null) && (row["GQSGJYZFZE"].ToString() != ""))
                {
                    model.GQSGJYZFZE = decimal.Parse(row["GQSGJYZFZE"].ToString());
                }
                if ((row["GQZRHTSXR"] != null) && (row["GQZRHTSXR"].ToString() != ""))
                {
                    model.GQZRHTSXR = DateTime.Parse(row["GQZRHTSXR"].ToString());
                }
                if ((row["QZGQZFE"] != null) && (row["QZGQZFE"].ToString() != ""))
                {
                    model.QZGQZFE = decimal.Parse(row["QZGQZFE"].ToString());
                }
                if ((row["ZRFYSGFSFWGLQY"] != null) && (row["ZRFYSGFSFWGLQY"].ToString() != ""))
                {
                    model.ZRFYSGFSFWGLQY = int.Parse(row["ZRFYSGFSFWGLQY"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Nothing is executed here. The key is the delete text and the value is a new SqlParameter
        /// array, so pairs in one command list never share parameter objects.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_GQSGBGB5 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The datetime fields are sent as SqlDbType.DateTime parameters and the two int flags as
        /// Int. Every model field is assigned as it stands, with no conversion.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_GQSGBGB5 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_GQSGBGB5(");
            strSql.Append("BXH,LC,BSGQYYYGXJSJCSFBCBB,FGQZFE,GQSGFGMDGQZQBGQDBL,GQSGFGQZFJEZZFZEDBL,GQSGFSSGGQDGSBGDJR,GQSGJYZFZE,GQZRHTSXR,QZGQZFE,ZRFYSGFSFWGLQY)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BSGQYYYGXJSJCSFBCBB,@FGQZFE,@GQSGFGMDGQZQBGQDBL,@GQSGFGQZFJEZZFZEDBL,@GQSGFSSGGQDGSBGDJR,@GQSGJYZFZE,@GQZRHTSXR,@QZGQZFE,@ZRFYSGFSFWGLQY)");
            // Slot order: 0 BXH, 1 LC, 2 BSGQYYYGXJSJCSFBCBB, then FGQZFE through ZRFYSGFSFWGLQY
            // in column-list order up to slot 10. The assignments below rely on this order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BSGQYYYGXJSJCSFBCBB", SqlDbType.Int, 4), new SqlParameter("@FGQZFE", SqlDbType.Decimal, 9), new SqlParameter("@GQSGFGMDGQZQBGQDBL", SqlDbType.Decimal, 9), new SqlParameter("@GQSGFGQZFJEZZFZEDBL", SqlDbType.Decimal, 9), new SqlParameter("@GQSGFSSGGQDGSBGDJR", SqlDbType.DateTime), new SqlParameter("@GQSGJYZFZE", SqlDbType.Decimal, 9), new SqlParameter("@GQZRHTSXR", SqlDbType.DateTime), new SqlParameter("@QZGQZFE", SqlDbType.Decimal, 9), new SqlParameter("@ZRFYSGFSFWGLQY", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BSGQYYYGXJSJCSFBCBB;
            parameters[3].Value = model.FGQZFE;
            parameters[4].Value = model.GQSGFGMDGQZQBGQDBL;
            parameters[5].Value = model.GQSGFGQZFJEZZFZEDBL;
            parameters[6].Value = model.GQSGFSSGGQDGSBGDJR;
            parameters[7].Value = model.GQSGJYZFZE;
            parameters[8].Value = model.GQZRHTSXR;
            parameters[9].Value = model.QZGQZFE;
            parameters[10].Value = model.ZRFYSGFSFWGLQY;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
