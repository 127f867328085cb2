using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.DAL;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.Common.BLL {
	/// <summary>
	/// Sys_Version
	/// </summary>
	public class Sys_Version:ISys_Version
	{
		private readonly Pelbevio.eTax.Common.DAL.Sys_Version dal=new Pelbevio.eTax.Common.DAL.Sys_Version();
		public Sys_Version()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public long Add(Pelbevio.eTax.Common.Model.Sys_Version model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Common.Model.Sys_Version model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(long ID)
		{
			return dal.Delete(ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Common.Model.Sys_Version GetModel(long ID)
		{
			return dal.GetModel(ID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_Version> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}

		/// <summary>
		/// 将数据表转换为对象链表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_Version> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.Common.Model.Sys_Version> modelList = new List<Pelbevio.eTax.Common.Model.Sys_Version>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Pelbevio.eTax.Common.Model.Sys_Version model;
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
