/*
 * Reads and writes rows of the OD_SD_FLZL_01YB table, where each row is identified by the pair BXH
 * and LC and carries a decimal JE. Every method builds its SQL text in a StringBuilder and passes
 * it to DbHelperSQL to run. The single-row methods bind their values as parameters. The list,
 * count and paging methods paste caller-supplied filter and order text straight into the query.
 * DataRowToModel turns query rows into model objects. DeleteAddTran replaces every row under one
 * BXH by queuing a delete and then the inserts as a single batch for DbHelperSQL.ExecuteSqlTran.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.Model;


namespace Pelbevio.eTax.OnlineDeclare.DAL
{
	/// <summary>
	/// No fields are held, so each call stands alone and instances can be shared.
	/// </summary>
	public class OD_SD_FLZL_01YB
	{
		public OD_SD_FLZL_01YB()
		{}
		#region  BasicMethod

		/// <summary>
		/// Delegates to DbHelperSQL.GetMaxID on the BXH column; LC plays no part, so the result
		/// concerns BXH only.
		/// </summary>
		public int GetMaxId()
		{
			return DbHelperSQL.GetMaxID("BXH", "OD_SD_FLZL_01YB"); 
		}

		/// <summary>
		/// True when a row matches both BXH and LC; matching BXH alone is not enough.
		/// </summary>
		public bool Exists(int BXH,int LC)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OD_SD_FLZL_01YB");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OD_SD_FLZL_01YB(");
			strSql.Append("BXH,LC,JE)");
			strSql.Append(" values (");
			strSql.Append("@BXH,@LC,@JE)");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@JE", SqlDbType.Decimal,9)};
			parameters[0].Value = model.BXH;
			parameters[1].Value = model.LC;
			parameters[2].Value = model.JE;

			// A success result only means at least one row was affected; no identity value is read
			// back.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Only JE is changed, and the key columns pick the row. The array order differs from the
		/// SQL text, but SqlParameter binds by name, so that is harmless.
		/// </summary>
		public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OD_SD_FLZL_01YB set ");
			strSql.Append("JE=@JE");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@JE", SqlDbType.Decimal,9),
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
			parameters[0].Value = model.JE;
			parameters[1].Value = model.BXH;
			parameters[2].Value = model.LC;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Removes at most the one row with this BXH and LC pair; compare Delete(int), which
		/// removes every LC under a BXH.
		/// </summary>
		public bool Delete(int BXH,int LC)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_SD_FLZL_01YB ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB GetModel(int BXH,int LC)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select   BXH,LC,JE from OD_SD_FLZL_01YB ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB model=new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row yields null rather than an empty model, so callers must check for
			// null.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// A column that is null or prints as an empty string (DBNull does) leaves that property at
		/// its default. A null row returns a default model. Text that isn't numeric makes int.Parse
		/// or decimal.Parse throw.
		/// </summary>
		public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB DataRowToModel(System.Data.DataRow row)
		{
			Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB model=new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB();
			if (row != null)
			{
				if(row["BXH"]!=null && row["BXH"].ToString()!="")
				{
					model.BXH=int.Parse(row["BXH"].ToString());
				}
				if(row["LC"]!=null && row["LC"].ToString()!="")
				{
					model.LC=int.Parse(row["LC"].ToString());
				}
				if(row["JE"]!=null && row["JE"].ToString()!="")
				{
					model.JE=decimal.Parse(row["JE"].ToString());
				}
			}
			return model;
		}

		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BXH,LC,JE ");
			strSql.Append(" FROM OD_SD_FLZL_01YB ");
			// strWhere is inserted verbatim after "where". Blank or whitespace-only text means no
			// filter, and null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		public DataSet GetList(int Top,string strWhere, string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of 0 or below drops the TOP clause and returns every matching row.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" BXH,LC,JE ");
			strSql.Append(" FROM OD_SD_FLZL_01YB ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order clause is always appended, so filedOrder must hold a valid column list.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OD_SD_FLZL_01YB ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar is reported as 0.
			object obj = DbHelperSQL.GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// Rows are numbered from 1 and both bounds are inclusive. For example, startIndex 11 and
		/// endIndex 20 return rows 11 to 20, ten rows in all. The result also carries an extra Row
		/// column.
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				// orderby is prefixed with "T.", so it must name a column of the table.
				strSql.Append("order by T." + orderby );
			}
			else
			{
				// When no order is given, the numbering follows LC from highest to lowest.
				strSql.Append("order by T.LC desc");
			}
			strSql.Append(")AS Row, T.*  from OD_SD_FLZL_01YB T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// Deletes every row for this BXH whatever its LC, and returns false if there were none.
		/// </summary>
		public bool Delete(int BXH)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_SD_FLZL_01YB ");
			strSql.Append(" where BXH=@BXH ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion  BasicMethod
		#region  ExtensionMethod

		/// <summary>
		/// The delete comes first so the newly inserted rows are not swept away by it. An empty
		/// list leaves the BXH with no rows at all.
		/// </summary>
		public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB> inLst)
		{
			List<KeyValuePair<string, object>> lst = new List<KeyValuePair<string, object>>();
			lst.Add(GetDeleteSql(inBXH));
			foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB model in inLst)
			{
				lst.Add(GetAddSql(model));
			}
			DbHelperSQL.ExecuteSqlTran(lst);
		}

		/// <summary>
		/// Same statement as Delete(int), but returned as a pair of SQL text and SqlParameter[]
		/// (held as object) instead of being run.
		/// </summary>
		private KeyValuePair<string, object> GetDeleteSql(int BXH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_SD_FLZL_01YB ");
			strSql.Append(" where BXH=@BXH ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;

			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}
		
		/// <summary>
		/// Mirrors Add, producing the insert as a text-and-parameters pair for the batch in
		/// DeleteAddTran.
		/// </summary>
		private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01YB model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OD_SD_FLZL_01YB(");
			strSql.Append("BXH,LC,JE)");
			strSql.Append(" values (");
			strSql.Append("@BXH,@LC,@JE)");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@JE", SqlDbType.Decimal,9)};
			parameters[0].Value = model.BXH;
			parameters[1].Value = model.LC;
			parameters[2].Value = model.JE;

			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}
		#endregion  ExtensionMethod
	}
}
