/*
 * Business-layer wrapper for Sys_Comp records that passes most calls straight to a data-access
 * object of the same name, with NSRSBH strings as keys. Update changes QYDM before it writes.
 * GetModelByCache puts a cache lookup in front of the data layer's GetModel. GetModelList and
 * DataTableToList turn DataSet rows into model lists through the data layer's DataRowToModel.
 * GetNewObj builds an unsaved model filled with fixed default values for a given NSRSBH.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.DAL;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.Common.BLL {
	/// <summary>
	/// Sys_Comp
	/// </summary>
	public class Sys_Comp:ISys_Comp
	{
		/// <summary>
		/// Created along with each business object and shared by every method; it is the only state
		/// this class holds.
		/// </summary>
		private readonly Pelbevio.eTax.Common.DAL.Sys_Comp dal=new Pelbevio.eTax.Common.DAL.Sys_Comp();
		public Sys_Comp()
		{}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string NSRSBH)
		{
			return dal.Exists(NSRSBH);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_Comp model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Common.Model.Sys_Comp model)
		{
            // Keeps a QYDM of 22 and turns any other value into 23 before saving, so a model
            // passed in with QYDM 5 is stored with 23. The caller's model object is changed as
            // well, not only the stored row.
            if (model.QYDM != 22)
            {
                model.QYDM = 23;
            }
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string NSRSBHlist )
		{
			return dal.DeleteList(NSRSBHlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Common.Model.Sys_Comp GetModel(string NSRSBH)
		{
			
			return dal.GetModel(NSRSBH);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Pelbevio.eTax.Common.Model.Sys_Comp GetModelByCache(string NSRSBH)
		{
			
			// Each NSRSBH gets its own cache entry because the key is a fixed prefix followed by
			// the NSRSBH string.
			string CacheKey = "Sys_CompModel-" + NSRSBH;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			// The data layer is queried only on a cache miss; a hit returns the cached object
			// without touching the database.
			if (objModel == null)
			{
				// Any exception from the data layer or the config read is swallowed. If GetModel
				// throws, objModel stays null and null is returned. If only the config read
				// throws, the loaded model is returned but not cached.
				try
				{
					objModel = dal.GetModel(NSRSBH);
					// Null results are not cached, so asking for a record that does not exist goes
					// to the data layer on every call.
					if (objModel != null)
					{
						// The ModelCache config value gives the absolute lifetime in minutes. For
						// example, 30 makes the entry expire 30 minutes after it is stored.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// A miss that found nothing, or a swallowed failure, ends here as a null cast and
			// returns null.
			return (Pelbevio.eTax.Common.Model.Sys_Comp)objModel;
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
		public List<Pelbevio.eTax.Common.Model.Sys_Comp> GetModelList(string strWhere)
		{
			// Only the first table of the returned DataSet is converted; any further tables are
			// ignored.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 讲数据表转换为对象链表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_Comp> DataTableToList(DataTable dt)
		{
			// The list is created before the row check, so an empty table yields an empty list
			// rather than null.
			List<Pelbevio.eTax.Common.Model.Sys_Comp> modelList = new List<Pelbevio.eTax.Common.Model.Sys_Comp>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				Pelbevio.eTax.Common.Model.Sys_Comp model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					// Rows for which DataRowToModel returns null are skipped, so the list can be
					// shorter than the table. For example, 5 rows with one null conversion give 4
					// models.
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
			// Goes through this class's GetList with an empty filter string instead of calling the
			// data layer directly.
			return GetList("");
		}

		/// <summary>
		/// 获取记录总数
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
			// The filter, ordering and the start and end indexes are passed on unchanged; how the
			// range is bounded is decided by the data layer.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion

        /// <summary>
        /// Only fills an object in memory and never touches the database. A caller must pass the
        /// result to Add to store it.
        /// </summary>
        public Pelbevio.eTax.Common.Model.Sys_Comp GetNewObj(string inNsrsbh)
        {
            Pelbevio.eTax.Common.Model.Sys_Comp mod = new Pelbevio.eTax.Common.Model.Sys_Comp();

            mod.NSRSBH = inNsrsbh;
            // The name gets a fixed label text and the NSRSBH comes from the argument. Most other
            // text fields start empty, and numeric flags start at 0 unless set otherwise below.
            mod.NSRMC = "公司名称";
            mod.NSRLB = 4;
            mod.ZGSWJG = string.Empty;
            mod.ZGSWRY_DM = string.Empty;
            mod.ZZ_YBYWFW = 2;
            mod.ZZ_SFCPYQY = 0;
            mod.ZZ_QXSQLD = 0;
            mod.SFXFS = 0;
            mod.XF_LB = 0;
            mod.CW_LB = 1;
            mod.CW_SB_FS = 0;
            mod.CW_YJNBZ = 1;
            mod.HYDM = string.Empty;
            mod.HYDMMX = string.Empty;
            mod.DJLX = string.Empty;
            mod.SFSDS = 0;
            mod.QYSDSYJLB = "A";
            mod.ZZ_YZLBL = 0;
            mod.QYSDSYJBZ = 1;
            mod.QYSDSYJ_A_YJFS = 1;
            mod.QYSDSYJ_B_YJFS = 1;
            mod.QYSDSNLB = "A";
            mod.QYSDSN_A_KJLX = 1;
            mod.QYSDSN_B_YJFS = 1;
            // A decimal literal, so the stored value is exactly 0.17 with no floating-point
            // rounding.
            mod.QYSDS_B_SL = 0.17M;
            mod.SFFJMSDS = 0;
            mod.SD_SFFZJG = 0;
            mod.SD_SFFGBFX = 0;
            mod.SD_SFFSDKDJYW = 1;
            mod.FWSK_BZ = 0;
            mod.SFFDQ_BZ = 0;
            // Date fields default to 1900-01-01, parsed from a year-month-day string. The same
            // date is parsed again for OD_SB_KHRQ and, written as "1900-1-1", for FxDjrq.
            mod.FDQQ = DateTime.Parse("1900-01-01");
            mod.FDQZ = DateTime.Parse("1900-01-01");
            mod.FRXM = string.Empty;
            mod.ZCDZ = string.Empty;
            mod.YYDZ = string.Empty;
            mod.SSYH = string.Empty;
            mod.KHYH = string.Empty;
            mod.KHZH = string.Empty;
            mod.YB = string.Empty;
            mod.SFHLWNSR = 0;
            mod.PB_QXBD = 0;
            mod.PB_TSQKQXBD = 0;
            mod.PB_XXLBD = 0;
            mod.PB_ZJSBBZ = string.Empty;
            mod.SFWHQY = 0;
            mod.SFFQ = 0;
            mod.SFMS = 0;
            mod.YHZCLX = string.Empty;
            mod.SFDKNCP = 0;
            mod.SFFZCH = 0;
            mod.SFJDCFP = 0;
            mod.LSQYLX = 0;
            mod.DHHM = string.Empty;
            mod.ZZ_XGMLX = 30;
            mod.SFYGZ1 = 0;
            mod.YYBR_SFJY_YSFW = 0;
            mod.ZZ_SFGZLD = 0;
            mod.ZZ_SFXGZSY = 0;
            mod.SFYGZ2 = 0;
            mod.SFYGZ3 = 0;
            mod.SFYGZ_KXXM1 = 1;
            mod.SFYGZ_KXXM2 = 1;
            mod.SFYGZ_KXXM3 = 1;
            mod.OD_SB_SBFS = 1;
            mod.OD_SB_ONLINTYPE = 0;
            mod.OD_SB_JMFS = 0;
            mod.OD_SB_KJZG = string.Empty;
            mod.OD_SB_DLRMC = string.Empty;
            mod.OD_SB_DLRDZ = string.Empty;
            mod.OD_SB_JBR = string.Empty;
            mod.OD_SB_SQR = string.Empty;
            mod.OD_SB_SMR = string.Empty;
            mod.OD_SB_DWFZR = string.Empty;
            mod.OD_SB_CKFZR = string.Empty;
            mod.OD_SB_FH = string.Empty;
            mod.OD_SB_ZB = string.Empty;
            mod.OD_SB_DLSBZJJG = string.Empty;
            mod.OD_SB_JBRZYZJ = string.Empty;
            mod.OD_SB_KHRQ = DateTime.Parse("1900-01-01");
            mod.OD_SB_KHR = string.Empty;
            mod.OD_SB_BZ = string.Empty;
            mod.CINTIAL = 0;
            mod.SFZZSFP = 0;
            mod.NSRSWJG = string.Empty;
            mod.CIsDefault = 1;
            // Starts at 23, the same value Update forces for anything other than 22, so saving an
            // unchanged new object leaves QYDM as is.
            mod.QYDM = 23;
            mod.SFDQYHZ = 1;
            mod.OD_SB_SFCA = 0;
            mod.OD_SFTQSQSJ = 1;
            mod.JKBZ = 0;
            mod.XF_SFPTJSCQY = 0;
            mod.XF_YLLX = 0;
            mod.XY = 0;
            mod.OD_NSLX = string.Empty;
            mod.OD_SB_SDSXWBZ = 0;
            mod.FxDjxh = string.Empty;
            mod.FxDjrq = DateTime.Parse("1900-1-1");
            mod.FxDjzclxDm = "";
            mod.FxDkdjbz = "";
            mod.FxDwlsgxDm = "";
            mod.FxFddbrhfzrhyzsfzjhm = "";
            mod.FxFddbrhfzrhyzsfzjzlDm = "";
            mod.FxFddbrhfzrhyzxm = "";
            mod.FxGdslxDm = "";
            mod.FxJdxzDm = "";
            mod.FxLrrDm = "";
            mod.FxNsrztDm = "";
            mod.FxScjydz = "";
            mod.FxSjgsdq = "";
            mod.FxSsglyDm = "";
            mod.FxGdghlxDm = "";
            mod.FxSwdjlxDm = "";
            mod.FxWtdzbz = "";
            mod.FxZcdzxzqhszDm = "";
            mod.FxZgswjDm = "";
            mod.FxZgswjMc = "";
            mod.FxZgswskfjDm = "";
            mod.FxZzjgDm = "";
            mod.FxZzsqylxDm = "";
            mod.FxCyrs = "";
            mod.FxHsfsDm = "";
            mod.FxScjydlxdh = "";
            mod.FxZcdyzbm = "";
            mod.FxZczb = "";
            mod.FxZzjglxDm = "";
            mod.FxSsdabh = "";
            // Unlike the other Fx text fields, which start empty, this one starts with the text
            // "0".
            mod.FxgltjDm = "0";
            // The G3 fields mix numeric and text types. Most start at 0 or empty, but this one
            // starts at 9.
            mod.G3_gdslxDm = 9;
            mod.G3_Zcdz = "";
            mod.G3_fddbrsfzjlxDm = "";
            mod.G3_kqccsztdjbz = "";
            mod.G3_zgswjDm = "";
            mod.G3_scjydz = "";
            mod.G3_zcdzxzqhszDm = "";
            mod.G3_jdxzDm = "";
            mod.G3_gdghlxDm = 0;
            mod.G3_ssglyDm = "";
            mod.G3_nsrztDm = "";
            mod.G3_djxh = "";
            mod.G3_djrq = "";
            mod.G3_zzjgDm = "";
            mod.G3_scjydzxzqhszDm = "";
            mod.G3_djjgDm = "";
            mod.G3_fddbrxm = "";
            mod.G3_dwlsgxDm = "";
            mod.G3_lrrDm = "";
            mod.G3_swdjblbz = "";
            mod.G3_kzztdjlxDm = "";
            mod.G3_djzclxDm = "";
            mod.G3_fddbrsfzjhm = "";
            mod.G3_sjgsdq = "";
            mod.G3_zgswskfjDm = "";
            mod.G3_fjmqybz = "";
            mod.G3_ssdabh = "";
            mod.G3_lrrq = "";
            mod.G3_hhrs = 0;
            mod.G3_ggrs = 0;
            mod.G3_gytzbl = 0;
            mod.G3_zczbbzyje = 0;
            mod.G3_jyfw = "";
            mod.G3_zczbbzsje = 0;
            mod.G3_gjhdqszDm = "";
            mod.G3_zfjglxDm = 0;
            mod.G3_cwfzrsfzjzlDm = "";
            mod.G3_wjcyrs = 0;
            mod.G3_cwfzrxm = "";
            mod.G3_bsrxm = "";
            mod.G3_zczbbzeje = 0;
            mod.G3_tzzebzyje = 0;
            mod.G3_scjydyzbm = "";
            mod.G3_cyrs = 0;
            mod.G3_gdgrs = 0;
            mod.G3_cwfzrsfzjhm = "";
            mod.G3_zrrtzbl = 0;
            mod.G3_ygznsrlxDm = "";
            mod.G3_zcdyzbm = "";
            mod.G3_zczb = 0;
            mod.G3_tzze = 0;
            mod.G3_scjydlxdh = "";
            mod.G3_wztzbl = 0;
            mod.G3_cwfzryddh = "";
            mod.G3_tzzebzeje = 0;
            mod.G3_tzzebzsje = 0;
            mod.G3_kyslrq = "";
            mod.G3_zzslx = "";
            mod.G3_sdslx = "";
            mod.G3_xfslx = 0;
            mod.G3_cwbblx = 0;
            mod.G3_sdsndlx = "";
            mod.SFSDSNB = 0;
            mod.kqccsztdjbz = "";
            mod.lpdtdm = "";
            mod.lpdtmc = "";
            mod.SFGLYWWLB = 0;
            // The returned model has not been stored and is not cached; GetModelByCache will not
            // find it until it has been added through Add.
            return mod;
        }
    }
}
