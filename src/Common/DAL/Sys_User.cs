using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_User
	/// </summary>
	public partial class Sys_User
	{
		public Sys_User()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_User model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Sys_User(");
			strSql.Append("UName,UPassword,UIsDefault,URemark,URight)");
			strSql.Append(" values (");
			strSql.Append("@UName,@UPassword,@UIsDefault,@URemark,@URight)");
			SqlParameter[] parameters = {
					new SqlParameter("@UName", SqlDbType.Char,50),
					new SqlParameter("@UPassword", SqlDbType.Char,50),
					new SqlParameter("@UIsDefault", SqlDbType.Int,4),
					new SqlParameter("@URemark", SqlDbType.Char,500),
					new SqlParameter("@URight", SqlDbType.BigInt,8)			};
			parameters[0].Value = model.UName;
			parameters[1].Value = model.UPassword;
			parameters[2].Value = model.UIsDefault;
			parameters[3].Value = model.URemark;
			parameters[4].Value = model.URight;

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
		public bool Update(Pelbevio.eTax.Common.Model.Sys_User model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Sys_User set ");
			strSql.Append("UPassword=@UPassword,");
			strSql.Append("UIsDefault=@UIsDefault,");
			strSql.Append("URemark=@URemark,");
			strSql.Append("URight=@URight");
			strSql.Append(" where UName=@UName ");
			SqlParameter[] parameters = {
					new SqlParameter("@UPassword", SqlDbType.Char,50),
					new SqlParameter("@UIsDefault", SqlDbType.Int,4),
					new SqlParameter("@URemark", SqlDbType.Char,500),
					new SqlParameter("@URight", SqlDbType.BigInt,8),
					new SqlParameter("@UName", SqlDbType.Char,50)			};
			parameters[0].Value = model.UPassword;
			parameters[1].Value = model.UIsDefault;
			parameters[2].Value = model.URemark;
			parameters[3].Value = model.URight;
			parameters[4].Value = model.UName;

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
		public bool Delete(string UName)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_User ");
			strSql.Append(" where UName=@UName ");
			SqlParameter[] parameters = {
					new SqlParameter("@UName", SqlDbType.Char,50)			};
			parameters[0].Value = UName;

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
		public Pelbevio.eTax.Common.Model.Sys_User GetModel(string UName)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 UName,UPassword,UIsDefault,URemark,URight from Sys_User ");
			strSql.Append(" where UName=@UName ");
			SqlParameter[] parameters = {
					new SqlParameter("@UName", SqlDbType.Char,50)			};
			parameters[0].Value = UName;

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
		public Pelbevio.eTax.Common.Model.Sys_User DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Common.Model.Sys_User model=new Pelbevio.eTax.Common.Model.Sys_User();
			if (row != null)
			{
				if(row["UName"]!=null)
				{
					model.UName=row["UName"].ToString();
				}
				if(row["UPassword"]!=null)
				{
					model.UPassword=row["UPassword"].ToString();
				}
				if(row["UIsDefault"]!=null && row["UIsDefault"].ToString()!="")
				{
					model.UIsDefault=Convert.ToInt32(row["UIsDefault"]);
				}
				if(row["URemark"]!=null)
				{
					model.URemark=row["URemark"].ToString();
				}
				if(row["URight"]!=null && row["URight"].ToString()!="")
				{
					model.URight=Convert.ToInt64(row["URight"]);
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
			strSql.Append("select UName,UPassword,UIsDefault,URemark,URight ");
			strSql.Append(" FROM Sys_User ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 验证用户名密码（inUserPassword为MD5后的密码）
		/// </summary>
		public bool VerifyUserPassowrd(string inUserName, string inUserPassword)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Sys_User");
			strSql.Append(" where UName=@UName and UPassword=@UPassword ");
			SqlParameter[] parameters = {
					new SqlParameter("@UName", SqlDbType.Char,50),
					new SqlParameter("@UPassword", SqlDbType.Char,50)			};
			parameters[0].Value = inUserName;
			parameters[1].Value = inUserPassword;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
		#endregion  BasicMethod
	}
}
