/*
 * Maps table TS_SDSAN2017_A107042, 41 columns queried by BXH and LC, to and from its model class.
 * GetList returns a raw DataSet, and GetModel turns the first match into a model via
 * DataRowToModel. DeleteAddTran queues a delete of every row for one BXH, then one insert per item
 * built by GetAddSql, and passes the list to DbHelperSQL.ExecuteSqlTran in one call. Property
 * names differ from column names, so the column-to-property pairing lives only in DataRowToModel
 * and GetAddSql, and both must change together.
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
    /// 数据访问类:TS_SDSAN2017_A107042
    /// </summary>
    public class TS_SDSAN2017_A107042
    {
        /// <summary>
        /// Passes column BXH and this table to the helper; the value returned is decided by
        /// DbHelperSQL.GetMaxID alone.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SDSAN2017_A107042");
        }
        /// <summary>
        /// A null row gives a model whose properties keep their initial values. Every column named
        /// below must exist in the row's table, because the DataRow indexer throws
        /// ArgumentException for an unknown column. Rows from a narrower select therefore cannot be
        /// passed in. SQL NULLs arrive as DBNull with an empty ToString, so each empty-string test
        /// leaves that property untouched.
        /// </summary>
        public Model.TS_SDSAN2017_A107042 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A107042 model = new Model.TS_SDSAN2017_A107042();
            if (row != null)
            {
                // Key columns land in differently named properties: BXH fills SerialNumber and LC
                // fills LineNumber. GetAddSql reads them back in the same pairing.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.SerialNumber = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LineNumber = int.Parse(row["LC"].ToString());
                }
                // From here through the HLNDKSJSYHND pair, columns come in pairs. The one ending
                // in 1 is parsed with int.Parse and the one ending in 2 is copied as text.
                // Non-integer text in a 1 column throws FormatException and aborts the whole
                // mapping.
                if ((row["JCDLSCQYXKXW8WM1"] != null) && (row["JCDLSCQYXKXW8WM1"].ToString() != ""))
                {
                    model.SmallScaleEnterpriseFlag = int.Parse(row["JCDLSCQYXKXW8WM1"].ToString());
                }
                // An empty string in a 2 column is treated the same as NULL, so the property keeps
                // its initial value rather than becoming an empty string.
                if ((row["JCDLSCQYXKXW8WM2"] != null) && (row["JCDLSCQYXKXW8WM2"].ToString() != ""))
                {
                    model.SmallScaleEnterpriseNote = row["JCDLSCQYXKXW8WM2"].ToString();
                }
                if ((row["JCDLSCQYXKXY25WM1"] != null) && (row["JCDLSCQYXKXY25WM1"].ToString() != ""))
                {
                    model.EnterpriseCategory25Flag = int.Parse(row["JCDLSCQYXKXY25WM1"].ToString());
                }
                if ((row["JCDLSCQYXKXY25WM2"] != null) && (row["JCDLSCQYXKXY25WM2"].ToString() != ""))
                {
                    model.EnterpriseCategory25Note = row["JCDLSCQYXKXY25WM2"].ToString();
                }
                if ((row["JCDLSCQYTZE80YY1"] != null) && (row["JCDLSCQYTZE80YY1"].ToString() != ""))
                {
                    model.InvestmentEnterpriseFlag = int.Parse(row["JCDLSCQYTZE80YY1"].ToString());
                }
                if ((row["JCDLSCQYTZE80YY2"] != null) && (row["JCDLSCQYTZE80YY2"].ToString() != ""))
                {
                    model.InvestmentEnterpriseNote = row["JCDLSCQYTZE80YY2"].ToString();
                }
                if ((row["JCDLSJQYXBFETJ1"] != null) && (row["JCDLSJQYXBFETJ1"].ToString() != ""))
                {
                    model.NonSmallScaleEnterpriseFlag = int.Parse(row["JCDLSJQYXBFETJ1"].ToString());
                }
                if ((row["JCDLSJQYXBFETJ2"] != null) && (row["JCDLSJQYXBFETJ2"].ToString() != ""))
                {
                    model.NonSmallScaleEnterpriseNote = row["JCDLSJQYXBFETJ2"].ToString();
                }
                if ((row["JCDLSJQYZDQY1"] != null) && (row["JCDLSJQYZDQY1"].ToString() != ""))
                {
                    model.KeyNonSmallScaleEnterpriseFlag = int.Parse(row["JCDLSJQYZDQY1"].ToString());
                }
                if ((row["JCDLSJQYZDQY2"] != null) && (row["JCDLSJQYZDQY2"].ToString() != ""))
                {
                    model.KeyNonSmallScaleEnterpriseNote = row["JCDLSJQYZDQY2"].ToString();
                }
                if ((row["RJQY1"] != null) && (row["RJQY1"].ToString() != ""))
                {
                    model.SmallEnterpriseFlag = int.Parse(row["RJQY1"].ToString());
                }
                if ((row["RJQY2"] != null) && (row["RJQY2"].ToString() != ""))
                {
                    model.SmallEnterpriseNote = row["RJQY2"].ToString();
                }
                if ((row["RJQYXBFETJ1"] != null) && (row["RJQYXBFETJ1"].ToString() != ""))
                {
                    model.SmallEnterpriseNonKeyFlag = int.Parse(row["RJQYXBFETJ1"].ToString());
                }
                if ((row["RJQYXBFETJ2"] != null) && (row["RJQYXBFETJ2"].ToString() != ""))
                {
                    model.SmallEnterpriseNonKeyNote = row["RJQYXBFETJ2"].ToString();
                }
                if ((row["RJQYZDQY1"] != null) && (row["RJQYZDQY1"].ToString() != ""))
                {
                    model.SmallEnterpriseKeyFlag = int.Parse(row["RJQYZDQY1"].ToString());
                }
                if ((row["RJQYZDQY2"] != null) && (row["RJQYZDQY2"].ToString() != ""))
                {
                    model.SmallEnterpriseKeyNote = row["RJQYZDQY2"].ToString();
                }
                if ((row["JCDLCSFZQY1"] != null) && (row["JCDLCSFZQY1"].ToString() != ""))
                {
                    model.CrossBorderEnterpriseFlag = int.Parse(row["JCDLCSFZQY1"].ToString());
                }
                if ((row["JCDLCSFZQY2"] != null) && (row["JCDLCSFZQY2"].ToString() != ""))
                {
                    model.CrossBorderEnterpriseNote = row["JCDLCSFZQY2"].ToString();
                }
                if ((row["JCDLGJZYCLHZYSB1"] != null) && (row["JCDLGJZYCLHZYSB1"].ToString() != ""))
                {
                    model.ForeignFinancedHighTechFlag = int.Parse(row["JCDLGJZYCLHZYSB1"].ToString());
                }
                if ((row["JCDLGJZYCLHZYSB2"] != null) && (row["JCDLGJZYCLHZYSB2"].ToString() != ""))
                {
                    model.ForeignFinancedHighTechNote = row["JCDLGJZYCLHZYSB2"].ToString();
                }
                if ((row["JCDLGJZYCLHZYSBJMFS1"] != null) && (row["JCDLGJZYCLHZYSBJMFS1"].ToString() != ""))
                {
                    model.ForeignFinancedReliefFlag = int.Parse(row["JCDLGJZYCLHZYSBJMFS1"].ToString());
                }
                if ((row["JCDLGJZYCLHZYSBJMFS2"] != null) && (row["JCDLGJZYCLHZYSBJMFS2"].ToString() != ""))
                {
                    model.ForeignFinancedReliefNote = row["JCDLGJZYCLHZYSBJMFS2"].ToString();
                }
                // This is the table's only date column. Its value is turned into text and back
                // with DateTime.Parse, and both steps use the current culture, so they agree only
                // while that culture stays the same.
                if ((row["HLNDKSJSYHND1"] != null) && (row["HLNDKSJSYHND1"].ToString() != ""))
                {
                    model.StartYearDate = DateTime.Parse(row["HLNDKSJSYHND1"].ToString());
                }
                if ((row["HLNDKSJSYHND2"] != null) && (row["HLNDKSJSYHND2"].ToString() != ""))
                {
                    model.StartYearNote = row["HLNDKSJSYHND2"].ToString();
                }
                // BY1 to BY15 are text columns mapped in order to Reserved1 to Reserved15, with
                // the same NULL-or-empty skip.
                if ((row["BY1"] != null) && (row["BY1"].ToString() != ""))
                {
                    model.Reserved1 = row["BY1"].ToString();
                }
                if ((row["BY2"] != null) && (row["BY2"].ToString() != ""))
                {
                    model.Reserved2 = row["BY2"].ToString();
                }
                if ((row["BY3"] != null) && (row["BY3"].ToString() != ""))
                {
                    model.Reserved3 = row["BY3"].ToString();
                }
                if ((row["BY4"] != null) && (row["BY4"].ToString() != ""))
                {
                    model.Reserved4 = row["BY4"].ToString();
                }
                if ((row["BY5"] != null) && (row["BY5"].ToString() != ""))
                {
                    model.Reserved5 = row["BY5"].ToString();
                }
                if ((row["BY6"] != null) && (row["BY6"].ToString() != ""))
                {
                    model.Reserved6 = row["BY6"].ToString();
                }
                if ((row["BY7"] != null) && (row["BY7"].ToString() != ""))
                {
                    model.Reserved7 = row["BY7"].ToString();
                }
                if ((row["BY8"] != null) && (row["BY8"].ToString() != ""))
                {
                    model.Reserved8 = row["BY8"].ToString();
                }
                if ((row["BY9"] != null) && (row["BY9"].ToString() != ""))
                {
                    model.Reserved9 = row["BY9"].ToString();
                }
                if ((row["BY10"] != null) && (row["BY10"].ToString() != ""))
                {
                    model.Reserved10 = row["BY10"].ToString();
                }
                if ((row["BY11"] != null) && (row["BY11"].ToString() != ""))
                {
                    model.Reserved11 = row["BY11"].ToString();
                }
                if ((row["BY12"] != null) && (row["BY12"].ToString() != ""))
                {
                    model.Reserved12 = row["BY12"].ToString();
                }
                if ((row["BY13"] != null) && (row["BY13"].ToString() != ""))
                {
                    model.Reserved13 = row["BY13"].ToString();
                }
                if ((row["BY14"] != null) && (row["BY14"].ToString() != ""))
                {
                    model.Reserved14 = row["BY14"].ToString();
                }
                if ((row["BY15"] != null) && (row["BY15"].ToString() != ""))
                {
                    model.Reserved15 = row["BY15"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the raw DataSet rather than models. Each row can still go to DataRowToModel,
        /// because this select names all 41 columns that method reads. strWhere follows " where "
        /// as written, so pass a condition without the keyword. Blank text returns the whole table,
        /// and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // This column order is repeated in GetModel and in GetAddSql's column, placeholder and
            // parameter lists. A new column must be added there and in DataRowToModel.
            builder.Append("select BXH,LC,JCDLSCQYXKXW8WM1,JCDLSCQYXKXW8WM2,JCDLSCQYXKXY25WM1,JCDLSCQYXKXY25WM2,JCDLSCQYTZE80YY1,JCDLSCQYTZE80YY2,JCDLSJQYXBFETJ1,JCDLSJQYXBFETJ2,JCDLSJQYZDQY1,JCDLSJQYZDQY2,RJQY1,RJQY2,RJQYXBFETJ1,RJQYXBFETJ2,RJQYZDQY1,RJQYZDQY2,JCDLCSFZQY1,JCDLCSFZQY2,JCDLGJZYCLHZYSB1,JCDLGJZYCLHZYSB2,JCDLGJZYCLHZYSBJMFS1,JCDLGJZYCLHZYSBJMFS2,HLNDKSJSYHND1,HLNDKSJSYHND2,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14,BY15 ");
            builder.Append(" FROM TS_SDSAN2017_A107042 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Produces one insert as a pair: the SQL text as key and the SqlParameter array, boxed as
        /// object, as value. That is the element type DeleteAddTran collects.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A107042 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A107042(");
            // Placeholders bind to parameters by name, but the assignments below fill the array by
            // index. Each array slot must keep the position its column has here.
            builder.Append("BXH,LC,JCDLSCQYXKXW8WM1,JCDLSCQYXKXW8WM2,JCDLSCQYXKXY25WM1,JCDLSCQYXKXY25WM2,JCDLSCQYTZE80YY1,JCDLSCQYTZE80YY2,JCDLSJQYXBFETJ1,JCDLSJQYXBFETJ2,JCDLSJQYZDQY1,JCDLSJQYZDQY2,RJQY1,RJQY2,RJQYXBFETJ1,RJQYXBFETJ2,RJQYZDQY1,RJQYZDQY2,JCDLCSFZQY1,JCDLCSFZQY2,JCDLGJZYCLHZYSB1,JCDLGJZYCLHZYSB2,JCDLGJZYCLHZYSBJMFS1,JCDLGJZYCLHZYSBJMFS2,HLNDKSJSYHND1,HLNDKSJSYHND2,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14,BY15)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@JCDLSCQYXKXW8WM1,@JCDLSCQYXKXW8WM2,@JCDLSCQYXKXY25WM1,@JCDLSCQYXKXY25WM2,@JCDLSCQYTZE80YY1,@JCDLSCQYTZE80YY2,@JCDLSJQYXBFETJ1,@JCDLSJQYXBFETJ2,@JCDLSJQYZDQY1,@JCDLSJQYZDQY2,@RJQY1,@RJQY2,@RJQYXBFETJ1,@RJQYXBFETJ2,@RJQYZDQY1,@RJQYZDQY2,@JCDLCSFZQY1,@JCDLCSFZQY2,@JCDLGJZYCLHZYSB1,@JCDLGJZYCLHZYSB2,@JCDLGJZYCLHZYSBJMFS1,@JCDLGJZYCLHZYSBJMFS2,@HLNDKSJSYHND1,@HLNDKSJSYHND2,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8,@BY9,@BY10,@BY11,@BY12,@BY13,@BY14,@BY15)");
            // Types follow DataRowToModel's parsing. BXH, LC and every 1 column are Int of size 4,
            // HLNDKSJSYHND1 is DateTime of size 8, and every 2 column and BY column is VarChar of
            // size 500.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JCDLSCQYXKXW8WM1", SqlDbType.Int, 4), new SqlParameter("@JCDLSCQYXKXW8WM2", SqlDbType.VarChar, 500), new SqlParameter("@JCDLSCQYXKXY25WM1", SqlDbType.Int, 4), new SqlParameter("@JCDLSCQYXKXY25WM2", SqlDbType.VarChar, 500), new SqlParameter("@JCDLSCQYTZE80YY1", SqlDbType.Int, 4), new SqlParameter("@JCDLSCQYTZE80YY2", SqlDbType.VarChar, 500), new SqlParameter("@JCDLSJQYXBFETJ1", SqlDbType.Int, 4), new SqlParameter("@JCDLSJQYXBFETJ2", SqlDbType.VarChar, 500), new SqlParameter("@JCDLSJQYZDQY1", SqlDbType.Int, 4), new SqlParameter("@JCDLSJQYZDQY2", SqlDbType.VarChar, 500), new SqlParameter("@RJQY1", SqlDbType.Int, 4), new SqlParameter("@RJQY2", SqlDbType.VarChar, 500), new SqlParameter("@RJQYXBFETJ1", SqlDbType.Int, 4), new SqlParameter("@RJQYXBFETJ2", SqlDbType.VarChar, 500), new SqlParameter("@RJQYZDQY1", SqlDbType.Int, 4), new SqlParameter("@RJQYZDQY2", SqlDbType.VarChar, 500), new SqlParameter("@JCDLCSFZQY1", SqlDbType.Int, 4), new SqlParameter("@JCDLCSFZQY2", SqlDbType.VarChar, 500), new SqlParameter("@JCDLGJZYCLHZYSB1", SqlDbType.Int, 4), new SqlParameter("@JCDLGJZYCLHZYSB2", SqlDbType.VarChar, 500), new SqlParameter("@JCDLGJZYCLHZYSBJMFS1", SqlDbType.Int, 4), new SqlParameter("@JCDLGJZYCLHZYSBJMFS2", SqlDbType.VarChar, 500), new SqlParameter("@HLNDKSJSYHND1", SqlDbType.DateTime, 8), new SqlParameter("@HLNDKSJSYHND2", SqlDbType.VarChar, 500), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500), new SqlParameter("@BY4", SqlDbType.VarChar, 500), new SqlParameter("@BY5", SqlDbType.VarChar, 500), new SqlParameter("@BY6", SqlDbType.VarChar, 500), new SqlParameter("@BY7", SqlDbType.VarChar, 500), new SqlParameter("@BY8", SqlDbType.VarChar, 500), new SqlParameter("@BY9", SqlDbType.VarChar, 500), new SqlParameter("@BY10", SqlDbType.VarChar, 500), new SqlParameter("@BY11", SqlDbType.VarChar, 500), new SqlParameter("@BY12", SqlDbType.VarChar, 500), new SqlParameter("@BY13", SqlDbType.VarChar, 500), new SqlParameter("@BY14", SqlDbType.VarChar, 500), new SqlParameter("@BY15", SqlDbType.VarChar, 500) };
            // Index 0 takes SerialNumber for BXH and index 1 takes LineNumber for LC. From index 2
            // to 23, even slots take int flags and odd slots take text notes. Index 24 takes
            // StartYearDate.
            parameters[0].Value = model.SerialNumber;
            parameters[1].Value = model.LineNumber;
            parameters[2].Value = model.SmallScaleEnterpriseFlag;
            parameters[3].Value = model.SmallScaleEnterpriseNote;
            parameters[4].Value = model.EnterpriseCategory25Flag;
            parameters[5].Value = model.EnterpriseCategory25Note;
            parameters[6].Value = model.InvestmentEnterpriseFlag;
            parameters[7].Value = model.InvestmentEnterpriseNote;
            parameters[8].Value = model.NonSmallScaleEnterpriseFlag;
            parameters[9].Value = model.NonSmallScaleEnterpriseNote;
            parameters[10].Value = model.KeyNonSmallScaleEnterpriseFlag;
            parameters[11].Value = model.KeyNonSmallScaleEnterpriseNote;
            parameters[12].Value = model.SmallEnterpriseFlag;
            parameters[13].Value = model.SmallEnterpriseNote;
            parameters[14].Value = model.SmallEnterpriseNonKeyFlag;
            parameters[15].Value = model.SmallEnterpriseNonKeyNote;
            parameters[16].Value = model.SmallEnterpriseKeyFlag;
            parameters[17].Value = model.SmallEnterpriseKeyNote;
            parameters[18].Value = model.CrossBorderEnterpriseFlag;
            parameters[19].Value = model.CrossBorderEnterpriseNote;
            parameters[20].Value = model.ForeignFinancedHighTechFlag;
            parameters[21].Value = model.ForeignFinancedHighTechNote;
            parameters[22].Value = model.ForeignFinancedReliefFlag;
            parameters[23].Value = model.ForeignFinancedReliefNote;
            parameters[24].Value = model.StartYearDate;
            parameters[25].Value = model.StartYearNote;
            // Indexes 26 to 40 take Reserved1 to Reserved15 for BY1 to BY15. Index 40 is the 41st
            // slot, matching the 41 placeholders.
            parameters[26].Value = model.Reserved1;
            parameters[27].Value = model.Reserved2;
            parameters[28].Value = model.Reserved3;
            parameters[29].Value = model.Reserved4;
            parameters[30].Value = model.Reserved5;
            parameters[31].Value = model.Reserved6;
            parameters[32].Value = model.Reserved7;
            parameters[33].Value = model.Reserved8;
            parameters[34].Value = model.Reserved9;
            parameters[35].Value = model.Reserved10;
            parameters[36].Value = model.Reserved11;
            parameters[37].Value = model.Reserved12;
            parameters[38].Value = model.Reserved13;
            parameters[39].Value = model.Reserved14;
            parameters[40].Value = model.Reserved15;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes all rows with this BXH regardless of LC. Returns true only when the helper
        /// reports a positive result, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SDSAN2017_A107042 ");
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
        /// Selects on BXH and LC together. If several rows share that pair, only the first row of
        /// the first table is mapped. An empty result returns null, not a blank model.
        /// </summary>
        public Model.TS_SDSAN2017_A107042 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,JCDLSCQYXKXW8WM1,JCDLSCQYXKXW8WM2,JCDLSCQYXKXY25WM1,JCDLSCQYXKXY25WM2,JCDLSCQYTZE80YY1,JCDLSCQYTZE80YY2,JCDLSJQYXBFETJ1,JCDLSJQYXBFETJ2,JCDLSJQYZDQY1,JCDLSJQYZDQY2,RJQY1,RJQY2,RJQYXBFETJ1,RJQYXBFETJ2,RJQYZDQY1,RJQYZDQY2,JCDLCSFZQY1,JCDLCSFZQY2,JCDLGJZYCLHZYSB1,JCDLGJZYCLHZYSB2,JCDLGJZYCLHZYSBJMFS1,JCDLGJZYCLHZYSBJMFS2,HLNDKSJSYHND1,HLNDKSJSYHND2,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14,BY15 from TS_SDSAN2017_A107042 ");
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
        /// The delete for inBXH is queued first so that the inserts after it are not removed by it.
        /// All commands then go to DbHelperSQL.ExecuteSqlTran in a single call.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SDSAN2017_A107042> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SDSAN2017_A107042 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert writes the item's SerialNumber as BXH, not inBXH. An item with another
            // value is stored under that value, which this call's delete does not touch. An empty
            // list queues only the delete.
            foreach (Model.TS_SDSAN2017_A107042 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // No command is sent before this point. A null list throws in the foreach above, so no
            // command from this call runs.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
