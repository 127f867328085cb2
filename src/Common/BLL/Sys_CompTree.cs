using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.DAL;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.Common.BLL {
	/// <summary>
	/// Sys_CompTree
	/// </summary>
	public class Sys_CompTree:ISys_CompTree
	{
		private readonly Pelbevio.eTax.Common.DAL.Sys_CompTree dal=new Pelbevio.eTax.Common.DAL.Sys_CompTree();
		public Sys_CompTree()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_CompTree model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Common.Model.Sys_CompTree model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string NSRSBH)
		{
			return dal.Delete(NSRSBH);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Common.Model.Sys_CompTree GetModel(string NSRSBH)
		{
			return dal.GetModel(NSRSBH);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_CompTree> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}

		/// <summary>
		/// 节点的层级（顶层为1）
		/// </summary>
		public int GetLevel(string inNSRSBH)
		{
			return dal.GetLevel(inNSRSBH);
		}

		/// <summary>
		/// 节点所在树的顶层纳税人识别号
		/// </summary>
		public string GetTopNsrsbh(string inNSRSBH)
		{
			return dal.GetTopNsrsbh(inNSRSBH);
		}

		/// <summary>
		/// 将数据表转换为对象链表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_CompTree> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.Common.Model.Sys_CompTree> modelList = new List<Pelbevio.eTax.Common.Model.Sys_CompTree>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Pelbevio.eTax.Common.Model.Sys_CompTree model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
