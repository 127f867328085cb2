using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_CompTree
	/// </summary>
	public partial class Sys_CompTree
	{
		public Sys_CompTree()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_CompTree model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Sys_CompTree(");
			strSql.Append("PNSRSBH,NSRSBH,OrderNo,NSRMC)");
			strSql.Append(" values (");
			strSql.Append("@PNSRSBH,@NSRSBH,@OrderNo,@NSRMC)");
			SqlParameter[] parameters = {
					new SqlParameter("@PNSRSBH", SqlDbType.Char,50),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@OrderNo", SqlDbType.Int,4),
					new SqlParameter("@NSRMC", SqlDbType.Char,120)			};
			parameters[0].Value = model.PNSRSBH;
			parameters[1].Value = model.NSRSBH;
			parameters[2].Value = model.OrderNo;
			parameters[3].Value = model.NSRMC;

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
		public bool Update(Pelbevio.eTax.Common.Model.Sys_CompTree model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Sys_CompTree set ");
			strSql.Append("PNSRSBH=@PNSRSBH,");
			strSql.Append("OrderNo=@OrderNo,");
			strSql.Append("NSRMC=@NSRMC");
			strSql.Append(" where NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@PNSRSBH", SqlDbType.Char,50),
					new SqlParameter("@OrderNo", SqlDbType.Int,4),
					new SqlParameter("@NSRMC", SqlDbType.Char,120),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = model.PNSRSBH;
			parameters[1].Value = model.OrderNo;
			parameters[2].Value = model.NSRMC;
			parameters[3].Value = model.NSRSBH;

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
			strSql.Append("delete from Sys_CompTree ");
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
		public Pelbevio.eTax.Common.Model.Sys_CompTree GetModel(string NSRSBH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 PNSRSBH,NSRSBH,OrderNo,NSRMC from Sys_CompTree ");
			strSql.Append(" where NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = NSRSBH;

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
		public Pelbevio.eTax.Common.Model.Sys_CompTree DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Common.Model.Sys_CompTree model=new Pelbevio.eTax.Common.Model.Sys_CompTree();
			if (row != null)
			{
				if(row["PNSRSBH"]!=null)
				{
					model.PNSRSBH=row["PNSRSBH"].ToString();
				}
				if(row["NSRSBH"]!=null)
				{
					model.NSRSBH=row["NSRSBH"].ToString();
				}
				if(row["OrderNo"]!=null && row["OrderNo"].ToString()!="")
				{
					model.OrderNo=Convert.ToInt32(row["OrderNo"]);
				}
				if(row["NSRMC"]!=null)
				{
					model.NSRMC=row["NSRMC"].ToString();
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
			strSql.Append("select PNSRSBH,NSRSBH,OrderNo,NSRMC ");
			strSql.Append(" FROM Sys_CompTree ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 节点的层级：顶层为1，其下每层加1（沿PNSRSBH向上数；不在树中为0）
		/// </summary>
		public int GetLevel(string inNSRSBH)
		{
			int level = 0;
			List<string> passed = new List<string>();
			Pelbevio.eTax.Common.Model.Sys_CompTree model = GetModel(inNSRSBH);
			while (model != null && !passed.Contains(model.NSRSBH))
			{
				level++;
				passed.Add(model.NSRSBH);
				if (string.IsNullOrEmpty(model.PNSRSBH) || model.PNSRSBH.Trim() == string.Empty)
				{
					break;
				}
				model = GetModel(model.PNSRSBH);
			}
			return level;
		}

		/// <summary>
		/// 节点所在树的顶层纳税人识别号（不在树中时返回自身）
		/// </summary>
		public string GetTopNsrsbh(string inNSRSBH)
		{
			string top = inNSRSBH;
			List<string> passed = new List<string>();
			Pelbevio.eTax.Common.Model.Sys_CompTree model = GetModel(inNSRSBH);
			while (model != null && !passed.Contains(model.NSRSBH))
			{
				top = model.NSRSBH;
				passed.Add(model.NSRSBH);
				if (string.IsNullOrEmpty(model.PNSRSBH) || model.PNSRSBH.Trim() == string.Empty)
				{
					break;
				}
				model = GetModel(model.PNSRSBH);
			}
			return top;
		}
		#endregion  BasicMethod
	}
}
