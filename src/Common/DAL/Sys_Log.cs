using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_Log
	/// </summary>
	public partial class Sys_Log
	{
		public Sys_Log()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_Log model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Sys_Log(");
			strSql.Append("UName,NSRSBH,ModuleName,LogNote,LogDate)");
			strSql.Append(" values (");
			strSql.Append("@UName,@NSRSBH,@ModuleName,@LogNote,@LogDate)");
			SqlParameter[] parameters = {
					new SqlParameter("@UName", SqlDbType.Char,50),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@ModuleName", SqlDbType.Char,50),
					new SqlParameter("@LogNote", SqlDbType.Char,500),
					new SqlParameter("@LogDate", SqlDbType.DateTime)			};
			parameters[0].Value = model.UName;
			parameters[1].Value = model.NSRSBH;
			parameters[2].Value = model.ModuleName;
			parameters[3].Value = model.LogNote;
			parameters[4].Value = model.LogDate;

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
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Common.Model.Sys_Log DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Common.Model.Sys_Log model=new Pelbevio.eTax.Common.Model.Sys_Log();
			if (row != null)
			{
				if(row["ID"]!=null && row["ID"].ToString()!="")
				{
					model.ID=Convert.ToInt32(row["ID"]);
				}
				if(row["UName"]!=null)
				{
					model.UName=row["UName"].ToString();
				}
				if(row["NSRSBH"]!=null)
				{
					model.NSRSBH=row["NSRSBH"].ToString();
				}
				if(row["ModuleName"]!=null)
				{
					model.ModuleName=row["ModuleName"].ToString();
				}
				if(row["LogNote"]!=null)
				{
					model.LogNote=row["LogNote"].ToString();
				}
				if(row["LogDate"]!=null && row["LogDate"].ToString()!="")
				{
					model.LogDate=Convert.ToDateTime(row["LogDate"]);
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
			strSql.Append("select ID,UName,NSRSBH,ModuleName,LogNote,LogDate ");
			strSql.Append(" FROM Sys_Log ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
