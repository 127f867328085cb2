/*
 * Gives single-row and list access to the OD_SD_HDZS table, whose rows are addressed by the pair
 * BXH and LC and carry one decimal, LJJE. The single-row methods (Exists, Add, Update, Delete,
 * GetModel) bind BXH and LC as SqlParameters and report success from affected or returned row
 * counts. The list and count methods instead splice caller-supplied where and order text directly
 * into the SQL. Result rows become models through DataRowToModel. DeleteAddTran rebuilds every row
 * of one BXH by queuing a BXH-wide delete before one insert per model, using the private builders
 * GetDeleteSql and GetAddSql.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_HDZS
    {
        /// <summary>
        /// Passes column BXH and table OD_SD_HDZS to DbHelperSQL.GetMaxID and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_SD_HDZS");
        }

        /// <summary>
        /// Counts rows that match both BXH and LC with count(1). DbHelperSQL.Exists decides the
        /// boolean from that count.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from OD_SD_HDZS");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), parameters);
        }

        /// <summary>
        /// Returns true when the insert affected a row. Failures raised by the database are not
        /// caught here.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_HDZS model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_SD_HDZS(");
            builder.Append("BXH,LC,LJJE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@LJJE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@LJJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.LJJE;
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only LJJE changes, because BXH and LC serve as the row selector and cannot be altered
        /// through this method. When no row has that pair, nothing is inserted and the method
        /// returns false, so a caller wanting an upsert pairs Exists with Add.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_HDZS model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update OD_SD_HDZS set ");
            builder.Append("LJJE=@LJJE");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@LJJE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.LJJE;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.LC;
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes at most the rows matching both keys. The Delete(int) overload below removes
        /// every LC under a BXH instead.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_SD_HDZS ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when no row matches; otherwise the first row is mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_HDZS GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select   BXH,LC,LJJE from OD_SD_HDZS ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count <= 0)
            {
                return null;
            }
            return this.DataRowToModel(set.Tables[0].Rows[0]);
        }

        /// <summary>
        /// NULL columns arrive as DBNull with empty text, so they are skipped and BXH, LC and LJJE
        /// keep their default of 0. For example, a row with LC NULL yields a record whose LC is 0.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_HDZS DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_HDZS record = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_HDZS();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    record.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    record.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["LJJE"] != null) && (row["LJJE"].ToString() != ""))
                {
                    record.LJJE = decimal.Parse(row["LJJE"].ToString());
                }
            }
            return record;
        }

        /// <summary>
        /// strWhere must be a full SQL condition appended verbatim. A blank string returns all
        /// rows, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,LJJE ");
            builder.Append(" FROM OD_SD_HDZS ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// With Top 10 the text begins "select  top 10 BXH,LC,LJJE". A Top of 0 or less omits TOP,
        /// so every matching row is returned. filedOrder is always appended after "order by", so it
        /// has to be a non-empty column list.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" BXH,LC,LJJE ");
            builder.Append(" FROM OD_SD_HDZS ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A null result from GetSingle is reported as 0. Otherwise the scalar goes through
        /// Convert.ToInt32, so a count of 7 returns 7.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM OD_SD_HDZS ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and BETWEEN is
        /// inclusive. With startIndex 11 and endIndex 20 you get rows 11 through 20, which is ten
        /// rows or page two at page size ten. Each returned row also carries the extra Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with "T.", so it must start with a column name. For example,
            // "LJJE desc" becomes "order by T.LJJE desc". A blank value falls back to LC
            // descending, and a null value throws at Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.LC desc");
            }
            builder.Append(")AS Row, T.*  from OD_SD_HDZS T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The bounds are formatted straight into the text. A startIndex greater than endIndex
            // matches no rows and yields an empty table.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Overload keyed on BXH alone, so it deletes every LC row under that BXH. It returns false
        /// only when none existed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_SD_HDZS ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The delete is placed ahead of the inserts, so when the batch runs in list order the new
        /// rows are not removed by it. An empty inLst just clears the BXH. Inserts use each item's
        /// own BXH and LC, so items should carry inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_HDZS> inLst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_HDZS item in inLst)
            {
                cmdList.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Same statement as Delete(int), returned unexecuted as text plus its parameter array for
        /// the DeleteAddTran batch.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_SD_HDZS ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }

        /// <summary>
        /// The parameter array order matches the column and placeholder lists, and values are set
        /// by index, so all four must change together.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_HDZS model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_SD_HDZS(");
            builder.Append("BXH,LC,LJJE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@LJJE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@LJJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.LJJE;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
    }
}
