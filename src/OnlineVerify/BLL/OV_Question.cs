/*
 * Business-layer wrapper for question invoices that forwards each call to one DAL instance created
 * with the object; no argument checks or mapping happen here.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.DAL;
using Pelbevio.eTax.OnlineVerify.Model;
namespace Pelbevio.eTax.OnlineVerify.BLL
{
	/// <summary>
	/// OV_Question 问题发票
	/// </summary>
	public class OV_Question:IOV_Question
	{
		private readonly Pelbevio.eTax.OnlineVerify.DAL.OV_Question dal=new Pelbevio.eTax.OnlineVerify.DAL.OV_Question();
		public OV_Question()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据，返回编号
		/// </summary>
		public int Add(Pelbevio.eTax.OnlineVerify.Model.OV_Question model)
		{
			// Uses the DAL's AddEx and passes on the number it returns.
			return dal.AddEx(model);
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
		public DataSet QueryQuestion(string strFilter, string Type)
		{
			return dal.QueryQuestion(strFilter, Type);
		}
		public bool DeleteEx(string TXWJ)
		{
			return dal.DeleteEx(TXWJ);
		}
		public bool DeleteTran(List<string> inList)
		{
			// The result is true whenever this call returns without throwing.
			dal.DeleteTran(inList);
			return true;
		}
		#endregion  ExtensionMethod
	}
}
