/*
 * Business layer for the YS tax data records keyed by an SY string; every call is forwarded to one
 * DAL instance created with the class. Besides the standard add, update, delete, list and
 * cached-lookup members, it exposes a set of named DAL updates and report queries that return
 * DataSets. Two report paths turn DataSets into OV_TW_StatcModel lists. GetStaticList maps the
 * first table from ReturnVerifyData1 and GetStaticList1 maps the first table from ReturnCount1,
 * both through TableToList1. AddTran and DeleteTran pass whole lists to the DAL and return
 * nothing.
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
	/// OV_TaxDataYS
	/// </summary>
	public class OV_TaxDataYS:IOV_TaxDataYS
	{
		/// <summary>
		/// One DAL object per instance, shared by every member below and never replaced.
		/// </summary>
		private readonly Pelbevio.eTax.OnlineVerify.DAL.OV_TaxDataYS dal=new Pelbevio.eTax.OnlineVerify.DAL.OV_TaxDataYS();
		public OV_TaxDataYS()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SY)
		{
			return dal.Exists(SY);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SY)
		{
			
			return dal.Delete(SY);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string SYlist )
		{
			return dal.DeleteList(SYlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS GetModel(string SY)
		{
			
			return dal.GetModel(SY);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS GetModelByCache(string SY)
		{
			
			// Key example: an SY of A1 gives OV_TaxDataYSModel-A1, distinct from the ZZ table's
			// OV_TaxDataZZModel-A1.
			string CacheKey = "OV_TaxDataYSModel-" + SY;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(SY);
					// Only found records are cached, so an SY with no row is looked up in the DAL
					// on every call.
					if (objModel != null)
					{
						// ModelCache is a lifetime in minutes; 30 read at 10:00 means the entry
						// expires at 10:30.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// Exceptions from the lookup or the cache write are swallowed; the return is then
			// null, or the model if only the cache write failed.
			return (Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Tables[0] assumes the DAL returned at least one table and throws otherwise.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把实体转为列表
		/// </summary>
		public List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> modelList = new List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount>0)
			{
				Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows that DataRowToModel maps to null are skipped, so the count can drop
					// below the row count; no rows give an empty list.
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Routes through this class's GetList, the same path a filtered call takes to the DAL.
			return GetList("");
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
        public int GetTaxDatapcMax()
        {
            return dal.GetTaxDatapcMax();
        }

        /// <summary>
        /// updata审核状态
        /// </summary>
        public bool UpdateData(string strWhere, string jg, string flag, string strSY)
        {
            // Each UpdateData overload maps onto the DAL overload with the same parameters; the
            // only difference is whether flag is passed.
            return dal.UpdateData(strWhere, jg, flag, strSY);
        }
        /// <summary>
        /// 查询后updata审核状态
        /// </summary>
        public bool UpdateData(string strWhere, string jg, string strSY)
        {
            return dal.UpdateData(strWhere, jg, strSY);
        }
        public bool updateRZJGFileName(string filename, string strSY)
        {
            return dal.updateRZJGFileName(filename, strSY);
        }

        /// <summary>
        /// 获取认证结果文件
        /// </summary>
        public bool GetTransInvoiceRZJG(string strFilter, List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> tsDataArray)
        {
            // The list object itself is handed to the DAL, so any rows the DAL adds to it or
            // changes in it are visible to the caller afterwards.
            return dal.GetTransInvoiceRZJG(strFilter, tsDataArray);
        }
        /// <summary>
        /// 获取认证结果文件
        /// </summary>
        public bool GetTransInvoiceRZJGData(string strFilter)
        {
            return dal.GetTransInvoiceRZJGData(strFilter);
        }
        /// <summary>
        /// 获取有效发票及无效发票数
        /// </summary>
        public DataSet GetCount(string strFilter)
        {
            return dal.GetCount(strFilter);
        }
        /// <summary>
        /// 管控统计数据
        /// </summary>
        public DataSet GetOwnerCount(string strFilter, string strChildFilter)
        {
            return dal.GetOwnerCount(strFilter, strChildFilter);
        }
        /// <summary>
        /// 更新认证结果文件
        /// </summary>
        public bool UpdateTransInvoiceRZJGData(string strFilter,
            string jg, string rq, string rjsm)
        {
            return dal.UpdateTransInvoiceRZJGData(strFilter, jg, rq, rjsm);
        }
        /// <summary>
        /// 删除未校验数据
        /// </summary>
        public bool DeleteNOTVerifiedData(string strSY)
        {
            return dal.DeleteNOTVerifiedData(strSY);
        }
        public bool UpdateJESE(string strJE, string strSE, string strSY)
        {
            return dal.UpdateJESE(strJE, strSE, strSY);
        }
        public bool UpdateMW(string strMW, string strSY)
        {
            return dal.UpdateMW(strMW, strSY);
        }

        public bool UpdateThirteenModifyData(string strJeNew, string strSeNew, string strFpDM, string strFpHM, string strFHRNSR,
            string strSHRNSR, string strKPRQ, string strMW, string strCYRNSR, string strSWJGDM,
            string strMCode, string strDWDWDM, string strSJSPFNSR, string strSL, string strSY)
        {
            // All fifteen strings go to the DAL in the order received, with strSY last; because
            // every parameter is a string, a swapped argument would compile without error and
            // reach the DAL in the wrong position.
            return dal.UpdateThirteenModifyData(strJeNew, strSeNew, strFpDM, strFpHM, strFHRNSR,
             strSHRNSR, strKPRQ, strMW, strCYRNSR, strSWJGDM,
             strMCode, strDWDWDM, strSJSPFNSR, strSL, strSY);
        }
        /// <summary>
        /// 查询图像文件获取FILENAME
        /// </summary>
        public string GetTXWJ(string strSY)
        {
            return dal.GetTXWJ(strSY);
        }
        /// <summary>
        /// 根据客户端查询对应的用户名
        /// </summary>
        public IList<string> GetUName(string NSR)
        {
            return dal.GetUName(NSR);
        }
        /// <summary>
        /// 查询发票代码和发票号码
        /// </summary>
        public DataSet GetDmHm(string strWhere)
        {
            return dal.GetDmHm(strWhere);
        }
        /// <summary>
        /// 查询纳税人名称
        /// </summary>
        public List<string> ReturnNSR(string strText, string strNSR)
        {
            return dal.ReturnNSR(strText,strNSR);
        }
        /// <summary>
        /// 查询对应的客户端名
        /// </summary>
        public DataSet ReturnCZYAccordNSR(string strText)
        {
            return dal.ReturnCZYAccordNSR(strText);
        }
        /// <summary>
        /// 根据客户端查询对应的报表数据
        /// </summary>
        public DataSet ReturnVerifyData(string strText)
        {
            return dal.ReturnVerifyData(strText);
        }
        /// <summary>
        /// 根据客户端查询对应的报表数据
        /// </summary>
        public DataSet ReturnVerifyData1(string strText)
        {
            return dal.ReturnVerifyData1(strText);
        }
        /// <summary>
        /// 根据查询条件查询符合条件发票的张数
        /// </summary>
        public DataSet ReturnCount(string strWhere)
        {
            return dal.ReturnCount(strWhere);
        }
        /// <summary>
        /// 根据查询条件查询符合条件发票的张数
        /// </summary>
        public DataSet ReturnCount1(string strWhere)
        {
            return dal.ReturnCount1(strWhere);
        }

        /// <summary>
        /// 把DataTable转换为List
        /// </summary>
        public List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel> TableToList1(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel> modelList = new List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each row is mapped by the DAL's TableToObject1; null results are dropped, so
                    // an empty table gives an empty list.
                    model = dal.TableToObject1(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        /// <summary>
        /// 根据查询条件查找出发票校验成功和失败的个数，装入list中（用户的报表）
        /// </summary>
        public List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel> GetStaticList(string strWhere)
        {
            // Reads the first table of ReturnVerifyData1, the same DAL query that the public
            // ReturnVerifyData1 returns as a raw DataSet.
            DataSet ds = dal.ReturnVerifyData1(strWhere);
            return TableToList1(ds.Tables[0]);
        }

        /// <summary>
        /// 根据查询条件查找出发票校验成功和失败的个数，装入list中(综合汇总报表)
        /// </summary>
        public List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel> GetStaticList1(string strWhere)
        {
            // Same mapping as GetStaticList, but the rows come from the first table of the DAL's
            // ReturnCount1.
            DataSet ds = dal.ReturnCount1(strWhere);
            return TableToList1(ds.Tables[0]);
        }
        #region 事物执行序列
        /// <summary>
        /// 添加事物
        /// </summary>
        public void AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> inList)
        {
            // Returns nothing; any failure in the DAL can only reach the caller as an exception.
            dal.AddTran(inList);
        }
        /// <summary>
        /// 删除事物
        /// </summary>
        public void DeleteTran(List<string> inList)
        {
            dal.DeleteTran(inList);
        }
        #endregion 事物执行序列
		#endregion  ExtensionMethod
	}
}
