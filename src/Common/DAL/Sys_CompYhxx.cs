using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_CompYhxx
	/// </summary>
	public partial class Sys_CompYhxx
	{
		public Sys_CompYhxx()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Common.Model.Sys_CompYhxx DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Common.Model.Sys_CompYhxx model=new Pelbevio.eTax.Common.Model.Sys_CompYhxx();
			if (row != null)
			{
				if(row["FxDjxh"]!=null)
				{
					model.FxDjxh=row["FxDjxh"].ToString();
				}
				if(row["yhDm"]!=null)
				{
					model.yhDm=row["yhDm"].ToString();
				}
				if(row["yhMc"]!=null)
				{
					model.yhMc=row["yhMc"].ToString();
				}
				if(row["khzh"]!=null)
				{
					model.khzh=row["khzh"].ToString();
				}
				if(row["sfyzBj"]!=null)
				{
					model.sfyzBj=row["sfyzBj"].ToString();
				}
				if(row["sfxyh"]!=null)
				{
					model.sfxyh=row["sfxyh"].ToString();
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
			strSql.Append("select FxDjxh,yhDm,yhMc,khzh,sfyzBj,sfxyh ");
			strSql.Append(" FROM Sys_CompYhxx ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 删除一户的银行信息再逐条增加（同一事务，按顺序执行）
		/// </summary>
		public void DeleteAddTran(string FxDjxh, List<Pelbevio.eTax.Common.Model.Sys_CompYhxx> inlst)
		{
			List<KeyValuePair<string, object>> lst = new List<KeyValuePair<string, object>>();
			lst.Add(GetDeleteSql(FxDjxh));
			foreach (Pelbevio.eTax.Common.Model.Sys_CompYhxx item in inlst)
			{
				lst.Add(GetAddSql(item));
			}
			DbHelperSQL.ExecuteSqlTran(lst);
		}

		/// <summary>
		/// 删除一户银行信息的SQL
		/// </summary>
		public KeyValuePair<string, object> GetDeleteSql(string FxDjxh)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_CompYhxx ");
			strSql.Append(" where FxDjxh=@FxDjxh ");
			SqlParameter[] parameters = {
					new SqlParameter("@FxDjxh", SqlDbType.Char,50)			};
			parameters[0].Value = FxDjxh;
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 增加一条银行信息的SQL
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.Common.Model.Sys_CompYhxx model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Sys_CompYhxx(");
			strSql.Append("FxDjxh,yhDm,yhMc,khzh,sfyzBj,sfxyh)");
			strSql.Append(" values (");
			strSql.Append("@FxDjxh,@yhDm,@yhMc,@khzh,@sfyzBj,@sfxyh)");
			SqlParameter[] parameters = {
					new SqlParameter("@FxDjxh", SqlDbType.Char,50),
					new SqlParameter("@yhDm", SqlDbType.Char,50),
					new SqlParameter("@yhMc", SqlDbType.Char,200),
					new SqlParameter("@khzh", SqlDbType.Char,50),
					new SqlParameter("@sfyzBj", SqlDbType.Char,50),
					new SqlParameter("@sfxyh", SqlDbType.Char,50)			};
			parameters[0].Value = model.FxDjxh;
			parameters[1].Value = model.yhDm;
			parameters[2].Value = model.yhMc;
			parameters[3].Value = model.khzh;
			parameters[4].Value = model.sfyzBj;
			parameters[5].Value = model.sfxyh;
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}
		#endregion  BasicMethod
	}
}
