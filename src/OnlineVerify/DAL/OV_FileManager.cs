/*
 * Provides create, read, update and delete for the OV_FileManager table, with FileName as the key,
 * through DbHelperOV. Single-record methods bind @-parameters. The list, count and paging methods
 * append the caller's strWhere text as it is, which must be non-null. GetAddSql and GetDeleteSql
 * return SQL and parameter pairs, and AddTran and DeleteTran collect them into one ExecuteSqlTran
 * batch, so either every row applies or none does.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineVerify.DAL
{
	/// <summary>
	/// 数据访问类:OV_FileManager
	/// </summary>
	public class OV_FileManager
	{
		public OV_FileManager()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string FileName)
		{
			// Exists gets a count, which DbHelperOV.Exists treats as true when it is non-zero.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OV_FileManager");
			strSql.Append(" where FileName=@FileName ");
			SqlParameter[] parameters = {
					new SqlParameter("@FileName", SqlDbType.VarChar, 255)};
			parameters[0].Value = FileName;

			return DbHelperOV.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_FileManager(");
			strSql.Append("FileName,FileStatus,OperatetTime,CZY,NSH)");
			strSql.Append(" values (");
			strSql.Append("@FileName,@FileStatus,@OperatetTime,@CZY,@NSH)");
			// The SqlDbType and sizes are declared but not used, because PrepareCommand carries
			// over only names and values.
			SqlParameter[] parameters = {
					new SqlParameter("@FileName", SqlDbType.VarChar, 255),
					new SqlParameter("@FileStatus", SqlDbType.VarChar, 50),
					new SqlParameter("@OperatetTime", SqlDbType.DateTime),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@NSH", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.FileName;
			parameters[1].Value = model.FileStatus;
			// OperatetTime is a DateTime, which PrepareCommand stores as "yyyy-MM-dd HH:mm:ss"
			// text.
			parameters[2].Value = model.OperatetTime;
			parameters[3].Value = model.CZY;
			parameters[4].Value = model.NSH;

			// An insert that violates a key constraint throws instead of returning false.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OV_FileManager set ");
			strSql.Append("FileStatus=@FileStatus,");
			strSql.Append("OperatetTime=@OperatetTime,");
			strSql.Append("CZY=@CZY,");
			strSql.Append("NSH=@NSH");
			strSql.Append(" where FileName=@FileName ");
			// The array order differs from the order in the SQL; parameters are matched by name,
			// so the order does not matter.
			SqlParameter[] parameters = {
					new SqlParameter("@FileStatus", SqlDbType.VarChar, 50),
					new SqlParameter("@OperatetTime", SqlDbType.DateTime),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@NSH", SqlDbType.VarChar, 50),
					new SqlParameter("@FileName", SqlDbType.VarChar, 255)};
			parameters[0].Value = model.FileStatus;
			parameters[1].Value = model.OperatetTime;
			parameters[2].Value = model.CZY;
			parameters[3].Value = model.NSH;
			parameters[4].Value = model.FileName;

			int rows=DbHelperOV.ExecuteSql(strSql.ToString(),parameters);
			// False means no row has that FileName; nothing is inserted in that case.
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
		public bool Delete(string FileName)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_FileManager ");
			strSql.Append(" where FileName=@FileName ");
			SqlParameter[] parameters = {
					new SqlParameter("@FileName", SqlDbType.VarChar, 255)};
			parameters[0].Value = FileName;

			// False when the FileName was not present.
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
		public bool DeleteList(string FileNamelist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_FileManager ");
			// FileNamelist is inserted as it is, so it must already be a quoted list such as
			// "'a','b'", like the one CombineMS returns.
			strSql.Append(" where FileName in ("+FileNamelist + ")  ");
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_FileManager GetModel(string FileName)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select FileName,FileStatus,OperatetTime,CZY,NSH from OV_FileManager ");
			strSql.Append(" where FileName=@FileName ");
			SqlParameter[] parameters = {
					new SqlParameter("@FileName", SqlDbType.VarChar, 255)};
			parameters[0].Value = FileName;

			DataSet ds=DbHelperOV.Query(strSql.ToString(),parameters);
			// Only the first matching row is used.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				// Null means not found; callers must check before using the result.
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_FileManager DataRowToModel(DataRow row)
		{
			// A null row yields a model with default field values instead of null.
			Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model=new Pelbevio.eTax.OnlineVerify.Model.OV_FileManager();
			if (row != null)
			{
				// DBNull values pass this check and convert to empty strings through ToString.
				if(row["FileName"]!=null)
				{
					model.FileName=row["FileName"].ToString();
				}
				if(row["FileStatus"]!=null)
				{
					model.FileStatus=row["FileStatus"].ToString();
				}
				// Empty text is skipped so OperatetTime keeps its default; other text is parsed
				// with the current culture.
				if(row["OperatetTime"]!=null && row["OperatetTime"].ToString()!="")
				{
					model.OperatetTime=DateTime.Parse(row["OperatetTime"].ToString());
				}
				if(row["CZY"]!=null)
				{
					model.CZY=row["CZY"].ToString();
				}
				if(row["NSH"]!=null)
				{
					model.NSH=row["NSH"].ToString();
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
			strSql.Append("select FileName,FileStatus,OperatetTime,CZY,NSH ");
			strSql.Append(" FROM OV_FileManager ");
			// An empty condition returns every row; a null condition throws on Trim.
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
			strSql.Append("select FileName,FileStatus,OperatetTime,CZY,NSH ");
			strSql.Append(" FROM OV_FileManager ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is required; a positive Top appends limit, and zero or below returns all
			// rows.
			strSql.Append(" order by " + filedOrder);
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
			strSql.Append("select count(1) FROM OV_FileManager ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperOV.GetSingle(strSql.ToString());
			// GetSingle returns null for no result, which is reported as zero.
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
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// With no order given, rows are numbered by FileName descending.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.FileName desc");
			}
			strSql.Append(")AS Row, T.*  from OV_FileManager T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// Between is inclusive at both ends, so startIndex 1 and endIndex 10 return the first
			// ten numbered rows.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 增加一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_FileManager(");
			strSql.Append("FileName,FileStatus,OperatetTime,CZY,NSH)");
			strSql.Append(" values (");
			strSql.Append("@FileName,@FileStatus,@OperatetTime,@CZY,@NSH)");
			SqlParameter[] parameters = {
					new SqlParameter("@FileName", SqlDbType.VarChar, 255),
					new SqlParameter("@FileStatus", SqlDbType.VarChar, 50),
					new SqlParameter("@OperatetTime", SqlDbType.DateTime),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@NSH", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.FileName;
			parameters[1].Value = model.FileStatus;
			parameters[2].Value = model.OperatetTime;
			parameters[3].Value = model.CZY;
			parameters[4].Value = model.NSH;
			// The value is the SqlParameter[] that ExecuteSqlTran casts back to bind the
			// parameters.
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetDeleteSql(string FileName)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_FileManager ");
			strSql.Append(" where FileName=@FileName ");
			SqlParameter[] parameters = {
					new SqlParameter("@FileName", SqlDbType.VarChar, 255)};
			parameters[0].Value = FileName;
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// All inserts run in one transaction; if one fails, every insert is rolled back and the
		/// exception propagates to the caller.
		/// </summary>
		public void AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager> inList)
		{
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			foreach (Pelbevio.eTax.OnlineVerify.Model.OV_FileManager item in inList)
			{
				cmdList.Add(GetAddSql(item));
			}
			DbHelperOV.ExecuteSqlTran(cmdList);
		}
		/// <summary>
		/// The deletes are batched the same way; a FileName that matches nothing adds zero rows
		/// without failing the batch.
		/// </summary>
		public void DeleteTran(List<string> inList)
		{
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			foreach (string FileName in inList)
			{
				cmdList.Add(GetDeleteSql(FileName));
			}
			DbHelperOV.ExecuteSqlTran(cmdList);
		}
		#endregion  ExtensionMethod

	}
}
