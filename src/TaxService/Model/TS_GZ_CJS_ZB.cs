using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GZ_CJS_ZB:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：CJS
	/// </summary>
	[Serializable]
	public class TS_GZ_CJS_ZB
	{
		/// <summary>
		/// Header-only record with no BXH or LC keys. Every field is a string that defaults to
		/// null.
		/// </summary>
		public TS_GZ_CJS_ZB()
		{}
		#region Model
		private string _nsrsbh;
		private string _nsrmc;
		/// <summary>
		/// sbrq, sqq and sqz are strings. Nothing here checks that sqq is on or before sqz, or that
		/// any of them parses as a date.
		/// </summary>
		private string _sbrq;
		private string _sqq;
		private string _sqz;
		private string _djzclx;
		private string _hy;
		private string _zjlx;
		private string _zjhm;
		private string _lxr;
		/// <summary>
		/// djlx and djzclx are separate fields. Setting one never affects the other.
		/// </summary>
		private string _djlx;
		/// <summary>
		/// 纳税人识别号
		/// </summary>
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// 纳税人名称
		/// </summary>
		public string nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// 申报日期
		/// </summary>
		public string sbrq
		{
			set{ _sbrq=value;}
			get{return _sbrq;}
		}
		/// <summary>
		/// 所属期起
		/// </summary>
		public string sqq
		{
			set{ _sqq=value;}
			get{return _sqq;}
		}
		/// <summary>
		/// 所属期至
		/// </summary>
		public string sqz
		{
			set{ _sqz=value;}
			get{return _sqz;}
		}
		/// <summary>
		/// 登记注册类型
		/// </summary>
		public string djzclx
		{
			set{ _djzclx=value;}
			get{return _djzclx;}
		}
		/// <summary>
		/// 行业
		/// </summary>
		public string hy
		{
			set{ _hy=value;}
			get{return _hy;}
		}
		/// <summary>
		/// 证件类型
		/// </summary>
		public string zjlx
		{
			set{ _zjlx=value;}
			get{return _zjlx;}
		}
		/// <summary>
		/// 证件号码
		/// </summary>
		public string zjhm
		{
			set{ _zjhm=value;}
			get{return _zjhm;}
		}
		/// <summary>
		/// 联系人
		/// </summary>
		public string lxr
		{
			set{ _lxr=value;}
			get{return _lxr;}
		}
		/// <summary>
		/// 登记类型
		/// </summary>
		public string djlx
		{
			set{ _djlx=value;}
			get{return _djlx;}
		}
		#endregion
	}
}
