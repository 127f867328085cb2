using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.DAL;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.Common.BLL {
	/// <summary>
	/// Sys_Auth
	/// </summary>
	public class Sys_Auth:ISys_Auth
	{
		private readonly Pelbevio.eTax.Common.DAL.Sys_Auth dal=new Pelbevio.eTax.Common.DAL.Sys_Auth();
		public Sys_Auth()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_Auth model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Common.Model.Sys_Auth model)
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
		public Pelbevio.eTax.Common.Model.Sys_Auth GetModel(string NSRSBH, string XTDM)
		{
			return dal.GetModel(NSRSBH, XTDM);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_Auth> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}

		/// <summary>
		/// 将数据表转换为对象链表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_Auth> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.Common.Model.Sys_Auth> modelList = new List<Pelbevio.eTax.Common.Model.Sys_Auth>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Pelbevio.eTax.Common.Model.Sys_Auth model;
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
