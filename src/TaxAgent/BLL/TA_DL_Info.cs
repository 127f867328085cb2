/*
 * Acts as the business layer for TA_DL_Info records: each method passes straight to one
 * data-access object created with the instance. GetModelList also turns the rows of that object's
 * first result table into model objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxAgent.IBLL;
namespace Pelbevio.eTax.TaxAgent.BLL
{
	/// <summary>
	/// TA_DL_Info 业务逻辑层
	/// </summary>
	public class TA_DL_Info : ITA_DL_Info
	{
		/// <summary>
		/// One data-access instance is created per business object, and all of its calls share it.
		/// </summary>
		private readonly Pelbevio.eTax.TaxAgent.DAL.TA_DL_Info dal = new Pelbevio.eTax.TaxAgent.DAL.TA_DL_Info();
		public TA_DL_Info()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.TaxAgent.Model.TA_DL_Info model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.TaxAgent.Model.TA_DL_Info model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ID)
		{
			return dal.Delete(ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.TaxAgent.Model.TA_DL_Info GetModel(string ID)
		{
			return dal.GetModel(ID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.TaxAgent.Model.TA_DL_Info> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<Pelbevio.eTax.TaxAgent.Model.TA_DL_Info> modelList = new List<Pelbevio.eTax.TaxAgent.Model.TA_DL_Info>();
			// Only Tables[0] is read, and rows that DataRowToModel maps to null are dropped, so
			// the list can be shorter than the row count.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				Pelbevio.eTax.TaxAgent.Model.TA_DL_Info model = dal.DataRowToModel(row);
				if (model != null)
				{
					modelList.Add(model);
				}
			}
			return modelList;
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 删除代理信息，连同企业信息、授权信息、用户企业管理信息一起删除
		/// </summary>
		public bool TA_Init()
		{
			// The result is true whenever dal.TA_Init returns without throwing.
			dal.TA_Init();
			return true;
		}
		#endregion  ExtensionMethod
	}
}
