/*
 * Serializable holder of eight string values, each passed straight through a property to its
 * private field with no validation; all of them start null.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SW_SX_ZXDJ_KJSKDJ_ZB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SW_SX_ZXDJ_KJSKDJ_ZB
	{
		public SW_SX_ZXDJ_KJSKDJ_ZB()
		{}
		#region Model
		private string _nsrsbh;
		private string _nsrmc;
		/// <summary>
		/// _zxyy and _zxyy_dm are independent, and nothing keeps them consistent, so updating one
		/// leaves the other as it was.
		/// </summary>
		private string _zxyy;
		private string _zxyy_dm;
		private string _pzjgmc;
		/// <summary>
		/// _pzrq is plain text, so its content is not checked.
		/// </summary>
		private string _pzrq;
		private string _pzwh;
		private string _yjsm;
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public string nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		public string zxyy
		{
			set{ _zxyy=value;}
			get{return _zxyy;}
		}
		public string zxyy_dm
		{
			set{ _zxyy_dm=value;}
			get{return _zxyy_dm;}
		}
		public string pzjgmc
		{
			set{ _pzjgmc=value;}
			get{return _pzjgmc;}
		}
		public string pzrq
		{
			set{ _pzrq=value;}
			get{return _pzrq;}
		}
		public string pzwh
		{
			set{ _pzwh=value;}
			get{return _pzwh;}
		}
		public string yjsm
		{
			set{ _yjsm=value;}
			get{return _yjsm;}
		}
		#endregion Model

	}
}
