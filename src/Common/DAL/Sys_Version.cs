using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_Version
	/// </summary>
	public partial class Sys_Version
	{
		public Sys_Version()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public long Add(Pelbevio.eTax.Common.Model.Sys_Version model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Sys_Version(");
			strSql.Append("ID,VType,VNo,VNote)");
			strSql.Append(" values (");
			strSql.Append("@ID,@VType,@VNo,@VNote)");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt,8),
					new SqlParameter("@VType", SqlDbType.Char,50),
					new SqlParameter("@VNo", SqlDbType.Char,50),
					new SqlParameter("@VNote", SqlDbType.Char,200)			};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.VType;
			parameters[2].Value = model.VNo;
			parameters[3].Value = model.VNote;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return model.ID;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Common.Model.Sys_Version model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Sys_Version set ");
			strSql.Append("VType=@VType,");
			strSql.Append("VNo=@VNo,");
			strSql.Append("VNote=@VNote");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@VType", SqlDbType.Char,50),
					new SqlParameter("@VNo", SqlDbType.Char,50),
					new SqlParameter("@VNote", SqlDbType.Char,200),
					new SqlParameter("@ID", SqlDbType.BigInt,8)			};
			parameters[0].Value = model.VType;
			parameters[1].Value = model.VNo;
			parameters[2].Value = model.VNote;
			parameters[3].Value = model.ID;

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
		public bool Delete(long ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_Version ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt,8)			};
			parameters[0].Value = ID;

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
		public Pelbevio.eTax.Common.Model.Sys_Version GetModel(long ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ID,VType,VNo,VNote from Sys_Version ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt,8)			};
			parameters[0].Value = ID;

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
		public Pelbevio.eTax.Common.Model.Sys_Version DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Common.Model.Sys_Version model=new Pelbevio.eTax.Common.Model.Sys_Version();
			if (row != null)
			{
				if(row["ID"]!=null && row["ID"].ToString()!="")
				{
					model.ID=Convert.ToInt64(row["ID"]);
				}
				if(row["VType"]!=null)
				{
					model.VType=row["VType"].ToString();
				}
				if(row["VNo"]!=null)
				{
					model.VNo=row["VNo"].ToString();
				}
				if(row["VNote"]!=null)
				{
					model.VNote=row["VNote"].ToString();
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
			strSql.Append("select ID,VType,VNo,VNote ");
			strSql.Append(" FROM Sys_Version ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
