/*
 * Serializable holder of ten string values, each stored in a private field behind a pass-through
 * property; a new instance has all of them null.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SW_SX_WBBYDJ_SLJG:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class AcceptingAuthorityInfo
	{
		public AcceptingAuthorityInfo()
		{}
		#region Model
		private string _uuid;
		/// <summary>
		/// _zmyxqxq and _zmyxqxz are stored separately as text, so no relation between the two is
		/// enforced. The same names appear on SW_SX_KQYBYDJ_SQBXX.
		/// </summary>
		private string _zmyxqxq;
		private string _zmyxqxz;
		private string _jydswjgdm;
		private string _jydswjgmc;
		/// <summary>
		/// Each *dm field here has a *mc partner (_slrdm/_slrmc, _slswjgdm/_slswjgmc,
		/// _jydswjgdm/_jydswjgmc), and the partners are set independently.
		/// </summary>
		private string _slrdm;
		private string _slrmc;
		private string _slswjgdm;
		private string _slswjgmc;
		private string _slrq;
		/// <summary>
		/// 外出经营证明UUID
		/// </summary>
		public string uuid
		{
			set{ _uuid=value;}
			get{return _uuid;}
		}
		public string zmyxqxq
		{
			set{ _zmyxqxq=value;}
			get{return _zmyxqxq;}
		}
		public string zmyxqxz
		{
			set{ _zmyxqxz=value;}
			get{return _zmyxqxz;}
		}
		public string jydswjgdm
		{
			set{ _jydswjgdm=value;}
			get{return _jydswjgdm;}
		}
		public string jydswjgmc
		{
			set{ _jydswjgmc=value;}
			get{return _jydswjgmc;}
		}
		public string slrdm
		{
			set{ _slrdm=value;}
			get{return _slrdm;}
		}
		public string slrmc
		{
			set{ _slrmc=value;}
			get{return _slrmc;}
		}
		public string slswjgdm
		{
			set{ _slswjgdm=value;}
			get{return _slswjgdm;}
		}
		public string slswjgmc
		{
			set{ _slswjgmc=value;}
			get{return _slswjgmc;}
		}
		/// <summary>
		/// 流程时间
		/// </summary>
		public string slrq
		{
			set{ _slrq=value;}
			get{return _slrq;}
		}
		#endregion Model


	}
}
