using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_Auth
	/// </summary>
	public partial class Sys_Auth
	{
		public Sys_Auth()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_Auth model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Sys_Auth(");
			strSql.Append("NSRSBH,XTDM,XTMC,SQ_CJ,SQ_JZRQ,SQ_JQXH)");
			strSql.Append(" values (");
			strSql.Append("@NSRSBH,@XTDM,@XTMC,@SQ_CJ,@SQ_JZRQ,@SQ_JQXH)");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@XTDM", SqlDbType.Char,50),
					new SqlParameter("@XTMC", SqlDbType.Char,50),
					new SqlParameter("@SQ_CJ", SqlDbType.Int,4),
					new SqlParameter("@SQ_JZRQ", SqlDbType.DateTime),
					new SqlParameter("@SQ_JQXH", SqlDbType.Char,50)			};
			parameters[0].Value = model.NSRSBH;
			parameters[1].Value = model.XTDM;
			parameters[2].Value = model.XTMC;
			parameters[3].Value = model.SQ_CJ;
			parameters[4].Value = model.SQ_JZRQ;
			parameters[5].Value = model.SQ_JQXH;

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
		public bool Update(Pelbevio.eTax.Common.Model.Sys_Auth model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Sys_Auth set ");
			strSql.Append("XTMC=@XTMC,");
			strSql.Append("SQ_CJ=@SQ_CJ,");
			strSql.Append("SQ_JZRQ=@SQ_JZRQ,");
			strSql.Append("SQ_JQXH=@SQ_JQXH");
			strSql.Append(" where NSRSBH=@NSRSBH and XTDM=@XTDM ");
			SqlParameter[] parameters = {
					new SqlParameter("@XTMC", SqlDbType.Char,50),
					new SqlParameter("@SQ_CJ", SqlDbType.Int,4),
					new SqlParameter("@SQ_JZRQ", SqlDbType.DateTime),
					new SqlParameter("@SQ_JQXH", SqlDbType.Char,50),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@XTDM", SqlDbType.Char,50)			};
			parameters[0].Value = model.XTMC;
			parameters[1].Value = model.SQ_CJ;
			parameters[2].Value = model.SQ_JZRQ;
			parameters[3].Value = model.SQ_JQXH;
			parameters[4].Value = model.NSRSBH;
			parameters[5].Value = model.XTDM;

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
		public bool Delete(string NSRSBH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_Auth ");
			strSql.Append(" where NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = NSRSBH;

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
		public Pelbevio.eTax.Common.Model.Sys_Auth GetModel(string NSRSBH, string XTDM)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 NSRSBH,XTDM,XTMC,SQ_CJ,SQ_JZRQ,SQ_JQXH from Sys_Auth ");
			strSql.Append(" where NSRSBH=@NSRSBH and XTDM=@XTDM ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@XTDM", SqlDbType.Char,50)			};
			parameters[0].Value = NSRSBH;
			parameters[1].Value = XTDM;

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
		public Pelbevio.eTax.Common.Model.Sys_Auth DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Common.Model.Sys_Auth model=new Pelbevio.eTax.Common.Model.Sys_Auth();
			if (row != null)
			{
				if(row["NSRSBH"]!=null)
				{
					model.NSRSBH=row["NSRSBH"].ToString();
				}
				if(row["XTDM"]!=null)
				{
					model.XTDM=row["XTDM"].ToString();
				}
				if(row["XTMC"]!=null)
				{
					model.XTMC=row["XTMC"].ToString();
				}
				if(row["SQ_CJ"]!=null && row["SQ_CJ"].ToString()!="")
				{
					model.SQ_CJ=Convert.ToInt32(row["SQ_CJ"]);
				}
				if(row["SQ_JZRQ"]!=null && row["SQ_JZRQ"].ToString()!="")
				{
					model.SQ_JZRQ=Convert.ToDateTime(row["SQ_JZRQ"]);
				}
				if(row["SQ_JQXH"]!=null)
				{
					model.SQ_JQXH=row["SQ_JQXH"].ToString();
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
			strSql.Append("select NSRSBH,XTDM,XTMC,SQ_CJ,SQ_JZRQ,SQ_JQXH ");
			strSql.Append(" FROM Sys_Auth ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
