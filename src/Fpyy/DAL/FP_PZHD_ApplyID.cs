/*
 * Fetches one FP_PZHD_ApplyID row by ID and maps it to a model holding the ID and the decimal
 * QuotaSumPerMonth. GetModel runs a parameterized query and passes the first row it gets to
 * DataRowToModel.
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
	/// 数据访问类:FP_PZHD_ApplyID
	/// </summary>
	public class FP_PZHD_ApplyID
	{
		public FP_PZHD_ApplyID()
		{}
		#region  BasicMethod





		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyID GetModel(string ID)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,QuotaSumPerMonth from FP_PZHD_ApplyID ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.VarChar, 50)};
			parameters[0].Value = ID;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only the first row is used, and when no row matches the caller gets null rather than
			// an empty model.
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
		public Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyID DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyID model=new Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyID();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				// A NULL or empty value leaves QuotaSumPerMonth at its default. Otherwise
				// decimal.Parse reads the text using the current culture, so "1500.00" becomes
				// 1500.00.
				if(row["QuotaSumPerMonth"]!=null && row["QuotaSumPerMonth"].ToString()!="")
				{
					model.QuotaSumPerMonth=decimal.Parse(row["QuotaSumPerMonth"].ToString());
				}
			}
			return model;
		}






		#endregion  BasicMethod

	}
}
