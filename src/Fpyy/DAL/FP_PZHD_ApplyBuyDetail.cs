/*
 * Reads rows of the FP_PZHD_ApplyBuyDetail table. Both GetList overloads select the same seven
 * columns and return the DataSet from DbHelperSQL.Query, and DataRowToModel turns one of those
 * rows into a model object. The select lists and the columns read in DataRowToModel have to stay
 * in step, because indexing a DataRow by a column it lacks throws ArgumentException.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Fpyy.DAL
{
	/// <summary>
	/// 数据访问类:FP_PZHD_ApplyBuyDetail
	/// </summary>
	public class FP_PZHD_ApplyBuyDetail
	{
		public FP_PZHD_ApplyBuyDetail()
		{}
		#region  BasicMethod






		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyBuyDetail DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyBuyDetail model=new Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyBuyDetail();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				// Sequence is parsed only when its text is non-empty. A database NULL arrives as
				// DBNull.Value, whose ToString is "", so it leaves the property at its default.
				// "7" becomes 7, and non-numeric text makes int.Parse throw FormatException.
				if(row["Sequence"]!=null && row["Sequence"].ToString()!="")
				{
					model.Sequence=int.Parse(row["Sequence"].ToString());
				}
				if(row["Name"]!=null)
				{
					model.Name=row["Name"].ToString();
				}
				if(row["OperateType"]!=null)
				{
					model.OperateType=row["OperateType"].ToString();
				}
				if(row["Phone"]!=null)
				{
					model.Phone=row["Phone"].ToString();
				}
				if(row["IdentityType"]!=null)
				{
					model.IdentityType=row["IdentityType"].ToString();
				}
				if(row["IdentityID"]!=null)
				{
					model.IdentityID=row["IdentityID"].ToString();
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
			strSql.Append("select ID,Sequence,Name,OperateType,Phone,IdentityType,IdentityID ");
			strSql.Append(" FROM FP_PZHD_ApplyBuyDetail ");
			// A null strWhere throws here. An empty or all-blank filter adds no where clause, so
			// every row is returned.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,Sequence,Name,OperateType,Phone,IdentityType,IdentityID ");
			strSql.Append(" FROM FP_PZHD_ApplyBuyDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always appended, so filedOrder must name a column. With Top 5 and
			// filedOrder "Sequence" the text ends "order by Sequence limit 5". A Top of 0 or less
			// returns all matching rows.
			strSql.Append(" order by " + filedOrder);
			if(Top>0)
			{
				strSql.Append(" limit "+Top.ToString());
			}
			return DbHelperSQL.Query(strSql.ToString());
		}




		#endregion  BasicMethod

	}
}
