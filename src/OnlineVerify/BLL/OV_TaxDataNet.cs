/*
 * Business-layer wrapper for online verification tax data that forwards each call to one DAL
 * instance created with the object. All methods but GetModelList pass their arguments and results
 * through unchanged; GetModelList turns the DAL's DataSet into typed models.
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
	/// OV_TaxDataNet 网上认证数据
	/// </summary>
	public class OV_TaxDataNet:IOV_TaxDataNet
	{
		private readonly Pelbevio.eTax.OnlineVerify.DAL.OV_TaxDataNet dal=new Pelbevio.eTax.OnlineVerify.DAL.OV_TaxDataNet();
		public OV_TaxDataNet()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM, string HM)
		{
			return dal.Exists(DM, HM);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet> modelList = new List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet>();
			// Only the first table of the DataSet is read; an empty table gives an empty list.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model = dal.DataRowToModel(row);
				// Rows for which DataRowToModel returns null are skipped, so three rows with one
				// null result give a list of two models.
				if (model != null)
				{
					modelList.Add(model);
				}
			}
			return modelList;
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// Returns the DAL's DataSet as is, with strWhere passed through unchanged.
		/// </summary>
		public DataSet GetOwnerCount(string strWhere)
		{
			return dal.GetOwnerCount(strWhere);
		}
		public DataSet GetUserCount(string strWhere)
		{
			return dal.GetUserCount(strWhere);
		}
		#endregion  ExtensionMethod
	}
}
