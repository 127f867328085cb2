/*
 * Reads and writes rows of the OV_GoodsDataZZ table through DbHelperOV, and maps them to and from
 * the Model.OV_GoodsDataZZ entity keyed by the integer Number. Single-row methods bind their
 * values as SqlParameters. The list, count and paging methods append caller-supplied filter and
 * order text to the SQL as written. Goods rows are grouped by SY, so the extension methods count
 * or delete every row of one SY, or build command lists that DbHelperOV.ExecuteSqlTran runs in one
 * call. Command builders return the SQL text as Key and a SqlParameter[] boxed as Value, which
 * callers cast back before executing.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineVerify.DAL
{
	/// <summary>
	/// 数据访问类:OV_GoodsDataZZ
	/// </summary>
	public class OV_GoodsDataZZ
	{
		public OV_GoodsDataZZ()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return DbHelperOV.GetMaxID("Number", "OV_GoodsDataZZ"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Number)
		{
			// Number is the lookup key shared by Exists, Update, Delete and GetModel;
			// DbHelperOV.Exists turns the count into the bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OV_GoodsDataZZ");
			strSql.Append(" where Number=@Number ");
			SqlParameter[] parameters = {
					new SqlParameter("@Number", SqlDbType.Int, 4)};
			parameters[0].Value = Number;

			return DbHelperOV.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ model)
		{
			StringBuilder strSql=new StringBuilder();
			// Number is not in the column list, so its value comes from the table and the model's
			// Number is ignored here.
			strSql.Append("insert into OV_GoodsDataZZ(");
			strSql.Append("SY,GoodsNo,WPMC,WPDW,WPSL)");
			strSql.Append(" values (");
			strSql.Append("@SY,@GoodsNo,@WPMC,@WPDW,@WPSL)");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50),
					new SqlParameter("@GoodsNo", SqlDbType.VarChar, 50),
					new SqlParameter("@WPMC", SqlDbType.VarChar, 255),
					new SqlParameter("@WPDW", SqlDbType.VarChar, 50),
					new SqlParameter("@WPSL", SqlDbType.VarChar, 50)};
			// Each index must match the position in the declaration above, so adding a column
			// means inserting it at the same slot in both places.
			parameters[0].Value = model.SY;
			parameters[1].Value = model.GoodsNo;
			parameters[2].Value = model.WPMC;
			parameters[3].Value = model.WPDW;
			parameters[4].Value = model.WPSL;

			int rows=DbHelperOV.ExecuteSql(strSql.ToString(),parameters);
			// True when at least one row was inserted; exceptions from DbHelperOV are not caught
			// here.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OV_GoodsDataZZ set ");
			strSql.Append("SY=@SY,");
			strSql.Append("GoodsNo=@GoodsNo,");
			strSql.Append("WPMC=@WPMC,");
			strSql.Append("WPDW=@WPDW,");
			strSql.Append("WPSL=@WPSL");
			// Number only selects the row and is never changed; if no row has that Number, nothing
			// is updated and the method returns false.
			strSql.Append(" where Number=@Number ");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50),
					new SqlParameter("@GoodsNo", SqlDbType.VarChar, 50),
					new SqlParameter("@WPMC", SqlDbType.VarChar, 255),
					new SqlParameter("@WPDW", SqlDbType.VarChar, 50),
					new SqlParameter("@WPSL", SqlDbType.VarChar, 50),
					new SqlParameter("@Number", SqlDbType.Int, 4)};
			parameters[0].Value = model.SY;
			parameters[1].Value = model.GoodsNo;
			parameters[2].Value = model.WPMC;
			parameters[3].Value = model.WPDW;
			parameters[4].Value = model.WPSL;
			// Number takes the last slot because it is declared last, not because of where it
			// appears in the SQL; SqlClient binds by name, so only the index pairing matters.
			parameters[5].Value = model.Number;

			int rows=DbHelperOV.ExecuteSql(strSql.ToString(),parameters);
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Number)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_GoodsDataZZ ");
			strSql.Append(" where Number=@Number ");
			SqlParameter[] parameters = {
					new SqlParameter("@Number", SqlDbType.Int, 4)};
			parameters[0].Value = Number;

			int rows=DbHelperOV.ExecuteSql(strSql.ToString(),parameters);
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Numberlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_GoodsDataZZ ");
			// Numberlist goes inside IN (...) as written, so it must already be a comma-separated
			// list such as 3,7,12; the method returns true if any listed row existed.
			strSql.Append(" where Number in ("+Numberlist + ")  ");
			int rows=DbHelperOV.ExecuteSql(strSql.ToString());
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
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ GetModel(int Number)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Number,SY,GoodsNo,WPMC,WPDW,WPSL from OV_GoodsDataZZ ");
			strSql.Append(" where Number=@Number ");
			SqlParameter[] parameters = {
					new SqlParameter("@Number", SqlDbType.Int, 4)};
			parameters[0].Value = Number;

			DataSet ds=DbHelperOV.Query(strSql.ToString(),parameters);
			// Only the first matching row is used, and null is returned when none match, so
			// callers must check for null.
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
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ model=new Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ();
			// A null row yields a fresh model with default values instead of null; a row lacking
			// one of these columns makes the indexer throw.
			if (row != null)
			{
				// The indexer yields DBNull.Value rather than null for a NULL column, and its
				// ToString() is empty, so this empty-string test keeps int.Parse from throwing;
				// Number then keeps the model default.
				if(row["Number"]!=null && row["Number"].ToString()!="")
				{
					model.Number=int.Parse(row["Number"].ToString());
				}
				// For text columns the null check never sees a database NULL, so a NULL becomes an
				// empty string rather than null.
				if(row["SY"]!=null)
				{
					model.SY=row["SY"].ToString();
				}
				if(row["GoodsNo"]!=null)
				{
					model.GoodsNo=row["GoodsNo"].ToString();
				}
				if(row["WPMC"]!=null)
				{
					model.WPMC=row["WPMC"].ToString();
				}
				if(row["WPDW"]!=null)
				{
					model.WPDW=row["WPDW"].ToString();
				}
				if(row["WPSL"]!=null)
				{
					model.WPSL=row["WPSL"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Number,SY,GoodsNo,WPMC,WPDW,WPSL ");
			strSql.Append(" FROM OV_GoodsDataZZ ");
			// strWhere is appended after WHERE as raw SQL; pass a blank string for no filter,
			// because a null one makes Trim() throw.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Number,SY,GoodsNo,WPMC,WPDW,WPSL ");
			strSql.Append(" FROM OV_GoodsDataZZ ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// ORDER BY is always added, so filedOrder must name at least one column, e.g. "Number
			// desc".
			strSql.Append(" order by " + filedOrder);
			// A Top of 0 or less leaves the result unlimited; Top 10 appends limit 10.
			if(Top>0)
			{
				strSql.Append(" limit "+Top.ToString());
			}
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OV_GoodsDataZZ ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperOV.GetSingle(strSql.ToString());
			// A null scalar from DbHelperOV.GetSingle is reported as zero rows.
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
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			// Rows are numbered with ROW_NUMBER in the chosen order, and only those whose 1-based
			// number lies in the inclusive range are kept: startIndex 11 and endIndex 20 return
			// the eleventh to twentieth rows, ten in all.
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				// orderby is prefixed with T., so it must start with a column name, e.g. "GoodsNo
				// asc" becomes order by T.GoodsNo asc; a blank value falls back to the highest
				// Number first.
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.Number desc");
			}
			// Each result row carries an extra Row column alongside every table column.
			strSql.Append(")AS Row, T.*  from OV_GoodsDataZZ T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 增加一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ model)
		{
			// Builds the same insert as Add without running it; each call creates new SqlParameter
			// objects, which matters because a SqlParameter can belong to only one parameter
			// collection at a time.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_GoodsDataZZ(");
			strSql.Append("SY,GoodsNo,WPMC,WPDW,WPSL)");
			strSql.Append(" values (");
			strSql.Append("@SY,@GoodsNo,@WPMC,@WPDW,@WPSL)");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50),
					new SqlParameter("@GoodsNo", SqlDbType.VarChar, 50),
					new SqlParameter("@WPMC", SqlDbType.VarChar, 255),
					new SqlParameter("@WPDW", SqlDbType.VarChar, 50),
					new SqlParameter("@WPSL", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.SY;
			parameters[1].Value = model.GoodsNo;
			parameters[2].Value = model.WPMC;
			parameters[3].Value = model.WPDW;
			parameters[4].Value = model.WPSL;
			// The parameter array travels as object so that the pair fits the command lists given
			// to DbHelperOV.ExecuteSqlTran.
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}


		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 删除一张发票(SY)的全部货物
		/// </summary>
		public bool DeleteGoods(string strSY)
		{
			KeyValuePair<string, object> cmd = GetDeleteGoodsSql(strSY);
			// The affected-row count is discarded, so this returns true even when the SY had no
			// goods; only an exception from DbHelperOV shows a failure.
			DbHelperOV.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value);
			return true;
		}
		/// <summary>
		/// 一张发票(SY)的货物行数(Total)
		/// </summary>
		public DataSet GetGoodsCount(string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = strSY;
			// The result holds one table with one row and a single column named Total.
			return DbHelperOV.Query("select count(1) as Total from OV_GoodsDataZZ where SY=@SY", parameters);
		}
		public KeyValuePair<string, object> GetDeleteGoodsSql(string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = strSY;
			// Removes every goods row with this SY, not just one.
			return new KeyValuePair<string, object>("delete from OV_GoodsDataZZ where SY=@SY", parameters);
		}
		#region 事物执行序列
		public List<KeyValuePair<string, object>> GetAddList(List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> inList)
		{
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			// Builds one insert command per item, in list order; an empty list yields an empty
			// command list.
			foreach (Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ item in inList)
			{
				cmdList.Add(GetAddSql(item));
			}
			return cmdList;
		}
		public void AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> inList)
		{
			// All the inserts are passed to DbHelperOV.ExecuteSqlTran in a single call rather than
			// run one by one through Add.
			DbHelperOV.ExecuteSqlTran(GetAddList(inList));
		}
		/// <summary>
		/// 删除多张发票(SY)的货物
		/// </summary>
		public void DeleteTran(List<string> inList)
		{
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			// Each SY adds one delete; a repeated SY just repeats a delete that finds nothing the
			// second time.
			foreach (string SY in inList)
			{
				cmdList.Add(GetDeleteGoodsSql(SY));
			}
			DbHelperOV.ExecuteSqlTran(cmdList);
		}
		#endregion 事物执行序列
		#endregion  ExtensionMethod

	}
}
