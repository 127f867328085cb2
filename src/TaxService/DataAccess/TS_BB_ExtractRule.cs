/*
 * Reads rows from the TS_BB_ExtractRule table and turns them into Model.TS_BB_ExtractRule objects.
 * GetList returns the raw DataSet for a filter the caller supplies. GetModelList runs a
 * parameterized query on BDH and passes each row through DataRowToModel. The column BDH maps to
 * ReportNumber and SZLB maps to DataCategory, so the SQL names and the property names differ and
 * must be changed together. The class keeps no state: each call builds its own SQL and sends it
 * through DbHelperSQL.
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
    /// 数据访问类:TS_BB_ExtractRule
    /// </summary>
    public class TS_BB_ExtractRule
    {
        /// <summary>
        /// Copies a column into the model only when its cell is present and not empty; otherwise
        /// the property keeps its default. A DBNull cell prints as an empty string, so it is
        /// skipped before it can reach int.Parse. A null row gives back a model with nothing set.
        /// The row must contain all six columns, because the indexer throws for a column the row
        /// lacks.
        /// </summary>
        public Model.TS_BB_ExtractRule DataRowToModel(DataRow row)
        {
            Model.TS_BB_ExtractRule model = new Model.TS_BB_ExtractRule();
            if (row != null)
            {
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    // For example, a BDH cell holding 7 becomes ReportNumber 7, while text that is
                    // not a number makes int.Parse throw FormatException.
                    model.ReportNumber = int.Parse(row["BDH"].ToString());
                }
                if ((row["ZB_ROW"] != null) && (row["ZB_ROW"].ToString() != ""))
                {
                    model.ZB_Row = int.Parse(row["ZB_ROW"].ToString());
                }
                if ((row["ZB_COL"] != null) && (row["ZB_COL"].ToString() != ""))
                {
                    model.ZB_Col = int.Parse(row["ZB_COL"].ToString());
                }
                if ((row["SZLB"] != null) && (row["SZLB"].ToString() != ""))
                {
                    model.DataCategory = int.Parse(row["SZLB"].ToString());
                }
                if ((row["FORMULASM"] != null) && (row["FORMULASM"].ToString() != ""))
                {
                    model.FormulaSM = row["FORMULASM"].ToString();
                }
                if ((row["FORMULAVALUE"] != null) && (row["FORMULAVALUE"].ToString() != ""))
                {
                    model.FormulaValue = row["FORMULAVALUE"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after WHERE exactly as given, so it must be a complete SQL
        /// condition. An empty or whitespace-only string returns the whole table, and a null string
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // The trailing and leading spaces in these fragments keep the column list, FROM and
            // WHERE apart once they are joined.
            builder.Append("select BDH,ZB_ROW,ZB_COL,SZLB,FORMULASM,FORMULAVALUE ");
            builder.Append(" FROM TS_BB_ExtractRule ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_ExtractRule model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_ExtractRule(");
            builder.Append("BDH,ZB_ROW,ZB_COL,SZLB,FORMULASM,FORMULAVALUE)");
            builder.Append(" values (");
            builder.Append("@BDH,@ZB_ROW,@ZB_COL,@SZLB,@FORMULASM,@FORMULAVALUE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@ZB_ROW", SqlDbType.Int, 4), new SqlParameter("@ZB_COL", SqlDbType.Int, 4), new SqlParameter("@SZLB", SqlDbType.Int, 4), new SqlParameter("@FORMULASM", SqlDbType.VarChar, 500), new SqlParameter("@FORMULAVALUE", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.ReportNumber;
            parameters[1].Value = model.ZB_Row;
            parameters[2].Value = model.ZB_Col;
            parameters[3].Value = model.DataCategory;
            parameters[4].Value = model.FormulaSM;
            parameters[5].Value = model.FormulaValue;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns one model for each row with the given BDH, in the order the query returns them,
        /// or an empty list when there are none. The number is sent as a parameter rather than
        /// pasted into the SQL text.
        /// </summary>
        public List<Model.TS_BB_ExtractRule> GetModelList(int inBDH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDH,ZB_ROW,ZB_COL,SZLB,FORMULASM,FORMULAVALUE from TS_BB_ExtractRule ");
            builder.Append(" where BDH=@BDH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDH", SqlDbType.Int, 4) };
            parameters[0].Value = inBDH;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            List<Model.TS_BB_ExtractRule> list = new List<Model.TS_BB_ExtractRule>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
    }
}
