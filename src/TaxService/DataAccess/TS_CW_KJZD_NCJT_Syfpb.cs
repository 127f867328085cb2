/*
 * Gives row-level access to table TS_CW_KJZD_NCJT_Syfpb, whose rows are addressed by the pair BXH
 * and LC and carry the text XM and an amount JE. Exists, Add, Update, Delete and GetModel run
 * parameterized commands on that pair. GetList, GetRecordCount and GetListByPage take SQL
 * fragments from the caller and append them to their statements. DeleteAddTran replaces all rows
 * of one BXH: it combines a delete from GetDeleteSql with one insert per model from GetAddSql and
 * runs the list through DbHelperSQL.ExecuteSqlTran. GetModel uses DataRowToModel to turn its row
 * into a model.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
	using Pelbevio.eTax.Common.DBUtility;
	using Pelbevio.eTax.TaxService.Model;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Runtime.CompilerServices;
	using System.Text;

	public class TS_CW_KJZD_NCJT_Syfpb
	{
		public TS_CW_KJZD_NCJT_Syfpb()
		{
		}
		
		/// <summary>
		/// Returns DbHelperSQL.GetMaxID for column BXH of this table unchanged.
		/// </summary>
		public int GetMaxId()
		{
			return DbHelperSQL.GetMaxID("BXH", "TS_CW_KJZD_NCJT_Syfpb");
		}
		
		/// <summary>
		/// Counts rows matching both BXH and LC, and leaves turning that count into a bool to
		/// DbHelperSQL.Exists.
		/// </summary>
		public bool Exists(int BXH, int LC)
		{
			SqlParameter[] parameters = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from TS_CW_KJZD_NCJT_Syfpb");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
			parameters[0].Value = BXH;
			parameters[1].Value = LC;
			return DbHelperSQL.Exists(strSql.ToString(), parameters);
		}
		
		/// <summary>
		/// Returns true when the insert reports at least one affected row. XM is declared as
		/// fixed-length Char of 50 and JE as SqlDbType.Float, the same as in GetAddSql.
		/// </summary>
		public bool Add(Model.TS_CW_KJZD_NCJT_Syfpb model)
		{
			SqlParameter[] parameters = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into TS_CW_KJZD_NCJT_Syfpb(");
			strSql.Append("BXH,LC,XM,JE)");
			strSql.Append(" values (");
			strSql.Append("@BXH,@LC,@XM,@JE)");
			parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.Char, 50), new SqlParameter("@JE", SqlDbType.Float, 8) };
			parameters[0].Value = model.BXH;
			parameters[1].Value = model.LC;
			parameters[2].Value = model.XM;
			parameters[3].Value = model.JE;
			int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Only XM and JE are written, while BXH and LC pick the row. The array lists the set
		/// values before the key, which works because SqlClient binds parameters by name. When no
		/// row matches, zero rows are affected and the result is false.
		/// </summary>
		public bool Update(Model.TS_CW_KJZD_NCJT_Syfpb model)
		{
			SqlParameter[] parameters = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update TS_CW_KJZD_NCJT_Syfpb set ");
			strSql.Append("XM=@XM,");
			strSql.Append("JE=@JE");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			parameters = new SqlParameter[] { new SqlParameter("@XM", SqlDbType.Char, 50), new SqlParameter("@JE", SqlDbType.Float, 8), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
			parameters[0].Value = model.XM;
			parameters[1].Value = model.JE;
			parameters[2].Value = model.BXH;
			parameters[3].Value = model.LC;
			int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Deletes the single BXH and LC pair, and false means nothing matched.
		/// </summary>
		public bool Delete(int BXH, int LC)
		{
			SqlParameter[] parameters = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from TS_CW_KJZD_NCJT_Syfpb ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
			parameters[0].Value = BXH;
			parameters[1].Value = LC;
			int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// top 1 takes the first match. An empty result returns null, not an empty model, so
		/// callers must test for null.
		/// </summary>
		public Model.TS_CW_KJZD_NCJT_Syfpb GetModel(int BXH, int LC)
		{
			SqlParameter[] parameters = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select  top 1 BXH,LC,XM,JE from TS_CW_KJZD_NCJT_Syfpb ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
			parameters[0].Value = BXH;
			parameters[1].Value = LC;
			Model.TS_CW_KJZD_NCJT_Syfpb model = new Model.TS_CW_KJZD_NCJT_Syfpb();
			DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0)
			{
				return this.DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}
		
		/// <summary>
		/// XM is checked only for null, unlike the other columns, so a database NULL in XM becomes
		/// an empty string instead of being skipped. JE is stored as a nullable decimal and keeps
		/// its initial value when the column is NULL or empty.
		/// </summary>
		public Model.TS_CW_KJZD_NCJT_Syfpb DataRowToModel(DataRow row)
		{
			Model.TS_CW_KJZD_NCJT_Syfpb model = new Model.TS_CW_KJZD_NCJT_Syfpb();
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
				if (row["XM"] != null)
				{
					model.XM = row["XM"].ToString();
				}
				if ((row["JE"] != null) && (row["JE"].ToString() != ""))
				{
					model.JE = new decimal?(decimal.Parse(row["JE"].ToString()));
				}
			}
			return model;
		}
		
		/// <summary>
		/// The filter is appended after where unchanged. Blank selects all rows, and null throws at
		/// Trim.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select BXH,LC,XM,JE ");
			strSql.Append(" FROM TS_CW_KJZD_NCJT_Syfpb ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		
		/// <summary>
		/// A Top of zero or less leaves out the top clause. filedOrder always follows order by, so
		/// it must name at least one column. For example, Top 5, a blank strWhere and "LC desc"
		/// give select top 5 BXH,LC,XM,JE FROM the table order by LC desc.
		/// </summary>
		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ");
			if (Top > 0)
			{
				strSql.Append(" top " + Top.ToString());
			}
			strSql.Append(" BXH,LC,XM,JE ");
			strSql.Append(" FROM TS_CW_KJZD_NCJT_Syfpb ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}
		
		/// <summary>
		/// A null scalar from DbHelperSQL.GetSingle becomes 0. Any other value is converted with
		/// Convert.ToInt32.
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) FROM TS_CW_KJZD_NCJT_Syfpb ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			object obj = DbHelperSQL.GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			return Convert.ToInt32(obj);
		}
		
		/// <summary>
		/// Numbers the filtered rows with ROW_NUMBER in the chosen order, starting at 1, and keeps
		/// those from startIndex to endIndex inclusive. With 10 rows per page, page 2 is startIndex
		/// 11 and endIndex 20. orderby is prefixed with T., so it must begin with a column name
		/// such as "BXH asc", and blank falls back to LC descending. Each returned row also carries
		/// the extra column Row.
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby);
			}
			else
			{
				strSql.Append("order by T.LC desc");
			}
			strSql.Append(")AS Row, T.*  from TS_CW_KJZD_NCJT_Syfpb T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query(strSql.ToString());
		}
		
		/// <summary>
		/// The delete goes into the list first, so the new rows are not removed by it. An empty
		/// inLst makes the call only clear inBXH.
		/// </summary>
		public void DeleteAddTran(int inBXH, List<Model.TS_CW_KJZD_NCJT_Syfpb> inLst)
		{
			List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
			list.Add(GetDeleteSql(inBXH));
			foreach (Model.TS_CW_KJZD_NCJT_Syfpb item in inLst)
			{
				list.Add(GetAddSql(item));
			}
			DbHelperSQL.ExecuteSqlTran(list);
		}
		
		/// <summary>
		/// Builds the delete for every row with this BXH and returns it with its parameter, without
		/// running it.
		/// </summary>
		private KeyValuePair<string, object> GetDeleteSql(int BXH)
		{
			SqlParameter[] spms = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from TS_CW_KJZD_NCJT_Syfpb ");
			strSql.Append(" where BXH=@BXH ");
			spms = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
			spms[0].Value = BXH;
			return new KeyValuePair<string, object>(strSql.ToString(), spms);
		}
		
		/// <summary>
		/// Same statement and parameter types as Add, but returned unexecuted as a text and
		/// parameter pair so DeleteAddTran can batch it.
		/// </summary>
		private KeyValuePair<string, object> GetAddSql(Model.TS_CW_KJZD_NCJT_Syfpb model)
		{
			SqlParameter[] spms = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into TS_CW_KJZD_NCJT_Syfpb(");
			strSql.Append("BXH,LC,XM,JE)");
			strSql.Append(" values (");
			strSql.Append("@BXH,@LC,@XM,@JE)");
			spms = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.Char, 50), new SqlParameter("@JE", SqlDbType.Float, 8) };
			spms[0].Value = model.BXH;
			spms[1].Value = model.LC;
			spms[2].Value = model.XM;
			spms[3].Value = model.JE;
			return new KeyValuePair<string, object>(strSql.ToString(), spms);
		}
	}
}
