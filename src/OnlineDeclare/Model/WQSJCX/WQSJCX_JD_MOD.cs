/*
 * Groups one queried report with the rows that belong to it: three lists of financial-statement
 * row types and one list of WQSJCX_BBBW_MOD2 items. It also carries the string keys and period
 * values shared with those rows and a raw XML string. Each list field is created empty when the
 * object is built, so callers can Add rows straight away. The setters store whatever list
 * reference they receive and copy no items.
 */
using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineDeclare.Model.WQSJCX
{
	/// <summary>
	/// WQSJCX_JD_MOD:往期数据查询的一张报表(节点)，带它的报表报文行与会计报表行
	/// </summary>
	[Serializable]
	public class WQSJCX_JD_MOD
	{
		public WQSJCX_JD_MOD()
		{}
		#region Model
		/// <summary>
		/// Here BDH is a plain int that starts at 0, while the Lrb and Zcfzb rows store BDH as
		/// int?. Copying a row's null BDH into this field needs a fallback, such as row.BDH ?? 0.
		/// </summary>
		private int _bdh;
		private string _bszl_dm;
		private List<WQSJCX_BBBW_MOD_CWBB_Lrb> _cwbb_lrblist = new List<WQSJCX_BBBW_MOD_CWBB_Lrb>();
		private List<WQSJCX_BBBW_MOD_CWBB_Xjllb> _cwbb_xjllblist = new List<WQSJCX_BBBW_MOD_CWBB_Xjllb>();
		private List<WQSJCX_BBBW_MOD_CWBB_Zcfzb> _cwbb_zcfzblist = new List<WQSJCX_BBBW_MOD_CWBB_Zcfzb>();
		private string _djxh;
		private string _pzxh;
		private string _skssqq;
		private string _skssqz;
		private List<WQSJCX_BBBW_MOD2> _wqsjcxbbbwlist2 = new List<WQSJCX_BBBW_MOD2>();
		private string _xmlstring;
		private string _yzpzzldm;
		private string _zlbscjuuid;
		private string _zsxmdm;
		/// <summary>
		/// BDH
		/// </summary>
		public int BDH
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		/// <summary>
		/// BSZL_DM
		/// </summary>
		public string Bszl_dm
		{
			set{ _bszl_dm=value;}
			get{return _bszl_dm;}
		}
		/// <summary>
		/// CWBB_LRBLIST
		/// </summary>
		public List<WQSJCX_BBBW_MOD_CWBB_Lrb> Cwbb_lrbList
		{
			// After a null is assigned here the getter returns null, and a later Cwbb_lrbList.Add
			// would throw NullReferenceException. The same holds for the other list setters.
			set{ _cwbb_lrblist=value;}
			get{return _cwbb_lrblist;}
		}
		/// <summary>
		/// CWBB_XJLLBLIST
		/// </summary>
		public List<WQSJCX_BBBW_MOD_CWBB_Xjllb> Cwbb_xjllbList
		{
			set{ _cwbb_xjllblist=value;}
			get{return _cwbb_xjllblist;}
		}
		/// <summary>
		/// CWBB_ZCFZBLIST
		/// </summary>
		public List<WQSJCX_BBBW_MOD_CWBB_Zcfzb> Cwbb_zcfzbList
		{
			set{ _cwbb_zcfzblist=value;}
			get{return _cwbb_zcfzblist;}
		}
		/// <summary>
		/// DJXH
		/// </summary>
		public string Djxh
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// PZXH
		/// </summary>
		public string Pzxh
		{
			set{ _pzxh=value;}
			get{return _pzxh;}
		}
		/// <summary>
		/// SKSSQQ
		/// </summary>
		public string Skssqq
		{
			set{ _skssqq=value;}
			get{return _skssqq;}
		}
		/// <summary>
		/// SKSSQZ
		/// </summary>
		public string Skssqz
		{
			set{ _skssqz=value;}
			get{return _skssqz;}
		}
		/// <summary>
		/// WQSJCXBBBWLIST2
		/// </summary>
		public List<WQSJCX_BBBW_MOD2> WqsjcxbbbwList2
		{
			// Assigning an existing list shares it, so items added through this property also
			// appear in the caller's list.
			set{ _wqsjcxbbbwlist2=value;}
			get{return _wqsjcxbbbwlist2;}
		}
		/// <summary>
		/// XMLSTRING
		/// </summary>
		public string Xmlstring
		{
			// The text is kept exactly as given. Nothing here parses it or keeps it in step with
			// the row lists.
			set{ _xmlstring=value;}
			get{return _xmlstring;}
		}
		/// <summary>
		/// YZPZZLDM
		/// </summary>
		public string Yzpzzldm
		{
			set{ _yzpzzldm=value;}
			get{return _yzpzzldm;}
		}
		/// <summary>
		/// ZLBSCJUUID
		/// </summary>
		public string Zlbscjuuid
		{
			set{ _zlbscjuuid=value;}
			get{return _zlbscjuuid;}
		}
		/// <summary>
		/// ZSXMDM
		/// </summary>
		public string ZSXMDM
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		#endregion Model

	}
}
