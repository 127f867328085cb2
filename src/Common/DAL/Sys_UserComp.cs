using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_UserComp
	/// </summary>
	public partial class Sys_UserComp
	{
		public Sys_UserComp()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_UserComp model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Sys_UserComp(");
			strSql.Append("UName,NSRSBH,UIsDefault)");
			strSql.Append(" values (");
			strSql.Append("@UName,@NSRSBH,@UIsDefault)");
			SqlParameter[] parameters = {
					new SqlParameter("@UName", SqlDbType.Char,50),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@UIsDefault", SqlDbType.Int,4)			};
			parameters[0].Value = model.UName;
			parameters[1].Value = model.NSRSBH;
			parameters[2].Value = model.UIsDefault;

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
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Common.Model.Sys_UserComp model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Sys_UserComp set ");
			strSql.Append("UIsDefault=@UIsDefault");
			strSql.Append(" where UName=@UName and NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@UIsDefault", SqlDbType.Int,4),
					new SqlParameter("@UName", SqlDbType.Char,50),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = model.UIsDefault;
			parameters[1].Value = model.UName;
			parameters[2].Value = model.NSRSBH;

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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string UName, string NSRSBH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_UserComp ");
			strSql.Append(" where UName=@UName and NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@UName", SqlDbType.Char,50),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = UName;
			parameters[1].Value = NSRSBH;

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
		public Pelbevio.eTax.Common.Model.Sys_UserComp GetModel(string UName, string NSRSBH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 UName,NSRSBH,UIsDefault from Sys_UserComp ");
			strSql.Append(" where UName=@UName and NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@UName", SqlDbType.Char,50),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = UName;
			parameters[1].Value = NSRSBH;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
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
		public Pelbevio.eTax.Common.Model.Sys_UserComp DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Common.Model.Sys_UserComp model=new Pelbevio.eTax.Common.Model.Sys_UserComp();
			if (row != null)
			{
				if(row["UName"]!=null)
				{
					model.UName=row["UName"].ToString();
				}
				if(row["NSRSBH"]!=null)
				{
					model.NSRSBH=row["NSRSBH"].ToString();
				}
				if(row["UIsDefault"]!=null && row["UIsDefault"].ToString()!="")
				{
					model.UIsDefault=Convert.ToInt32(row["UIsDefault"]);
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
			strSql.Append("select UName,NSRSBH,UIsDefault ");
			strSql.Append(" FROM Sys_UserComp ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
