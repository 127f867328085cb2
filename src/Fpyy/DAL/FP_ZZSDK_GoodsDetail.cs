/*
 * Data access for the FP_ZZSDK_GoodsDetail table, whose goods lines are keyed by ID together with
 * SequenceNumber. The two GetList overloads build a select of the same 13 columns and return the
 * DataSet from DbHelperSQL.Query, and DataRowToModel turns one of its rows into a model object.
 * GetAddSql and GetDeleteSql execute nothing themselves. Each returns the SQL text paired with its
 * SqlParameter array, boxed as object, for a caller to run as one step of a transaction sequence.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Fpyy.DAL
{
	/// <summary>
	/// 数据访问类:FP_ZZSDK_GoodsDetail
	/// </summary>
	public class FP_ZZSDK_GoodsDetail
	{
		public FP_ZZSDK_GoodsDetail()
		{}
		#region  BasicMethod






		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail DataRowToModel(DataRow row)
		{
			// A fresh model is always returned, so a null row yields an object with every property
			// left at its default instead of null.
			Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail model=new Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail();
			if (row != null)
			{
				// A DataRow indexer gives DBNull for a database NULL rather than null, so string
				// columns then get the empty string from DBNull.ToString().
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				// Numeric columns are parsed only when their text is non-empty, which skips
				// DBNull. Non-numeric text would make int.Parse or decimal.Parse throw.
				if(row["SequenceNumber"]!=null && row["SequenceNumber"].ToString()!="")
				{
					model.SequenceNumber=int.Parse(row["SequenceNumber"].ToString());
				}
				if(row["Name"]!=null)
				{
					model.Name=row["Name"].ToString();
				}
				if(row["GGXH"]!=null)
				{
					model.GGXH=row["GGXH"].ToString();
				}
				if(row["Unit"]!=null)
				{
					model.Unit=row["Unit"].ToString();
				}
				if(row["Quantity"]!=null && row["Quantity"].ToString()!="")
				{
					model.Quantity=decimal.Parse(row["Quantity"].ToString());
				}
				if(row["UnitPrice"]!=null && row["UnitPrice"].ToString()!="")
				{
					model.UnitPrice=decimal.Parse(row["UnitPrice"].ToString());
				}
				if(row["Amount"]!=null && row["Amount"].ToString()!="")
				{
					model.Amount=decimal.Parse(row["Amount"].ToString());
				}
				if(row["Percentage"]!=null)
				{
					model.Percentage=row["Percentage"].ToString();
				}
				if(row["TaxAmount"]!=null && row["TaxAmount"].ToString()!="")
				{
					model.TaxAmount=decimal.Parse(row["TaxAmount"].ToString());
				}
				if(row["SaleAmount"]!=null && row["SaleAmount"].ToString()!="")
				{
					model.SaleAmount=decimal.Parse(row["SaleAmount"].ToString());
				}
				if(row["InnerID"]!=null)
				{
					model.InnerID=row["InnerID"].ToString();
				}
				if(row["ZSPMDMMC"]!=null)
				{
					model.ZSPMDMMC=row["ZSPMDMMC"].ToString();
				}
			}
			// Any column missing from the row's table makes the indexer throw, so the row must
			// come from a select of all 13 columns, like the one GetList builds.
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,SequenceNumber,Name,GGXH,Unit,Quantity,UnitPrice,Amount,Percentage,TaxAmount,SaleAmount,InnerID,ZSPMDMMC ");
			strSql.Append(" FROM FP_ZZSDK_GoodsDetail ");
			// strWhere must not be null because Trim is called on it. An empty or whitespace-only
			// filter selects the whole table.
			if(strWhere.Trim()!="")
			{
				// The filter is appended as raw SQL text, so the caller writes the whole
				// condition, including quoting.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,SequenceNumber,Name,GGXH,Unit,Quantity,UnitPrice,Amount,Percentage,TaxAmount,SaleAmount,InnerID,ZSPMDMMC ");
			strSql.Append(" FROM FP_ZZSDK_GoodsDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order by clause is appended even when filedOrder is empty, so callers must
			// always pass a column list.
			strSql.Append(" order by " + filedOrder);
			// A Top of zero or less adds no row limit. For example, Top 5 appends " limit 5".
			if(Top>0)
			{
				strSql.Append(" limit "+Top.ToString());
			}
			return DbHelperSQL.Query(strSql.ToString());
		}



		/// <summary>
		/// 删除一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetDeleteSql(string ID, int? SequenceNumber)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FP_ZZSDK_GoodsDetail ");
			// A row is removed only when both parts of the key match, so deleting one goods line
			// leaves the other lines with the same ID in place.
			strSql.Append(" where ID=@ID and SequenceNumber=@SequenceNumber ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.VarChar, 50),
					new SqlParameter("@SequenceNumber", SqlDbType.Int, 4)};
			parameters[0].Value = ID;
			parameters[1].Value = SequenceNumber;
			// The key holds the SQL text and the value holds the SqlParameter array, typed as
			// object, so the executor must cast the value back to SqlParameter[].
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 增加一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FP_ZZSDK_GoodsDetail(ID,SequenceNumber,Name,GGXH,Unit,Quantity,UnitPrice,Amount,Percentage,TaxAmount,SaleAmount,InnerID,ZSPMDMMC)");
			strSql.Append(" values (@ID,@SequenceNumber,@Name,@GGXH,@Unit,@Quantity,@UnitPrice,@Amount,@Percentage,@TaxAmount,@SaleAmount,@InnerID,@ZSPMDMMC)");
			// Parameters are bound by position below, so adding a column means changing the column
			// list, the values list, this array and the index assignments together.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.VarChar, 50),
					new SqlParameter("@SequenceNumber", SqlDbType.Int, 4),
					new SqlParameter("@Name", SqlDbType.VarChar, 50),
					new SqlParameter("@GGXH", SqlDbType.VarChar, 50),
					new SqlParameter("@Unit", SqlDbType.VarChar, 50),
					new SqlParameter("@Quantity", SqlDbType.Decimal, 9),
					new SqlParameter("@UnitPrice", SqlDbType.Decimal, 9),
					new SqlParameter("@Amount", SqlDbType.Decimal, 9),
					new SqlParameter("@Percentage", SqlDbType.VarChar, 50),
					new SqlParameter("@TaxAmount", SqlDbType.Decimal, 9),
					new SqlParameter("@SaleAmount", SqlDbType.Decimal, 9),
					new SqlParameter("@InnerID", SqlDbType.VarChar, 50),
					new SqlParameter("@ZSPMDMMC", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.SequenceNumber;
			parameters[2].Value = model.Name;
			parameters[3].Value = model.GGXH;
			parameters[4].Value = model.Unit;
			parameters[5].Value = model.Quantity;
			parameters[6].Value = model.UnitPrice;
			parameters[7].Value = model.Amount;
			parameters[8].Value = model.Percentage;
			parameters[9].Value = model.TaxAmount;
			parameters[10].Value = model.SaleAmount;
			parameters[11].Value = model.InnerID;
			parameters[12].Value = model.ZSPMDMMC;
			// The model's values are copied into the parameters when this is called, so later
			// changes to the model do not reach the returned pair.
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		#endregion  BasicMethod

	}
}
