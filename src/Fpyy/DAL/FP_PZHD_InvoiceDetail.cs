/*
 * Reads rows of the FP_PZHD_InvoiceDetail table. Both GetList overloads select the same twelve
 * columns and return the DataSet from DbHelperSQL.Query, and DataRowToModel turns one returned row
 * into a model. Text columns are copied as strings, while Sequence, IsAgentFp and the three amount
 * limits are parsed as int. Any column added to the selects must also be read in DataRowToModel
 * under the same spelling, including IvoiceTypeCode.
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
	/// 数据访问类:FP_PZHD_InvoiceDetail
	/// </summary>
	public class FP_PZHD_InvoiceDetail
	{
		public FP_PZHD_InvoiceDetail()
		{}
		#region  BasicMethod






		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Fpyy.Model.FP_PZHD_InvoiceDetail DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Fpyy.Model.FP_PZHD_InvoiceDetail model=new Pelbevio.eTax.Fpyy.Model.FP_PZHD_InvoiceDetail();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				// Numeric columns are parsed only when their text is non-empty. A database NULL
				// comes through as DBNull.Value with an empty ToString, so it leaves the property
				// at its default.
				if(row["Sequence"]!=null && row["Sequence"].ToString()!="")
				{
					model.Sequence=int.Parse(row["Sequence"].ToString());
				}
				if(row["OperateType"]!=null)
				{
					model.OperateType=row["OperateType"].ToString();
				}
				if(row["IvoiceTypeCode"]!=null)
				{
					model.IvoiceTypeCode=row["IvoiceTypeCode"].ToString();
				}
				if(row["InvoiceTypeName"]!=null)
				{
					model.InvoiceTypeName=row["InvoiceTypeName"].ToString();
				}
				if(row["HighestJEPer"]!=null)
				{
					// HighestJEPer is kept as text rather than parsed, so whatever format the
					// column holds reaches the model unchanged.
					model.HighestJEPer=row["HighestJEPer"].ToString();
				}
				if(row["Unit"]!=null)
				{
					model.Unit=row["Unit"].ToString();
				}
				if(row["IsAgentFp"]!=null && row["IsAgentFp"].ToString()!="")
				{
					model.IsAgentFp=int.Parse(row["IsAgentFp"].ToString());
				}
				if(row["HighestAmountPerMonth"]!=null && row["HighestAmountPerMonth"].ToString()!="")
				{
					// int.Parse accepts only whole numbers inside the int range. A stored value
					// such as "10.5" or one past int.MaxValue throws here.
					model.HighestAmountPerMonth=int.Parse(row["HighestAmountPerMonth"].ToString());
				}
				if(row["HighestAmountPerTime"]!=null && row["HighestAmountPerTime"].ToString()!="")
				{
					model.HighestAmountPerTime=int.Parse(row["HighestAmountPerTime"].ToString());
				}
				if(row["HighestHoldAmount"]!=null && row["HighestHoldAmount"].ToString()!="")
				{
					model.HighestHoldAmount=int.Parse(row["HighestHoldAmount"].ToString());
				}
				if(row["BuyMethod"]!=null)
				{
					model.BuyMethod=row["BuyMethod"].ToString();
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
			strSql.Append("select ID,Sequence,OperateType,IvoiceTypeCode,InvoiceTypeName,HighestJEPer,Unit,IsAgentFp,HighestAmountPerMonth,HighestAmountPerTime,HighestHoldAmount,BuyMethod ");
			strSql.Append(" FROM FP_PZHD_InvoiceDetail ");
			// A null strWhere throws. A blank filter adds no where clause and returns every row.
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
			strSql.Append("select ID,Sequence,OperateType,IvoiceTypeCode,InvoiceTypeName,HighestJEPer,Unit,IsAgentFp,HighestAmountPerMonth,HighestAmountPerTime,HighestHoldAmount,BuyMethod ");
			strSql.Append(" FROM FP_PZHD_InvoiceDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always added, so filedOrder must not be empty. With Top 10 and
			// filedOrder "Sequence" the text ends "order by Sequence limit 10", and a Top of 0 or
			// less adds no limit.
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
