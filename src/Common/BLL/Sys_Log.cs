using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.DAL;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.Common.BLL {
	/// <summary>
	/// Sys_Log
	/// </summary>
	public class Sys_Log:ISys_Log
	{
		private readonly Pelbevio.eTax.Common.DAL.Sys_Log dal=new Pelbevio.eTax.Common.DAL.Sys_Log();
		public Sys_Log()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_Log model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_Log> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<Pelbevio.eTax.Common.Model.Sys_Log> modelList = new List<Pelbevio.eTax.Common.Model.Sys_Log>();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				modelList.Add(dal.DataRowToModel(row));
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
