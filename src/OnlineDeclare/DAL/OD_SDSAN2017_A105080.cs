/*
 * Reads and writes rows of the OD_SDSAN2017_A105080 table, where each row is identified by the
 * pair BXH and LC and carries a text column, ten decimal amounts and fourteen BY text columns.
 * Single-row reads, inserts, updates and deletes use parameter arrays passed to DbHelperSQL. The
 * list, count and page queries append caller-supplied filter and order text to the SQL as is.
 * GetModel turns a fetched row into a model through DataRowToModel. DeleteAddTran rebuilds every
 * row of one BXH by queueing one delete from GetDeleteSql and then one insert per model from
 * GetAddSql.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
	/// <summary>
	/// Holds no fields, so every method builds its SQL and parameters from scratch on each call and
	/// instances can be shared freely.
	/// </summary>
	public class OD_SDSAN2017_A105080
	{
		public OD_SDSAN2017_A105080()
		{}
		#region  BasicMethod

		/// <summary>
		/// Asks DbHelperSQL.GetMaxID for a value over the BXH column only, so LC plays no part and
		/// the result covers the whole table rather than one key pair.
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("BXH", "OD_SDSAN2017_A105080"); 
		}

		/// <summary>
		/// Returns whether at least one row matches both BXH and LC; a matching BXH with a
		/// different LC counts as absent.
		/// </summary>
		public bool Exists(int BXH,int LC)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OD_SDSAN2017_A105080");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			// Each parameter's Value is set by its array position below, so the names and the
			// indexes must stay aligned if entries are added or reordered.
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// Inserts one row from the model and returns true only when the command reports one or
		/// more affected rows.
		/// </summary>
		public bool Add(Model.OD_SDSAN2017_A105080 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OD_SDSAN2017_A105080(");
			// This column list, the values list and the parameter array must list the same 26
			// names in the same order; the parameters are filled by index (0 is BXH, 25 is BY14).
			strSql.Append("BXH,LC,XMMC,ZCYZ,BNZJTXE,ZZJELJZJTXE,ZCJSJC,SSZJE,XSJSZJZCZJSDJETXE,JSZJTJE,SSJELJZJTXE,NSTZJE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14)");
			strSql.Append(" values (");
			strSql.Append("@BXH,@LC,@XMMC,@ZCYZ,@BNZJTXE,@ZZJELJZJTXE,@ZCJSJC,@SSZJE,@XSJSZJZCZJSDJETXE,@JSZJTJE,@SSJELJZJTXE,@NSTZJE,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8,@BY9,@BY10,@BY11,@BY12,@BY13,@BY14)");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@XMMC", SqlDbType.VarChar,300),
					new SqlParameter("@ZCYZ", SqlDbType.Decimal,9),
					new SqlParameter("@BNZJTXE", SqlDbType.Decimal,9),
					new SqlParameter("@ZZJELJZJTXE", SqlDbType.Decimal,9),
					new SqlParameter("@ZCJSJC", SqlDbType.Decimal,9),
					new SqlParameter("@SSZJE", SqlDbType.Decimal,9),
					new SqlParameter("@XSJSZJZCZJSDJETXE", SqlDbType.Decimal,9),
					new SqlParameter("@JSZJTJE", SqlDbType.Decimal,9),
					new SqlParameter("@SSJELJZJTXE", SqlDbType.Decimal,9),
					new SqlParameter("@NSTZJE", SqlDbType.Decimal,9),
					new SqlParameter("@BY1", SqlDbType.VarChar,500),
					new SqlParameter("@BY2", SqlDbType.VarChar,500),
					new SqlParameter("@BY3", SqlDbType.VarChar,500),
					new SqlParameter("@BY4", SqlDbType.VarChar,500),
					new SqlParameter("@BY5", SqlDbType.VarChar,500),
					new SqlParameter("@BY6", SqlDbType.VarChar,500),
					new SqlParameter("@BY7", SqlDbType.VarChar,500),
					new SqlParameter("@BY8", SqlDbType.VarChar,500),
					new SqlParameter("@BY9", SqlDbType.VarChar,500),
					new SqlParameter("@BY10", SqlDbType.VarChar,500),
					new SqlParameter("@BY11", SqlDbType.VarChar,500),
					new SqlParameter("@BY12", SqlDbType.VarChar,500),
					new SqlParameter("@BY13", SqlDbType.VarChar,500),
					new SqlParameter("@BY14", SqlDbType.VarChar,500)};
			parameters[0].Value = model.BXH;
			parameters[1].Value = model.LC;
			parameters[2].Value = model.XMMC;
			parameters[3].Value = model.ZCYZ;
			parameters[4].Value = model.BNZJTXE;
			parameters[5].Value = model.ZZJELJZJTXE;
			parameters[6].Value = model.ZCJSJC;
			parameters[7].Value = model.SSZJE;
			parameters[8].Value = model.XSJSZJZCZJSDJETXE;
			parameters[9].Value = model.JSZJTJE;
			parameters[10].Value = model.SSJELJZJTXE;
			parameters[11].Value = model.NSTZJE;
			parameters[12].Value = model.BY1;
			parameters[13].Value = model.BY2;
			parameters[14].Value = model.BY3;
			parameters[15].Value = model.BY4;
			parameters[16].Value = model.BY5;
			parameters[17].Value = model.BY6;
			parameters[18].Value = model.BY7;
			parameters[19].Value = model.BY8;
			parameters[20].Value = model.BY9;
			parameters[21].Value = model.BY10;
			parameters[22].Value = model.BY11;
			parameters[23].Value = model.BY12;
			parameters[24].Value = model.BY13;
			parameters[25].Value = model.BY14;

			// GetAddSql builds this same insert for the transactional path, so a column change
			// here has to be made there too.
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
		/// Rewrites every non-key column of the row found by BXH and LC; false means no row matched
		/// that pair.
		/// </summary>
		public bool Update(Model.OD_SDSAN2017_A105080 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OD_SDSAN2017_A105080 set ");
			strSql.Append("XMMC=@XMMC,");
			strSql.Append("ZCYZ=@ZCYZ,");
			strSql.Append("BNZJTXE=@BNZJTXE,");
			strSql.Append("ZZJELJZJTXE=@ZZJELJZJTXE,");
			strSql.Append("ZCJSJC=@ZCJSJC,");
			strSql.Append("SSZJE=@SSZJE,");
			strSql.Append("XSJSZJZCZJSDJETXE=@XSJSZJZCZJSDJETXE,");
			strSql.Append("JSZJTJE=@JSZJTJE,");
			strSql.Append("SSJELJZJTXE=@SSJELJZJTXE,");
			strSql.Append("NSTZJE=@NSTZJE,");
			strSql.Append("BY1=@BY1,");
			strSql.Append("BY2=@BY2,");
			strSql.Append("BY3=@BY3,");
			strSql.Append("BY4=@BY4,");
			strSql.Append("BY5=@BY5,");
			strSql.Append("BY6=@BY6,");
			strSql.Append("BY7=@BY7,");
			strSql.Append("BY8=@BY8,");
			strSql.Append("BY9=@BY9,");
			strSql.Append("BY10=@BY10,");
			strSql.Append("BY11=@BY11,");
			strSql.Append("BY12=@BY12,");
			strSql.Append("BY13=@BY13,");
			strSql.Append("BY14=@BY14");
			// BXH and LC appear only in this filter, so an update can never change a row's key;
			// moving a row means deleting it and adding it again.
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			// The two key parameters sit last, at indexes 24 and 25, because the SET list comes
			// first; their Value lines below rely on that position.
			SqlParameter[] parameters = {
					new SqlParameter("@XMMC", SqlDbType.VarChar,300),
					new SqlParameter("@ZCYZ", SqlDbType.Decimal,9),
					new SqlParameter("@BNZJTXE", SqlDbType.Decimal,9),
					new SqlParameter("@ZZJELJZJTXE", SqlDbType.Decimal,9),
					new SqlParameter("@ZCJSJC", SqlDbType.Decimal,9),
					new SqlParameter("@SSZJE", SqlDbType.Decimal,9),
					new SqlParameter("@XSJSZJZCZJSDJETXE", SqlDbType.Decimal,9),
					new SqlParameter("@JSZJTJE", SqlDbType.Decimal,9),
					new SqlParameter("@SSJELJZJTXE", SqlDbType.Decimal,9),
					new SqlParameter("@NSTZJE", SqlDbType.Decimal,9),
					new SqlParameter("@BY1", SqlDbType.VarChar,500),
					new SqlParameter("@BY2", SqlDbType.VarChar,500),
					new SqlParameter("@BY3", SqlDbType.VarChar,500),
					new SqlParameter("@BY4", SqlDbType.VarChar,500),
					new SqlParameter("@BY5", SqlDbType.VarChar,500),
					new SqlParameter("@BY6", SqlDbType.VarChar,500),
					new SqlParameter("@BY7", SqlDbType.VarChar,500),
					new SqlParameter("@BY8", SqlDbType.VarChar,500),
					new SqlParameter("@BY9", SqlDbType.VarChar,500),
					new SqlParameter("@BY10", SqlDbType.VarChar,500),
					new SqlParameter("@BY11", SqlDbType.VarChar,500),
					new SqlParameter("@BY12", SqlDbType.VarChar,500),
					new SqlParameter("@BY13", SqlDbType.VarChar,500),
					new SqlParameter("@BY14", SqlDbType.VarChar,500),
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
			parameters[0].Value = model.XMMC;
			parameters[1].Value = model.ZCYZ;
			parameters[2].Value = model.BNZJTXE;
			parameters[3].Value = model.ZZJELJZJTXE;
			parameters[4].Value = model.ZCJSJC;
			parameters[5].Value = model.SSZJE;
			parameters[6].Value = model.XSJSZJZCZJSDJETXE;
			parameters[7].Value = model.JSZJTJE;
			parameters[8].Value = model.SSJELJZJTXE;
			parameters[9].Value = model.NSTZJE;
			parameters[10].Value = model.BY1;
			parameters[11].Value = model.BY2;
			parameters[12].Value = model.BY3;
			parameters[13].Value = model.BY4;
			parameters[14].Value = model.BY5;
			parameters[15].Value = model.BY6;
			parameters[16].Value = model.BY7;
			parameters[17].Value = model.BY8;
			parameters[18].Value = model.BY9;
			parameters[19].Value = model.BY10;
			parameters[20].Value = model.BY11;
			parameters[21].Value = model.BY12;
			parameters[22].Value = model.BY13;
			parameters[23].Value = model.BY14;
			parameters[24].Value = model.BXH;
			parameters[25].Value = model.LC;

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
		/// Deletes the rows matching both BXH and LC; false when nothing matched, so a second call
		/// for the same pair returns false.
		/// </summary>
		public bool Delete(int BXH,int LC)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_SDSAN2017_A105080 ");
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


		/// <summary>
		/// Loads the row for BXH and LC and returns null when none exists, so callers must check
		/// the result before use.
		/// </summary>
		public Model.OD_SDSAN2017_A105080 GetModel(int BXH,int LC)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BXH,LC,XMMC,ZCYZ,BNZJTXE,ZZJELJZJTXE,ZCJSJC,SSZJE,XSJSZJZCZJSDJETXE,JSZJTJE,SSJELJZJTXE,NSTZJE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14 from OD_SDSAN2017_A105080 ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			Model.OD_SDSAN2017_A105080 model=new Model.OD_SDSAN2017_A105080();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Only the first returned row is converted; any further rows with the same key
				// pair are ignored.
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// Copies a DataRow into a new model; a null row yields a model that was only constructed,
		/// never filled.
		/// </summary>
		public Model.OD_SDSAN2017_A105080 DataRowToModel(DataRow row)
		{
			Model.OD_SDSAN2017_A105080 model=new Model.OD_SDSAN2017_A105080();
			// Indexing a DataRow by a column name it lacks throws, so the row must come from a
			// query that selects all of these columns, as GetModel and both GetList overloads do.
			if (row != null)
			{
				// DBNull renders as an empty string, so a NULL key or amount is skipped and the
				// property keeps the value the model gave it on construction; for example a NULL
				// ZCYZ leaves model.ZCYZ untouched.
				if(row["BXH"]!=null && row["BXH"].ToString()!="")
				{
					model.BXH=int.Parse(row["BXH"].ToString());
				}
				if(row["LC"]!=null && row["LC"].ToString()!="")
				{
					model.LC=int.Parse(row["LC"].ToString());
				}
				// Text columns have no empty check, so a NULL XMMC becomes an empty string on the
				// model rather than null.
				if(row["XMMC"]!=null)
				{
					model.XMMC=row["XMMC"].ToString();
				}
				if(row["ZCYZ"]!=null && row["ZCYZ"].ToString()!="")
				{
					// The amount is turned into text and parsed back with the same culture, which
					// lets the value round-trip without a fixed format.
					model.ZCYZ=decimal.Parse(row["ZCYZ"].ToString());
				}
				if(row["BNZJTXE"]!=null && row["BNZJTXE"].ToString()!="")
				{
					model.BNZJTXE=decimal.Parse(row["BNZJTXE"].ToString());
				}
				if(row["ZZJELJZJTXE"]!=null && row["ZZJELJZJTXE"].ToString()!="")
				{
					model.ZZJELJZJTXE=decimal.Parse(row["ZZJELJZJTXE"].ToString());
				}
				if(row["ZCJSJC"]!=null && row["ZCJSJC"].ToString()!="")
				{
					model.ZCJSJC=decimal.Parse(row["ZCJSJC"].ToString());
				}
				if(row["SSZJE"]!=null && row["SSZJE"].ToString()!="")
				{
					model.SSZJE=decimal.Parse(row["SSZJE"].ToString());
				}
				if(row["XSJSZJZCZJSDJETXE"]!=null && row["XSJSZJZCZJSDJETXE"].ToString()!="")
				{
					model.XSJSZJZCZJSDJETXE=decimal.Parse(row["XSJSZJZCZJSDJETXE"].ToString());
				}
				if(row["JSZJTJE"]!=null && row["JSZJTJE"].ToString()!="")
				{
					model.JSZJTJE=decimal.Parse(row["JSZJTJE"].ToString());
				}
				if(row["SSJELJZJTXE"]!=null && row["SSJELJZJTXE"].ToString()!="")
				{
					model.SSJELJZJTXE=decimal.Parse(row["SSJELJZJTXE"].ToString());
				}
				if(row["NSTZJE"]!=null && row["NSTZJE"].ToString()!="")
				{
					model.NSTZJE=decimal.Parse(row["NSTZJE"].ToString());
				}
				// The BY columns follow the XMMC rule: NULL becomes an empty string.
				if(row["BY1"]!=null)
				{
					model.BY1=row["BY1"].ToString();
				}
				if(row["BY2"]!=null)
				{
					model.BY2=row["BY2"].ToString();
				}
				if(row["BY3"]!=null)
				{
					model.BY3=row["BY3"].ToString();
				}
				if(row["BY4"]!=null)
				{
					model.BY4=row["BY4"].ToString();
				}
				if(row["BY5"]!=null)
				{
					model.BY5=row["BY5"].ToString();
				}
				if(row["BY6"]!=null)
				{
					model.BY6=row["BY6"].ToString();
				}
				if(row["BY7"]!=null)
				{
					model.BY7=row["BY7"].ToString();
				}
				if(row["BY8"]!=null)
				{
					model.BY8=row["BY8"].ToString();
				}
				if(row["BY9"]!=null)
				{
					model.BY9=row["BY9"].ToString();
				}
				if(row["BY10"]!=null)
				{
					model.BY10=row["BY10"].ToString();
				}
				if(row["BY11"]!=null)
				{
					model.BY11=row["BY11"].ToString();
				}
				if(row["BY12"]!=null)
				{
					model.BY12=row["BY12"].ToString();
				}
				if(row["BY13"]!=null)
				{
					model.BY13=row["BY13"].ToString();
				}
				if(row["BY14"]!=null)
				{
					model.BY14=row["BY14"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// Returns every column of the rows that match strWhere; blank or whitespace-only text
		/// selects the whole table, and a null strWhere throws on Trim.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BXH,LC,XMMC,ZCYZ,BNZJTXE,ZZJELJZJTXE,ZCJSJC,SSZJE,XSJSZJZCZJSDJETXE,JSZJTJE,SSJELJZJTXE,NSTZJE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14 ");
			strSql.Append(" FROM OD_SDSAN2017_A105080 ");
			if(strWhere.Trim()!="")
			{
				// strWhere is inserted verbatim after where, so it must be a complete SQL
				// condition such as "BXH=5".
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// Top of zero or less means no row limit; with Top=10, strWhere="LC&gt;0" and
		/// filedOrder="LC" the text becomes select top 10 ... where LC&gt;0 order by LC.
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" BXH,LC,XMMC,ZCYZ,BNZJTXE,ZZJELJZJTXE,ZCJSJC,SSZJE,XSJSZJZCZJSDJETXE,JSZJTJE,SSJELJZJTXE,NSTZJE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14 ");
			strSql.Append(" FROM OD_SDSAN2017_A105080 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order clause is appended even when filedOrder is empty, so callers must always
			// pass at least one sort column.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// Counts the rows matching strWhere under the same blank-means-all rule as GetList; a null
		/// scalar from the helper is reported as 0.
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OD_SDSAN2017_A105080 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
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
		/// Numbers the filtered rows with ROW_NUMBER and keeps those whose number lies between
		/// startIndex and endIndex, both inclusive and starting at 1; startIndex=11 and endIndex=20
		/// give the second page of ten.
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby is prefixed with T., so it must begin with a column of this table, for
			// example "BXH desc" becomes T.BXH desc; only the first column of a list gets the
			// prefix.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				// With no order given, pages are numbered by LC descending, so rows sharing an LC
				// across different BXH values may come back in any relative order.
				strSql.Append("order by T.LC desc");
			}
			// The result holds every table column plus an extra Row column carrying the row
			// number.
			strSql.Append(")AS Row, T.*  from OD_SDSAN2017_A105080 T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod

		/// <summary>
		/// Deletes every row of the given BXH whatever its LC; false when that BXH had no rows.
		/// </summary>
		public bool Delete(int BXH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_SDSAN2017_A105080 ");
			strSql.Append(" where BXH=@BXH  ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,8)};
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

		/// <summary>
		/// Replaces all rows of inBXH with the models in inLst by handing one delete followed by
		/// one insert per model to DbHelperSQL.ExecuteSqlTran, in that order.
		/// </summary>
		public void DeleteAddTran(int inBXH, List<Model.OD_SDSAN2017_A105080> inLst)
		{
			List<KeyValuePair<string, object>> sqlWithParams = new List<KeyValuePair<string, object>>();
			// The delete is queued first so that re-inserted key pairs do not collide with the old
			// rows they replace.
			sqlWithParams.Add(GetDeleteSql(inBXH));
			// An empty inLst still runs the delete, which clears every row of inBXH; models whose
			// own BXH differs from inBXH are inserted under their own BXH and are not covered by
			// this delete.
			foreach (Model.OD_SDSAN2017_A105080 model in inLst)
			{
				sqlWithParams.Add(GetAddSql(model));
			}
			DbHelperSQL.ExecuteSqlTran(sqlWithParams);
		}



		/// <summary>
		/// Pairs the delete text with its parameter array for deferred execution; the array travels
		/// as the pair's object value, so whoever reads it has to know it holds a SqlParameter
		/// array.
		/// </summary>
		private KeyValuePair<string, object> GetDeleteSql(int BXH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_SDSAN2017_A105080 ");
			strSql.Append(" where BXH=@BXH ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)};
			parameters[0].Value = BXH;
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		/// <summary>
		/// Builds the same insert as Add without running it, with a fresh parameter array each call
		/// so no SqlParameter is reused across the queued commands.
		/// </summary>
		private KeyValuePair<string, object> GetAddSql(Model.OD_SDSAN2017_A105080 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OD_SDSAN2017_A105080(");
			strSql.Append("BXH,LC,XMMC,ZCYZ,BNZJTXE,ZZJELJZJTXE,ZCJSJC,SSZJE,XSJSZJZCZJSDJETXE,JSZJTJE,SSJELJZJTXE,NSTZJE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12,BY13,BY14)");
			strSql.Append(" values (");
			strSql.Append("@BXH,@LC,@XMMC,@ZCYZ,@BNZJTXE,@ZZJELJZJTXE,@ZCJSJC,@SSZJE,@XSJSZJZCZJSDJETXE,@JSZJTJE,@SSJELJZJTXE,@NSTZJE,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8,@BY9,@BY10,@BY11,@BY12,@BY13,@BY14)");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@XMMC", SqlDbType.VarChar,300),
					new SqlParameter("@ZCYZ", SqlDbType.Decimal,9),
					new SqlParameter("@BNZJTXE", SqlDbType.Decimal,9),
					new SqlParameter("@ZZJELJZJTXE", SqlDbType.Decimal,9),
					new SqlParameter("@ZCJSJC", SqlDbType.Decimal,9),
					new SqlParameter("@SSZJE", SqlDbType.Decimal,9),
					new SqlParameter("@XSJSZJZCZJSDJETXE", SqlDbType.Decimal,9),
					new SqlParameter("@JSZJTJE", SqlDbType.Decimal,9),
					new SqlParameter("@SSJELJZJTXE", SqlDbType.Decimal,9),
					new SqlParameter("@NSTZJE", SqlDbType.Decimal,9),
					new SqlParameter("@BY1", SqlDbType.VarChar,500),
					new SqlParameter("@BY2", SqlDbType.VarChar,500),
					new SqlParameter("@BY3", SqlDbType.VarChar,500),
					new SqlParameter("@BY4", SqlDbType.VarChar,500),
					new SqlParameter("@BY5", SqlDbType.VarChar,500),
					new SqlParameter("@BY6", SqlDbType.VarChar,500),
					new SqlParameter("@BY7", SqlDbType.VarChar,500),
					new SqlParameter("@BY8", SqlDbType.VarChar,500),
					new SqlParameter("@BY9", SqlDbType.VarChar,500),
					new SqlParameter("@BY10", SqlDbType.VarChar,500),
					new SqlParameter("@BY11", SqlDbType.VarChar,500),
					new SqlParameter("@BY12", SqlDbType.VarChar,500),
					new SqlParameter("@BY13", SqlDbType.VarChar,500),
					new SqlParameter("@BY14", SqlDbType.VarChar,500)};
			// Parameters are filled by position exactly as in Add; index 0 must remain BXH and
			// index 1 LC for the statement to bind the right values.
			parameters[0].Value = model.BXH;
			parameters[1].Value = model.LC;
			parameters[2].Value = model.XMMC;
			parameters[3].Value = model.ZCYZ;
			parameters[4].Value = model.BNZJTXE;
			parameters[5].Value = model.ZZJELJZJTXE;
			parameters[6].Value = model.ZCJSJC;
			parameters[7].Value = model.SSZJE;
			parameters[8].Value = model.XSJSZJZCZJSDJETXE;
			parameters[9].Value = model.JSZJTJE;
			parameters[10].Value = model.SSJELJZJTXE;
			parameters[11].Value = model.NSTZJE;
			parameters[12].Value = model.BY1;
			parameters[13].Value = model.BY2;
			parameters[14].Value = model.BY3;
			parameters[15].Value = model.BY4;
			parameters[16].Value = model.BY5;
			parameters[17].Value = model.BY6;
			parameters[18].Value = model.BY7;
			parameters[19].Value = model.BY8;
			parameters[20].Value = model.BY9;
			parameters[21].Value = model.BY10;
			parameters[22].Value = model.BY11;
			parameters[23].Value = model.BY12;
			parameters[24].Value = model.BY13;
			parameters[25].Value = model.BY14;
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}
	}
}
