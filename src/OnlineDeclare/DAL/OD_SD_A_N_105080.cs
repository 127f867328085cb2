/*
 * Reads table OD_SD_A_N_105080 without writing to it. GetList returns a DataSet of its twelve
 * columns, filtered by an optional condition. DataRowToModel maps one such row onto a
 * Model.OD_SD_A_N_105080: two ints, nine decimals and the text column NSTZ. There is no shared
 * state, so the two methods work independently.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105080
    {
        /// <summary>
        /// An empty or blank strWhere gives the full table, and null throws on Trim. Any other text
        /// must form a valid condition, because it follows " where " unchanged.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ZZZC,ZZBN,ZZLJ,SSZC,SSAS,SSBN,SSQZ,SSLJ,NSJE,NSTZ ");
            strSql.Append(" FROM OD_SD_A_N_105080 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The select above and this method must name the same columns, because indexing a column
        /// absent from the row throws. Present cells are parsed from text, and NULL cells are
        /// skipped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105080 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105080 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105080();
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
                if ((row["ZZZC"] != null) && (row["ZZZC"].ToString() != ""))
                {
                    model.ZZZC = decimal.Parse(row["ZZZC"].ToString());
                }
                if ((row["ZZBN"] != null) && (row["ZZBN"].ToString() != ""))
                {
                    model.ZZBN = decimal.Parse(row["ZZBN"].ToString());
                }
                if ((row["ZZLJ"] != null) && (row["ZZLJ"].ToString() != ""))
                {
                    model.ZZLJ = decimal.Parse(row["ZZLJ"].ToString());
                }
                if ((row["SSZC"] != null) && (row["SSZC"].ToString() != ""))
                {
                    model.SSZC = decimal.Parse(row["SSZC"].ToString());
                }
                if ((row["SSAS"] != null) && (row["SSAS"].ToString() != ""))
                {
                    model.SSAS = decimal.Parse(row["SSAS"].ToString());
                }
                if ((row["SSBN"] != null) && (row["SSBN"].ToString() != ""))
                {
                    model.SSBN = decimal.Parse(row["SSBN"].ToString());
                }
                if ((row["SSQZ"] != null) && (row["SSQZ"].ToString() != ""))
                {
                    model.SSQZ = decimal.Parse(row["SSQZ"].ToString());
                }
                if ((row["SSLJ"] != null) && (row["SSLJ"].ToString() != ""))
                {
                    model.SSLJ = decimal.Parse(row["SSLJ"].ToString());
                }
                if ((row["NSJE"] != null) && (row["NSJE"].ToString() != ""))
                {
                    model.NSJE = decimal.Parse(row["NSJE"].ToString());
                }
                // NSTZ is copied as text with no empty check, so a DBNull cell becomes "". It is
                // not parsed like the numeric columns above it.
                if (row["NSTZ"] != null)
                {
                    model.NSTZ = row["NSTZ"].ToString();
                }
            }
            return model;
        }
    }
}
