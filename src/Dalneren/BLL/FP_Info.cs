/*
 * Business layer for FP_Info records. Add, update, delete and single lookup are passed unchanged
 * to a private data-access object that each instance creates for itself. The list method runs the
 * data layer's filtered query and turns each row of its first table into a model with the same
 * DataRowToModel that single lookups use.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.Dalneren.IBLL;
namespace Pelbevio.eTax.Dalneren.BLL
{
	/// <summary>
	/// FP_Info 业务逻辑层
	/// </summary>
	public class FP_Info : IFP_Info
	{
		private readonly Pelbevio.eTax.Dalneren.DAL.FP_Info dal = new Pelbevio.eTax.Dalneren.DAL.FP_Info();
		public FP_Info()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Dalneren.Model.FP_Info model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Dalneren.Model.FP_Info model)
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
		public Pelbevio.eTax.Dalneren.Model.FP_Info GetModel(string ID)
		{
			return dal.GetModel(ID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.Dalneren.Model.FP_Info> GetModelList(string strWhere)
		{
			// strWhere goes straight to the data layer as a raw condition, and a blank one returns
			// every row.
			DataSet ds = dal.GetList(strWhere);
			List<Pelbevio.eTax.Dalneren.Model.FP_Info> modelList = new List<Pelbevio.eTax.Dalneren.Model.FP_Info>();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				Pelbevio.eTax.Dalneren.Model.FP_Info model = dal.DataRowToModel(row);
				if (model != null)
				{
					modelList.Add(model);
				}
			}
			return modelList;
		}
		#endregion  BasicMethod
	}
}
