/*
 * Business layer for the ZZ tax records keyed by an SY string; every member forwards to one DAL
 * instance held by the class. On top of the standard CRUD, list and cached-lookup members, it
 * converts DAL DataSets into three model kinds, each read from the first table only. OV_TaxDataZZ
 * rows go through DataTableToList, SumOV_TaxDataZZ totals through TableToList, and
 * OV_TW_StatcModel report rows through TableToList1. Several lookups hand back data through ref
 * parameters and report a bool. NewSave passes a list of tax records and a list of goods details
 * to the DAL together in one call.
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
	/// OV_TaxDataZZ
	/// </summary>
	public class OV_TaxDataZZ:IOV_TaxDataZZ
	{
        /// <summary>
        /// Created with the instance and shared by every member; nothing reassigns it.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineVerify.DAL.OV_TaxDataZZ dal = new Pelbevio.eTax.OnlineVerify.DAL.OV_TaxDataZZ();
		public OV_TaxDataZZ()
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
        public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ model)
		{
			return dal.Add(model);
		}
		/// <summary>
        /// 更新一条数据
		/// </summary>
        public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ model)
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ GetModel(string SY)
		{
			
			return dal.GetModel(SY);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ GetModelByCache(string SY)
		{
			
			// Key example: an SY of A1 gives OV_TaxDataZZModel-A1, kept apart from the YS entry
			// OV_TaxDataYSModel-A1.
			string CacheKey = "OV_TaxDataZZModel-" + SY;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(SY);
					// A null lookup is not stored, so an SY without a record hits the DAL again on
					// each call.
					if (objModel != null)
					{
						// ModelCache is read as minutes; 30 at 10:00 gives an expiry of 10:30.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// If the DAL or the cache threw, the exception is discarded; the result is null, or
			// the model if only the cache write failed.
			return (Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ)objModel;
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
		public List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Expects at least one table in the DataSet; Tables[0] throws when there is none.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把实体转为列表
		/// </summary>
		public List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> modelList = new List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount>0)
			{
				Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Null models from DataRowToModel are skipped, so the list may have fewer
					// entries than rows; no rows give an empty list.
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
			// Goes through this class's GetList, the same path a filtered call takes to the DAL.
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
        public bool GetIndexFromTaxDataZZ(string strWhere, ref  string strPara, string DataBase)
        {
           // strPara is passed by ref, so the DAL can replace the caller's string; the bool
           // returned is the DAL's own result.
           return dal.GetIndexFromTaxDataZZ(strWhere, ref strPara, DataBase);
        }
        /// <summary>
        /// 通过纳税人识别号获取对应的用户名
        /// </summary>
        public bool GetUName(string NSR, ref IList<string> lst)
        {
            // lst is passed by ref, so the DAL may fill the caller's list or assign a different
            // one to the caller's variable.
            return dal.GetUName(NSR, ref lst);
        }
      
        public List<Pelbevio.eTax.OnlineVerify.Model.SumOV_TaxDataZZ> GetTotalList(string FN)
        {
            // The first table of GetTotal for FN is mapped by TableToList into SumOV_TaxDataZZ
            // totals; a DataSet with no table makes Tables[0] throw.
            DataSet ds = dal.GetTotal(FN);
            return TableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据任意条件和发票状态查发票总金额和总税额用户统计报表
        /// </summary>
        public List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel> GetStaticList(string strWhere)
        {
            // Uses the first table of the DAL's ReturnVerifyData1, the same query that the public
            // ReturnVerifyData1 returns unmapped.
            DataSet ds = dal.ReturnVerifyData1(strWhere);
            return TableToList1(ds.Tables[0]);
        }
        /// <summary>
        /// 根据任意条件和发票状态查发票总金额和总税额综合汇总统计报表
        /// </summary>
        public List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel> GetStaticList1(string strWhere)
        {
            DataSet ds = dal.ReturnCount1(strWhere);
            // Same mapping as GetStaticList, fed from the first table of the DAL's ReturnCount1.
            return TableToList1(ds.Tables[0]);
        }

        /// <summary>
        /// 包命名
        /// </summary>
        public bool GetPackageName(string JG, ref List<string> lst, string CZY, string NSH)
        {
            // The package names come back through lst, which is passed by ref; the bool is the
            // DAL's result.
            return dal.GetPackageName(JG, ref lst, CZY, NSH);
        }
        /// <summary>
        /// 添加库中的包名--审核管理员
        /// </summary>
        public bool GetPackageName1(ref List<string> lst)
        {
            return dal.GetPackageName1(ref lst);
        }

        public List<Pelbevio.eTax.OnlineVerify.Model.SumOV_TaxDataZZ> TableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineVerify.Model.SumOV_TaxDataZZ> modelList = new List<Pelbevio.eTax.OnlineVerify.Model.SumOV_TaxDataZZ>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Pelbevio.eTax.OnlineVerify.Model.SumOV_TaxDataZZ model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each row is mapped by the DAL's TableToObject; a null result is skipped, so
                    // zero rows give an empty list.
                    model = dal.TableToObject(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        public List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel> TableToList1(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel> modelList = new List<Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows are mapped by the DAL's TableToObject1 into report models; nulls are
                    // dropped and an empty table gives an empty list.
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
        /// 恢复数据包
        /// </summary>
        public bool RecoverPackage(string FileName)
        {
            return dal.RecoverPackage(FileName);
        }
        /// <summary>
        /// 恢复数据包
        /// </summary>
        public bool RecoverPackage1(string FileName)
        {
            return dal.RecoverPackage1(FileName);
        }
	

		/// <summary>
        /// 获取有效发票及无效发票数
		/// </summary>
        public DataSet GetCount(string strFilter)
        {
            return dal.GetCount(strFilter);
        }
        /// <summary>
        /// 校验成功个数
        /// </summary>
        public List<int> GetPassCount(string FN)
        {
            return dal.GetPassCount(FN);
        }
        /// <summary>
        /// 整理管控统计
        /// </summary>
        public DataSet GetOwnerCount(string strFilter, string strChildFilter)
        {
            return dal.GetOwnerCount(strFilter, strChildFilter);
        }
        
        /// <summary>
        /// 获取校验数据
        /// </summary>
        public List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> GetDetailList(string strFilter,int n)
        {
            // n is passed to the DAL's GetDetail unchanged, and the first table is mapped by the
            // same DataTableToList that GetModelList uses.
            DataSet ds = dal.GetDetail(strFilter,n);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 修改校验标志位
        /// </summary>
        public bool UpdateData(string strWhere, int flag, string strSY)
        {
            return dal.UpdateData(strWhere, flag, strSY);
        }

        public bool UpdateJESE(string strJE, string strSE, string strSY)
        {
            return dal.UpdateJESE(strJE, strSE, strSY);
        }
        /// <summary>
        /// 更新conventional发票
        /// </summary>
        public bool UpdateEight(string strDM, string strHM, string strJE,
            string strSE, string strKPRQ, string strMW, string strXF,
            string strGF, string strSY,string strJQBH)
        {
            // The ten strings are forwarded in the order received; since all are strings, a
            // swapped argument would compile and reach the DAL in the wrong position.
            return dal.UpdateEight(strDM, strHM, strJE, strSE, strKPRQ, strMW, strXF, strGF,
                strSY, strJQBH);
        }
        /// <summary>
        /// 更新electronic发票
        /// </summary>
        public bool UpdateTen(string strDM, string strHM, string strJE,
            string strSE, string strKPRQ, string strXF,
            string strGF,string strBN, string strSN, string strSY, string strHS)
        {
            // Eleven strings are forwarded in the same order; as with UpdateEight, a misplaced
            // argument would not be caught at compile time.
            return dal.UpdateTen(strDM, strHM, strJE, strSE, strKPRQ, strXF, strGF, 
            strBN, strSN, strSY,strHS);
        }
        /// <summary>
        /// 更新认证结果
        /// </summary>
        public bool UpdateRZJG(List<Pelbevio.eTax.OnlineVerify.Model.TaxDataZZ> data)
        {
            // Takes TaxDataZZ models, a different type from the OV_TaxDataZZ models used elsewhere
            // in this class.
            return dal.UpdateRZJG(data);
        }
        /// <summary>
        /// 查询图像文件获取FILENAME
        /// </summary>
        public string QueryTXWJ(string strSY)
        {
            return dal.QueryTXWJ(strSY);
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
        public DataSet ReturnCZYAccordNSR(string strKey,string strText)
        {
            return dal.ReturnCZYAccordNSR(strKey,strText);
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
        #region 事物执行序列
        /// <summary>
        /// 发票主表事物（用于更新校验结果发票历史）
        /// </summary>
        public List<KeyValuePair<string, object>> GetAddList(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> inList)
        {
            return dal.GetAddList(inList);
        }
        /// <summary>
        ///  添加发票主表数据事物
        /// </summary>
       public bool AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> inList)
        {
            dal.AddTran(inList);
            // True is returned once the DAL returns; a failure can only reach the caller as an
            // exception.
            return true;
        }
        /// <summary>
        /// 删除发票主表事物
        /// </summary>
       public bool DeleTran(List<string> inList)
       {
           // Calls the DAL's DeleteTran and returns true when it returns, on the same terms as
           // AddTran.
           dal.DeleteTran(inList);
           return true;
       }

       public bool NewSave(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> lstTaxData, List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> lstGoodsData)
       {
           // Both lists go to the DAL in one call; true only means the DAL returned without
           // throwing.
           dal.NewSave(lstTaxData, lstGoodsData);
           return true;
       }
        #endregion 事物执行序列
	    #endregion  ExtensionMethod

    }
}
