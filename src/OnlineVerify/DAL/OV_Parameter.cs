/*
 * Stores named string settings in the OV_Parameter table, one row per Name with its value in
 * StrValue, and maps them to Model.OV_Parameter. The basic methods follow the other data classes:
 * bound parameters for single-row work, and caller-supplied text appended for filters, ordering
 * and paging. GetIndexCode uses GetModel, Add and Update to keep a running counter under the name
 * IndexCode and turns that counter into a date-prefixed index string.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineVerify.DAL
{
	/// <summary>
	/// 数据访问类:OV_Parameter
	/// </summary>
	public class OV_Parameter
	{
		public OV_Parameter()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Name)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OV_Parameter");
			// Name is the key for Exists, Update, Delete and GetModel.
			strSql.Append(" where Name=@Name ");
			SqlParameter[] parameters = {
					new SqlParameter("@Name", SqlDbType.VarChar, 50)};
			parameters[0].Value = Name;

			return DbHelperOV.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_Parameter model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_Parameter(");
			strSql.Append("Name,StrValue)");
			strSql.Append(" values (");
			strSql.Append("@Name,@StrValue)");
			SqlParameter[] parameters = {
					new SqlParameter("@Name", SqlDbType.VarChar, 50),
					new SqlParameter("@StrValue", SqlDbType.VarChar, 255)};
			parameters[0].Value = model.Name;
			parameters[1].Value = model.StrValue;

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
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_Parameter model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OV_Parameter set ");
			// Only StrValue changes and Name selects the row, so renaming a setting takes a Delete
			// and then an Add; an unknown Name returns false.
			strSql.Append("StrValue=@StrValue");
			strSql.Append(" where Name=@Name ");
			SqlParameter[] parameters = {
					new SqlParameter("@StrValue", SqlDbType.VarChar, 255),
					new SqlParameter("@Name", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.StrValue;
			parameters[1].Value = model.Name;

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
		public bool Delete(string Name)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_Parameter ");
			strSql.Append(" where Name=@Name ");
			SqlParameter[] parameters = {
					new SqlParameter("@Name", SqlDbType.VarChar, 50)};
			parameters[0].Value = Name;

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
		public bool DeleteList(string Namelist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_Parameter ");
			// Namelist goes into IN (...) as written, so text keys must already be quoted, e.g.
			// 'A','B'.
			strSql.Append(" where Name in ("+Namelist + ")  ");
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_Parameter GetModel(string Name)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Name,StrValue from OV_Parameter ");
			strSql.Append(" where Name=@Name ");
			SqlParameter[] parameters = {
					new SqlParameter("@Name", SqlDbType.VarChar, 50)};
			parameters[0].Value = Name;

			DataSet ds=DbHelperOV.Query(strSql.ToString(),parameters);
			// Only the first matching row is used, and null comes back when the Name is absent;
			// GetIndexCode relies on that null to create its counter.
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_Parameter DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.OnlineVerify.Model.OV_Parameter model=new Pelbevio.eTax.OnlineVerify.Model.OV_Parameter();
			if (row != null)
			{
				// A NULL StrValue arrives as DBNull and becomes an empty string here, not null.
				if(row["Name"]!=null)
				{
					model.Name=row["Name"].ToString();
				}
				if(row["StrValue"]!=null)
				{
					model.StrValue=row["StrValue"].ToString();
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
			strSql.Append("select Name,StrValue ");
			strSql.Append(" FROM OV_Parameter ");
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
			strSql.Append("select Name,StrValue ");
			strSql.Append(" FROM OV_Parameter ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is always appended, so it must name a column such as "Name".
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
			strSql.Append("select count(1) FROM OV_Parameter ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperOV.GetSingle(strSql.ToString());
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
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				// A blank orderby falls back to Name descending; otherwise the text follows T.
				// directly.
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.Name desc");
			}
			strSql.Append(")AS Row, T.*  from OV_Parameter T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// Row numbers start at 1 and both ends of the range are included.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperOV.Query(strSql.ToString());
		}



		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 取一个新的发票索引号(SY)：当天日期(yyyyMMdd)加8位流水号，流水号存在参数IndexCode中，每取一次加1
		/// </summary>
		public string GetIndexCode()
		{
			Pelbevio.eTax.OnlineVerify.Model.OV_Parameter model = GetModel("IndexCode");
			int next = 1;
			// On the very first call, the counter row is created holding 1, and 1 is the number
			// used.
			if (model == null)
			{
				model = new Pelbevio.eTax.OnlineVerify.Model.OV_Parameter();
				model.Name = "IndexCode";
				model.StrValue = next.ToString();
				Add(model);
			}
			else
			{
				int current;
				// A StrValue that is not an integer leaves next at 1, so the counter restarts from
				// 1.
				if (int.TryParse(model.StrValue, out current))
				{
					next = current + 1;
				}
				// The incremented value is written back before the code is built, so the next call
				// continues from it.
				model.StrValue = next.ToString();
				Update(model);
			}
			// The counter never resets by date, so a stored 41 yields the current day's yyyyMMdd
			// followed by 00000042; above eight digits PadLeft adds no zeros and the string
			// becomes longer than sixteen characters.
			return DateTime.Now.ToString("yyyyMMdd") + next.ToString().PadLeft(8, '0');
		}
		#endregion  ExtensionMethod

	}
}
